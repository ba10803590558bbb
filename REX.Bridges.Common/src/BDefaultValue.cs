/*
 * Groups default settings as constants and static fields inside nested abstract classes that are
 * never instantiated. Callers read them through the type path, for example
 * BDefaultValue.Forms.BPanel.BSize. The Forms branch holds WinForms layout defaults per custom
 * control, the Bridge branch holds dimensional defaults for bridge parts, and the Extension branch
 * holds colors, a name and splitter distances. No methods act on this data: every value is fixed
 * when its nested type is first initialized, and a few are derived from other fields at that
 * moment. Many Bridge values are public static but not readonly, so any code that assigns one
 * changes that default for every later reader in the process.
 */
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Geometry;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Bridges.Common
{
    /// <summary>
    /// Provides default values for parameters used in various methods, forms and objects.
    /// </summary>
    public abstract class BDefaultValue
    {
        /// <summary>
        /// Provides default values for parameters used in various Forms.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class Forms
        {
            //Bridge 
            public abstract class Bridge
            {
                /// <summary>
                /// Holds a control name as a const string. Consts are copied into each calling
                /// assembly at build time, so editing the value here only reaches callers that are
                /// rebuilt.
                /// </summary>
                public abstract class BElementsControl
                {
                    public const string Name= "BElementsControl";
                }
            }
            public abstract class BDataGirdViewRadioButton
            {
                /// <summary>
                /// The value -1 is below zero, the lowest valid index, so it can never equal the
                /// index of an actual row.
                /// </summary>
                public const int CheckedIndexDefault = -1;
            }
            public abstract class BEDitBoxParameterControl
            {
                /// <summary>
                /// Padding(3) sets all four sides (left, top, right, bottom) to 3.
                /// </summary>
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                /// <summary>
                /// In WinForms a MaximumSize of 0 by 0, which equals Size.Empty, imposes no upper
                /// limit on the control.
                /// </summary>
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                /// <summary>
                /// In the same way, a 0 by 0 MinimumSize imposes no lower limit.
                /// </summary>
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                /// <summary>
                /// Width 200, height 100. Size and Padding are structs, so each read hands out a
                /// copy, and readonly stops the shared default itself from being reassigned.
                /// </summary>
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
                /// <summary>
                /// Repeats the five values of BEDitBoxParameterControl. Each class owns separate
                /// fields, so changing one control's defaults leaves the others untouched.
                /// </summary>
                public abstract class BComboBox
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            /// <summary>
            /// Follows the pattern used by most control classes here: margin 3, no padding,
            /// unlimited minimum and maximum size, and an initial size of 200 by 100.
            /// </summary>
            public abstract class BDataGridView
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            /// <summary>
            /// Defines only margin and padding. No size defaults exist for this control.
            /// </summary>
            public abstract class BEditBox
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
            }
            public abstract class BFlowLayoutPanel
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            public abstract class BGroupBox
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            /// <summary>
            /// Unlike the other controls, the minimum, maximum and initial sizes are all 80 by 56.
            /// When all three are applied, the control is held at exactly that size.
            /// </summary>
            public abstract class BImageComboBox
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(80, 56);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(80, 56);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(80, 56);
            }
            /// <summary>
            /// Colors, margin and size are stored as text rather than as Color, Padding or Size
            /// values, so any consumer has to convert them before use. ImagePaddingTop is the only
            /// numeric entry.
            /// </summary>
            public abstract class BImagesPanel
            {
                public const int ImagePaddingTop = 0;
                public const string SelectedThumbnailBackgroundColorString = "Transparent";
                public const string SelectedThumbnailBorderColorString = "Black";
                public const string ThumbnailBackgroundColorString = "Transparent";
                public const string ThumbnailBorderColorString = "Transparent";
                /// <summary>
                /// The four comma-separated numbers match the four sides that a Padding value
                /// takes.
                /// </summary>
                public const string ThumbnailMarginString = "4, 4, 4, 4";
                public const string ThumbnailSizeString = "96, 96";
            }
            public abstract class BPanel
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            /// <summary>
            /// Has no minimum or maximum entries. The padding uses the Padding(left, top, right,
            /// bottom) constructor, which gives 5 on the left and 7 on the other three sides.
            /// </summary>
            public abstract class BSingleTabPanel
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(5, 7, 7, 7);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            public abstract class BSplitPanel
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            public abstract class BTabControl
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            public abstract class BUserControl
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(0);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
            /// <summary>
            /// An explicit static constructor, even an empty one, stops the compiler from marking
            /// the type beforefieldinit. Its static fields are therefore initialized exactly when
            /// the type is first used, not at an earlier time of the runtime's choosing.
            /// </summary>
            public abstract class BUnitObjectExtensionControl
            {
                static BUnitObjectExtensionControl()
                {
                }
                public static readonly string CorrectText;
                public const double CorrectValue2 = 0;
            }
			/// <summary>
			/// Padding(3, 16, 3, 3) leaves 16 at the top against 3 on the other sides. BGroupPanel
			/// below has the same values in separate fields.
			/// </summary>
			public abstract class BGroupFlowLayoutPanel
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(3, 16, 3, 3);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
			public abstract class BGroupPanel
            {
                public static readonly System.Windows.Forms.Padding BMargin = new System.Windows.Forms.Padding(3);
                public static readonly System.Drawing.Size BMaximumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Drawing.Size BMinimumSize = new System.Drawing.Size(0, 0);
                public static readonly System.Windows.Forms.Padding BPadding = new System.Windows.Forms.Padding(3, 16, 3, 3);
                public static readonly System.Drawing.Size BSize = new System.Drawing.Size(200, 100);
            }
        }

        /// <summary>
        /// Provides default values for parameters used in various Bridge... objects.
        /// </summary>
        public abstract class Bridge
        {
            /// <summary>
            /// Provides default values for parameters used in BridgeElement.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BBridge
            {
                /// <summary>
                /// Gets the default skew angle.
                /// </summary>
                /// <value>0</value>
                public const Double DefaultSkewAngle = 0;

                /// <summary>
                /// Declared static but neither readonly nor const, so it can be reassigned at run
                /// time, and every later reader sees the new minimum.
                /// </summary>
                public static double MinSpanLength = 20;
            }

            /// <summary>
            /// Provides default values for parameters used in BridgeElement.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BElement
            {
                /// <summary>
                /// Gets the default back station value.
                /// </summary>
                /// <value>0</value>
                public const Double BackStationPropertyDefault = 0.0;

                /// <summary>
                /// Gets the default station value.
                /// </summary>
                /// <value>0</value>
                public const Double StationPropertyDefault = 0.0;
            }
            public abstract class BMassDeck
            {
                /// <summary>
                /// A const, so it is fixed at build time, unlike the mutable static doubles of the
                /// part classes further down.
                /// </summary>
                public const double Height = 0.7;
            }

            public abstract class BMassRoadway
            {
                /// <summary>
                /// At 0.07, this is one tenth of BMassDeck.Height (0.7).
                /// </summary>
                public const double Height = 0.07;
                /// <summary>
                /// Has the same 1.25 as BMassBarrier.EndOffsetFromAbutmentCL, but the two are
                /// separate constants, so changing one does not change the other.
                /// </summary>
                public const double EndOffsetFromAbutmentCL = 1.25;
            }
            public abstract class BMassBarrier
            {
                public const double EndOffsetFromAbutmentCL = 1.25;
            }
            /// <summary>
            /// DefaultDeckOffset is computed once, at type initialization, as 0.1 ×
            /// DefaultBentDistance = 0.1 × 0.6 = 0.06. Assigning a new DefaultBentDistance later
            /// does not recompute it. C# runs static field initializers top to bottom, so if
            /// DefaultDeckOffset were declared above DefaultBentDistance it would read 0 and the
            /// result would be 0.
            /// </summary>
            public abstract class BAbutment
            {
                //param
                public static double DefaultBentDistance = 0.6;
                public static double DefaultBentDepth1 = 0.4;
                public static double DefaultBackWallDepth = 0.4;
                /// <summary>
                /// The integer literal 1 is converted implicitly and stored as the double 1.0.
                /// </summary>
                public static double DefaultAbutmentDepth = 1;
                // rest
                public static double DefaultDeckOffset = 0.1 * DefaultBentDistance;
                /// <summary>
                /// Separate from BPier.DefaultGroundLevelOffset (1.0). The two share a name but not
                /// a value, and changing one leaves the other as it is.
                /// </summary>
                public static double DefaultGroundLevelOffset = 1.5;
            }
            public abstract class BBearing
            {
                //param
                public static double DefaultBearingHeight = 0.15;
                /// <summary>
                /// Depth and width are both 0.3, while the height field above is 0.15, half of
                /// each.
                /// </summary>
                public static double DefaultBearingDepth = 0.3;
                public static double DefautlBearingWidth = 0.3;
            }

            /// <summary>
            /// All four pedestal dimensions are 0.35, which is 0.05 more than the 0.3 bearing depth
            /// and width in BBearing.
            /// </summary>
            public abstract class BBearingPedestal
            {
                //param
                public static double DefaultBearingPedestalWidth1 = 0.35;
                public static double DefaultBearingPedestalWidth2 = 0.35;
                public static double DefaultBearingPedestalDepth1 = 0.35;
                public static double DefaultBearingPedestalDepth2 = 0.35;
            }
            public abstract class BBearingSet
            {
                // param
                public static double DefaultBearingPedestalMinHeight = 0.1;
                /// <summary>
                /// The leftmost and rightmost offsets share the value 1.2 but are independent
                /// fields.
                /// </summary>
                public static double DefaultLeftmostBearingOffset = 1.2;
                public static double DefaultRightmostBearingOffset = 1.2;
            }
            /// <summary>
            /// DefaultNumberOfGirders is the only int in this class; the rest are doubles.
            /// DefaultGirderDistanceAtSupport, listed apart from the others, starts at the same 0.5
            /// as DefaultGirderDistanceAtSpan but does not follow it if that field changes.
            /// </summary>
            public abstract class BGirderSet
            {
                // param
                public static int DefaultNumberOfGirders = 4;
                public static double DefaultGirderEndOffset = 0.25;
                public static double DefaultBearingOffsetFromSupportCL = 0.4;
                public static double DefaultLeftmostGirderOffset = 1.0;
                public static double DefaultRightmostGirderOffset = 1.0;
                public static double DefaultGirderDistanceAtSpan = 0.5;
                /// <summary>
                /// The front and back cap thicknesses are separate fields with the same starting
                /// value of 1.5.
                /// </summary>
                public static double DefaultFrontSupportCapThickness = 1.5;
                public static double DefaultBackSupportCapThickness = 1.5;
                // rest
                public static double DefaultGirderDistanceAtSupport = 0.5;
            }
            /// <summary>
            /// DefaultHaunchWidth reads BGirder.DefaultTopWidth while BHaunch is being initialized.
            /// C# makes sure BGirder's static fields are set before that read, which gives 0.3 ×
            /// 1.2 = 0.36. Reassigning DefaultTopWidth afterwards does not update the haunch width.
            /// </summary>
            public abstract class BHaunch
            {
                // layout local parameters
                public static double DefaultHaunchWidth = BGirder.DefaultTopWidth * 1.2;
                public static double DefaultHaunchMinHeight = 0.15;
                /// <summary>
                /// Evaluated once, at type initialization, so readers get the result of
                /// BExMath.DegToRadians(45) rather than the literal 45.
                /// </summary>
                public static double DefaultHaunchAngle = BExMath.DegToRadians(45);
                public static double DefaultHaunchHeightWithAngle = 0.05;
                /// <summary>
                /// Takes the same 45 as DefaultHaunchAngle, but it is a separate field, so either
                /// can be changed alone.
                /// </summary>
                public static double DefaultHaunchBottomAngle = BExMath.DegToRadians(45);
            }
            public abstract class BGirder
            {
                //layout local parameters
                public static double DefaultMiddleHeight = 0.3;
                public static double DefaultLength = 0.3;
                public static double DefaultTopWidth = 0.3;
                public static double DefaultCenterWidth = 0.15;
                /// <summary>
                /// DefaultHeight (1) and DefaultHeight1 (0.5) are distinct fields despite their
                /// similar names. Code that reads one does not see changes to the other.
                /// </summary>
                public static double DefaultHeight = 1;
                public static double DefaultTopHeight = 0.1;
                public static double DefaultTopSlopeHeight = 0.07;
                public static double DefaultBottomSlopeHeight = 0.1;
                public static double DefaultBottomHeight = 0.12;
                public static double DefautlBottomWidth = 0.4;
                /// <summary>
                /// Segment lengths 2 and 1 are both 0.7. Neither depends on the other, so their
                /// order of declaration has no effect.
                /// </summary>
                public static double DefaultLengthSegment2 = 0.7;
                public static double DefaultLengthSegment1 = 0.7;
                public static double DefaultHeight1 = 0.5;

            }
            public abstract class BPier
            {
                /// <summary>
                /// Like the abutment values, these pier defaults are mutable statics that keep
                /// whatever was last assigned for the rest of the process.
                /// </summary>
                public static double DefaultPierDepth = 1.5;
                public static double DefaultGroundLevelOffset = 1.0;
                public static double DefaultCapHeight = 0.8;
                public static double DefaultFoundationHeight = 0.5;
            }
            /// <summary>
            /// Provides default values for parameters used in Support.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BSupport
            {
                /// <summary>
                /// Support skew angle has a min value. Smaller value may cause exceptions in Revit.
                /// </summary>
                /// <value>The min value of skew angle.</value>
                public static Double SKEWANGLE_MINVALUE = BExMath.DegToRadians(-60);

                /// <summary>
                /// Support skew angle has a max value. Bigger value may cause exceptions in Revit.
                /// </summary>
                /// <value>The max value of skew angle.</value>
                public static Double SKEWANGLE_MAXVALUE = BExMath.DegToRadians(60);

                /// <summary>
                /// The minimum height of abutment with wings.
                /// </summary>
                /// <value>The minimum height of abutment.</value>
                public static Double MIN_HEIGHT_ABUTMENT_WITH_WINGS = 2;

                /// <summary>
                /// The minimum height of abutment without wings.
                /// </summary>
                /// <value>The minimum height of abutment.</value>
                public static Double MIN_HEIGHT_ABUTMENT_NO_WINGS = 1;

                /// <summary>
                /// The minimum height of pier.
                /// </summary>
                /// <value>The minimum height of pier.</value>
                public static Double MIN_HEIGHT_PIER = 1;

                /// <summary>
                /// The default alignment offset.
                /// </summary>
                public static Double DefaultAlignmentOffset = 0.5;

                /// <summary>
                /// The default topology point offset.
                /// </summary>
                public static Double DefaultTopologyPointOffset = 10;
            }

        }

        /// <summary>
        /// Provides default values for parameters used in various Geometry... objects.
        /// </summary>
        public abstract class Geometry
        {
            /// <summary>
            /// Provides default values for parameters used in BCrossSection.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BCrossSection
            {
                /// <summary>
                /// Sits in the Geometry branch, apart from the Bridge part heights such as
                /// BMassDeck.Height, so it is read through BDefaultValue.Geometry.BCrossSection.
                /// </summary>
                public const double Height = 0.1;
            }
        }

        /// <summary>
        /// Provides default values for parameters used in object Extensions.
        /// </summary>
        public abstract class Extension
        {
            /// <summary>
            /// Provides default values for parameters used in Bridge Extensions.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class BExtension
            {
                /// <summary>
                /// The text equals this library's namespace root, but it is a plain literal, so
                /// renaming the namespace does not change it.
                /// </summary>
                public const string CommonName = "REX.Bridges.Common";
            }

            /// <summary>
            /// Provides default values for parameters used in Civil 3D Bridges...
            /// </summary>
            public abstract class Civil3D
            {
                /// <summary>
                /// Provides default color values for the bridge parts.
                /// </summary>
                public abstract class Colors
                {
                    /// <summary>
                    /// FromArgb with three arguments takes red, green and blue and makes the color
                    /// fully opaque, with alpha 255. Abutment and Pier share the triple 255, 102,
                    /// 0.
                    /// </summary>
                    public static readonly System.Drawing.Color Abutment = System.Drawing.Color.FromArgb(255, 102, 000);
                    public static readonly System.Drawing.Color Pier = System.Drawing.Color.FromArgb(255, 102, 000);

                    public static readonly System.Drawing.Color Barrier = System.Drawing.Color.FromArgb(255, 000, 000);
                    /// <summary>
                    /// Bearing and BearingPedestal are both 255, 255, 255, just as Deck and Haunch
                    /// share 192, 192, 192.
                    /// </summary>
                    public static readonly System.Drawing.Color Bearing = System.Drawing.Color.FromArgb(255, 255, 255);
                    public static readonly System.Drawing.Color BearingPedestal = System.Drawing.Color.FromArgb(255, 255, 255);
                    public static readonly System.Drawing.Color Deck = System.Drawing.Color.FromArgb(192, 192, 192);
                    /// <summary>
                    /// A leading zero does not make an octal literal in C#, so 051 is decimal 51
                    /// and 000 is simply 0.
                    /// </summary>
                    public static readonly System.Drawing.Color Girder = System.Drawing.Color.FromArgb(051, 102, 000);
                    public static readonly System.Drawing.Color Haunch = System.Drawing.Color.FromArgb(192, 192, 192);
                    public static readonly System.Drawing.Color Roadway = System.Drawing.Color.FromArgb(000, 128, 255);
                    /// <summary>
                    /// Unlike the other entries, TestGreen is not named after a bridge part.
                    /// </summary>
                    public static readonly System.Drawing.Color TestGreen = System.Drawing.Color.FromArgb(000, 255, 000);
                }
            }

			/// <summary>
			/// Its nested BExtensionControlsBridge is a different type from
			/// Extension.BExtensionControlsBridge below. The two share a name but no members, so
			/// the full path decides which one a caller gets.
			/// </summary>
			public abstract class Common
            {
                public abstract class BExtensionControlsBridge
                {
                    /// <summary>
                    /// Width 900 and height 750, given in that order to the Size constructor.
                    /// </summary>
                    public static readonly Size MainFormSize = new Size(900,750);
                }
            }
            /// <summary>
            /// Both values are int consts and independent of each other.
            /// ElementControlVerticalSplitterDistance (250) is not derived from VSplitDistance
            /// (140).
            /// </summary>
            public abstract class BExtensionControlsBridge
            {
                public const int ElementControlVerticalSplitterDistance = 250;
                public const int VSplitDistance = 140;
            }
        }
    }
}
