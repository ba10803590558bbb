/*
 * Resolves where each bridge family file and its companion files live on disk, for each unit
 * system. BDefaultPathsRevit exposes one static BDefaultPathRevit per family, grouped in nested
 * abstract classes by element kind. The constructor builds each value during type initialization
 * by putting the Families folder under the common data location in front of both relative paths.
 * Callers pick the metric or imperial path through a bridge or an extension, then add a file
 * extension: .rfa for the family, .rft for the template, .xml for data, or an image extension
 * found by probing the disk. A value built from nulls has null paths and reports IsEmpty.
 */
using System;
using REX.Bridges.Common.Extension;
using System.IO;
using REX.Foundation.Helper;

namespace REX.Bridges.Common.Bridge.Revit
{
    /// <summary>
    /// Default paths of the families used by the bridges
    /// </summary>
    public class BDefaultPathsRevit
    {
        /// <summary>
        /// Built from two nulls, so both paths stay null and the value is empty.
        /// </summary>
        public static readonly BDefaultPathRevit Empty = new BDefaultPathRevit(null, null);
        /// <summary>
        /// These initializers call the constructor, so before these fields are first used each one
        /// asks BEnvironment for the common data location. An exception there surfaces as a
        /// TypeInitializationException. For example, Bearing's metric path becomes the Families
        /// base followed by Bearing\Metric\M_Bearing_rectangle, and GetFamily then adds .rfa.
        /// </summary>
        public static BDefaultPathRevit Bearing = new BDefaultPathRevit("Bearing\\Metric\\M_Bearing_rectangle", "Bearing\\Imperial\\I_Bearing_rectangle");
        /// <summary>
        /// Mass carries no M_ or I_ prefix, so its metric and imperial entries differ only by
        /// folder and both name a file called Mass.
        /// </summary>
        public static BDefaultPathRevit Mass = new BDefaultPathRevit("Mass\\Metric\\Mass", "Mass\\Imperial\\Mass");

        /// <summary>
        /// Being abstract with only static members, this class just groups abutment shapes under
        /// one name. Each nested group below follows the same pattern and has its own static
        /// initialization, run before its own fields are first used.
        /// </summary>
        public abstract class Abutment
        {
            /// <summary>
            /// Built from two nulls like Empty, so it is empty.
            /// </summary>
            public static BDefaultPathRevit OneSlopeWithWingWalls = new BDefaultPathRevit(null, null);
            /// <summary>
            /// Each entry pairs a relative path under a Metric folder with its counterpart under an
            /// Imperial folder. The metric file name starts with M_ and the imperial one with I_.
            /// </summary>
            public static BDefaultPathRevit NoSlope = new BDefaultPathRevit("Abutment\\NoSlope\\Metric\\M_Abutment_basic_no_slope_no_foundation", "Abutment\\NoSlope\\Imperial\\I_Abutment_basic_no_slope_no_foundation");
            public static BDefaultPathRevit NoSlopeWithWingWalls = new BDefaultPathRevit("Abutment\\NoSlopeWithWings\\Metric\\M_Abutment_wing_walls_basic_no_slope_no_foundation", "Abutment\\NoSlopeWithWings\\Imperial\\I_Abutment_wing_walls_basic_no_slope_no_foundation");
            public static BDefaultPathRevit TwoSlopes = new BDefaultPathRevit("Abutment\\TwoSlopes\\Metric\\M_Abutment_basic_no_foundation", "Abutment\\TwoSlopes\\Imperial\\I_Abutment_basic_no_foundation");
            public static BDefaultPathRevit TwoSlopesWithWingWalls = new BDefaultPathRevit("Abutment\\TwoSlopesWithWings\\Metric\\M_Abutment_wing_walls_basic_no_foundation", "Abutment\\TwoSlopesWithWings\\Imperial\\I_Abutment_wing_walls_basic_no_foundation");
        }

        public abstract class BearingPedestal
        {
            /// <summary>
            /// The single pedestal shape uses the same Metric and Imperial folder split with M_ and
            /// I_ prefixes.
            /// </summary>
            public static BDefaultPathRevit Straight = new BDefaultPathRevit("BearingPedestal\\Straight\\Metric\\M_Bearing_pedestal_square", "BearingPedestal\\Straight\\Imperial\\I_Bearing_pedestal_square");
        }

        public abstract class Girder
        {
            /// <summary>
            /// The strings are relative and carry no file extension, since GetFamily,
            /// GetFamilyTemplate, GetXml and GetImage each add their own. Spaces inside names such
            /// as Welded Wide Flange stay part of the file name.
            /// </summary>
            public static BDefaultPathRevit SteelSymmetric = new BDefaultPathRevit("Girder\\Steel\\Symmetric\\Metric\\M_Welded Wide Flange", "Girder\\Steel\\Symmetric\\Imperial\\I_Welded Wide Flange");
            public static BDefaultPathRevit SteelNonSymmetric = new BDefaultPathRevit("Girder\\Steel\\NonSymmetric\\Metric\\M_Welded Reduced Flange", "Girder\\Steel\\NonSymmetric\\Imperial\\I_Welded Reduced Flange");
            public static BDefaultPathRevit ConcreteNonSymmetric = new BDefaultPathRevit("Girder\\Concrete\\NonSymmetric\\Metric\\M_Prestressed Concrete I-Beam Girder", "Girder\\Concrete\\NonSymmetric\\Imperial\\I_Prestressed Concrete I-Beam Girder");
            /// <summary>
            /// Each variable-height profile comes as a symmetric and non-symmetric pair that shares
            /// a folder named for the profile and splits on a Steel\Symmetric or Steel\NonSymmetric
            /// subfolder.
            /// </summary>
            public static BDefaultPathRevit SteelSymmetricVariableHeight_OneLinearSegment = new BDefaultPathRevit("Girder\\VariableHeight_OneSegment\\Steel\\Symmetric\\Metric\\M_Steel_Symmetric_1_LineSegment_Beam", "Girder\\VariableHeight_OneSegment\\Steel\\Symmetric\\Imperial\\I_Steel_Symmetric_1_LineSegment_Beam");
            public static BDefaultPathRevit SteelNonSymmetricVariableHeight_OneLinearSegment = new BDefaultPathRevit("Girder\\VariableHeight_OneSegment\\Steel\\NonSymmetric\\Metric\\M_Steel_NonSymmetric_1_LineSegment_Beam", "Girder\\VariableHeight_OneSegment\\Steel\\NonSymmetric\\Imperial\\I_Steel_NonSymmetric_1_LineSegment_Beam");
            public static BDefaultPathRevit SteelSymmetricVariableHeight_TwoLines = new BDefaultPathRevit("Girder\\VariableHeight_TwoLines\\Steel\\Symmetric\\Metric\\M_Steel_Symmetric_LineSegments", "Girder\\VariableHeight_TwoLines\\Steel\\Symmetric\\Imperial\\I_Steel_Symmetric_LineSegments");
            public static BDefaultPathRevit SteelNonSymmetricVariableHeight_TwoLines = new BDefaultPathRevit("Girder\\VariableHeight_TwoLines\\Steel\\NonSymmetric\\Metric\\M_Steel_NonSymmetric_LineSegments", "Girder\\VariableHeight_TwoLines\\Steel\\NonSymmetric\\Imperial\\I_Steel_NonSymmetric_LineSegments");
            public static BDefaultPathRevit SteelSymmetricVariableHeight_ThreeLinearSegments = new BDefaultPathRevit("Girder\\VariableHeight_ThreeSegments\\Steel\\Symmetric\\Metric\\M_Steel_Symmetric_3_LineSegments_Beam", "Girder\\VariableHeight_ThreeSegments\\Steel\\Symmetric\\Imperial\\I_Steel_Symmetric_3_LineSegments_Beam");
            public static BDefaultPathRevit SteelNonSymmetricVariableHeight_ThreeLinearSegments = new BDefaultPathRevit("Girder\\VariableHeight_ThreeSegments\\Steel\\NonSymmetric\\Metric\\M_Steel_NonSymmetric_3_LineSegments_Beam", "Girder\\VariableHeight_ThreeSegments\\Steel\\NonSymmetric\\Imperial\\I_Steel_NonSymmetric_3_LineSegments_Beam");
            public static BDefaultPathRevit SteelSymmetricVariableHeight_FiveLinearSegments = new BDefaultPathRevit("Girder\\VariableHeight_FiveSegments\\Steel\\Symmetric\\Metric\\M_Steel_Symmetric_5_LineSegments_Beam", "Girder\\VariableHeight_FiveSegments\\Steel\\Symmetric\\Imperial\\I_Steel_Symmetric_5_LineSegments_Beam");
            public static BDefaultPathRevit SteelNonSymmetricVariableHeight_FiveLinearSegments = new BDefaultPathRevit("Girder\\VariableHeight_FiveSegments\\Steel\\NonSymmetric\\Metric\\M_Steel_NonSymmetric_5_LineSegments_Beam", "Girder\\VariableHeight_FiveSegments\\Steel\\NonSymmetric\\Imperial\\I_Steel_NonSymmetric_5_LineSegments_Beam");
            public static BDefaultPathRevit SteelSymmetricVariableHeight_TwoArcs = new BDefaultPathRevit("Girder\\VariableHeight_TwoArcs\\Steel\\Symmetric\\Metric\\M_Steel_Symmetric_ArcSegments", "Girder\\VariableHeight_TwoArcs\\Steel\\Symmetric\\Imperial\\I_Steel_Symmetric_ArcSegments");
            public static BDefaultPathRevit SteelNonSymmetricVariableHeight_TwoArcs = new BDefaultPathRevit("Girder\\VariableHeight_TwoArcs\\Steel\\NonSymmetric\\Metric\\M_Steel_NonSymmetric_ArcSegments", "Girder\\VariableHeight_TwoArcs\\Steel\\NonSymmetric\\Imperial\\I_Steel_NonSymmetric_ArcSegments");
            public static BDefaultPathRevit SteelSymmetricVariableHeight_TwoArcBeam = new BDefaultPathRevit("Girder\\VariableHeight_TwoArcBeam\\Steel\\Symmetric\\Metric\\M_Steel_Symmetric_2_Arc_Beam", "Girder\\VariableHeight_TwoArcBeam\\Steel\\Symmetric\\Imperial\\I_Steel_Symmetric_2_Arc_Beam");
            public static BDefaultPathRevit SteelNonSymmetricVariableHeight_TwoArcBeam = new BDefaultPathRevit("Girder\\VariableHeight_TwoArcBeam\\Steel\\NonSymmetric\\Metric\\M_Steel_NonSymmetric_2_Arc_Beam", "Girder\\VariableHeight_TwoArcBeam\\Steel\\NonSymmetric\\Imperial\\I_Steel_NonSymmetric_2_Arc_Beam");
            public static BDefaultPathRevit SteelSymmetricVariableHeight_OneCurveBeam = new BDefaultPathRevit("Girder\\VariableHeight_OneCurve\\Steel\\Symmetric\\Metric\\M_Steel_Symmetric_Arc_MultiLineSegments_Beam", "Girder\\VariableHeight_OneCurve\\Steel\\Symmetric\\Imperial\\I_Steel_Symmetric_Arc_MultiLineSegments_Beam");
            public static BDefaultPathRevit SteelNonSymmetricVariableHeight_OneCurveBeam = new BDefaultPathRevit("Girder\\VariableHeight_OneCurve\\Steel\\NonSymmetric\\Metric\\M_Steel_NonSymmetric_Arc_Beam", "Girder\\VariableHeight_OneCurve\\Steel\\NonSymmetric\\Imperial\\I_Steel_NonSymmetric_Arc_Beam");
        }

        public abstract class Deck
        {
            /// <summary>
            /// Deck profiles are grouped by height behaviour, and each group offers a Single and a
            /// Double entry.
            /// </summary>
            public abstract class ConstHeight
            {
                public static BDefaultPathRevit Single = new BDefaultPathRevit("Deck\\ConstHeight Single\\Metric\\M_Deck_Profile_ConstHeight_Single", "Deck\\ConstHeight Single\\Imperial\\I_Deck_Profile_ConstHeight_Single");
                /// <summary>
                /// Double lives in the same ConstHeight Single folder as Single and differs from it
                /// only by the file name suffix.
                /// </summary>
                public static BDefaultPathRevit Double = new BDefaultPathRevit("Deck\\ConstHeight Single\\Metric\\M_Deck_Profile_ConstHeight_Double", "Deck\\ConstHeight Single\\Imperial\\I_Deck_Profile_ConstHeight_Double");
            }

            public abstract class InconstHeight
            {
                public static BDefaultPathRevit Single = new BDefaultPathRevit("Deck\\InconstHeight Single\\Metric\\M_Deck_Profile_InconstHeight_Single", "Deck\\InconstHeight Single\\Imperial\\I_Deck_Profile_InconstHeight_Single");
                public static BDefaultPathRevit Double = new BDefaultPathRevit("Deck\\InconstHeight Single\\Metric\\M_Deck_Profile_InconstHeight_Double", "Deck\\InconstHeight Single\\Imperial\\I_Deck_Profile_InconstHeight_Double");
            }

            /// <summary>
            /// Flat.Double is built from nulls, so GetFamily on it returns only ".rfa", because
            /// concatenating a null path with ".rfa" yields ".rfa". Testing IsEmpty first tells it
            /// apart from a real entry.
            /// </summary>
            public abstract class Flat
            {
                public static BDefaultPathRevit Single = new BDefaultPathRevit("Deck\\Flat Single\\Metric\\M_Deck_Profile_Flat_Single", "Deck\\Flat Single\\Imperial\\I_Deck_Profile_Flat_Single");
                /// <summary>
                /// Built from two nulls like Empty, so it is empty.
                /// </summary>
                public static BDefaultPathRevit Double = new BDefaultPathRevit(null, null);
            }
        }

        public abstract class Pier
        {
            /// <summary>
            /// Pier entries differ by slope count, and all three use one bent.
            /// </summary>
            public static BDefaultPathRevit OneSlopeOneBent = new BDefaultPathRevit("Pier\\OneSlope1Bent\\Metric\\M_Bent_slope_modified", "Pier\\OneSlope1Bent\\Imperial\\I_Bent_slope_modified");
            public static BDefaultPathRevit TwoSlopesOneBent = new BDefaultPathRevit("Pier\\TwoSlopes1Bent\\Metric\\M_Pier_two_slopes_cap", "Pier\\TwoSlopes1Bent\\Imperial\\I_Pier_two_slopes_cap");
            public static BDefaultPathRevit NoSlopeOneBent = new BDefaultPathRevit("Pier\\NoSlope1Bent\\Metric\\M_Pier_rectangular_cap", "Pier\\NoSlope1Bent\\Imperial\\I_Pier_rectangular_cap");
        }

        public abstract class Barrier
        {
            /// <summary>
            /// The two barrier profiles differ only by slope and follow the usual Metric and
            /// Imperial layout.
            /// </summary>
            public static BDefaultPathRevit Sloped = new BDefaultPathRevit("Barrier\\Sloped\\Metric\\M_Barrier_Profile_Sloped", "Barrier\\Sloped\\Imperial\\I_Barrier_Profile_Sloped");
            public static BDefaultPathRevit Unsloped = new BDefaultPathRevit("Barrier\\Unsloped\\Metric\\M_Barrier_Profile_Unsloped", "Barrier\\Unsloped\\Imperial\\I_Barrier_Profile_Unsloped");
        }

        public abstract class Haunch
        {
            /// <summary>
            /// Folder and field names need not match. AngleOnly, for example, lives under
            /// Haunch\Angle, so lookups go through the field rather than a name.
            /// </summary>
            public static BDefaultPathRevit AngleAndStraight = new BDefaultPathRevit("Haunch\\AngleAndStraight\\Metric\\M_Angle_And_Straight", "Haunch\\AngleAndStraight\\Imperial\\I_Angle_And_Straight");
            public static BDefaultPathRevit AngleOnly = new BDefaultPathRevit("Haunch\\Angle\\Metric\\M_Angle_Only", "Haunch\\Angle\\Imperial\\I_Angle_Only");
            public static BDefaultPathRevit Straight = new BDefaultPathRevit("Haunch\\Straight\\Metric\\M_Straight", "Haunch\\Straight\\Imperial\\I_Straight");
        }

        public abstract class Roadway
        {
            public abstract class ConstHeight
            {
                /// <summary>
                /// Roadway profiles mirror the Deck layout, with Double stored in the Single folder
                /// of its height group.
                /// </summary>
                public static BDefaultPathRevit Single = new BDefaultPathRevit("Roadway\\ConstHeight Single\\Metric\\M_Roadway_Profile_ConstHeight_Single", "Roadway\\ConstHeight Single\\Imperial\\I_Roadway_Profile_ConstHeight_Single");
                public static BDefaultPathRevit Double = new BDefaultPathRevit("Roadway\\ConstHeight Single\\Metric\\M_Roadway_Profile_ConstHeight_Double", "Roadway\\ConstHeight Single\\Imperial\\I_Roadway_Profile_ConstHeight_Double");
            }

            public abstract class InconstHeight
            {
                public static BDefaultPathRevit Single = new BDefaultPathRevit("Roadway\\InconstHeight Single\\Metric\\M_Roadway_Profile_InconstHeight_Single", "Roadway\\InconstHeight Single\\Imperial\\I_Roadway_Profile_InconstHeight_Single");
                public static BDefaultPathRevit Double = new BDefaultPathRevit("Roadway\\InconstHeight Single\\Metric\\M_Roadway_Profile_InconstHeight_Double", "Roadway\\InconstHeight Single\\Imperial\\I_Roadway_Profile_InconstHeight_Double");
            }
        }
    }

    /// <summary>
    /// Structure that represents the default path for a family. It contains the metric and imperial path
    /// to avoid gettings wrong paths
    /// </summary>
    public struct BDefaultPathRevit
    {
        #region Private

        /// <summary>
        /// Metric path
        /// </summary>
        private readonly string _MetricPath;
        
        /// <summary>
        /// Imperial path
        /// </summary>
        private readonly string _ImperialPath;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="metricPath">Relative metric path</param>
        /// <param name="imperialPath">Relative imperial path</param>
        /// <remarks>
        /// The path will be built using the families folder inside the common data location as the base
        /// </remarks>
        public BDefaultPathRevit(string metricPath, string imperialPath)
        {
            // Each construction fetches the base again, so every static entry reads the common
            // data location once, during its own class's initialization.
            string basePath = BEnvironment.ThisEnvironment.GetCommonDataLocation(true, false);
            // Adding Revit, Bridges and Families one at a time lets Path.Combine insert a
            // separator before each. For a common data location D the base ends as
            // D\Revit\Bridges\Families on Windows.
            basePath = Path.Combine(basePath, "Revit");
            basePath = Path.Combine(basePath, "Bridges");
            basePath = Path.Combine(basePath, "Families");

            // A null relative path stays null, so a value built from nulls is empty like
            // default(BDefaultPathRevit).
            _MetricPath = metricPath == null ? null : Path.Combine(basePath, metricPath);
            _ImperialPath = imperialPath == null ? null : Path.Combine(basePath, imperialPath);
        }
        #endregion

        #region Public


        /// <summary>
        /// Probes the disk for an image next to the family file. It tries .png, .jpg, .jpeg, .bmp
        /// and .gif in that order and returns the first that exists, so a .png wins when both a
        /// .png and a .jpg are present.
        /// </summary>
        public string GetImage(BBridge bridge)
        {
            // The bridge's unit system picks which base path the image is looked up beside. The
            // bridge must not be null, since the overload reads bridge.IsImperial directly.
            string path = this.GetPath(bridge);

            string pathAux;

            pathAux = path + ".png";
            if (File.Exists(pathAux))
            {
                return pathAux;
            }

            pathAux = path + ".jpg";
            if (File.Exists(pathAux))
            {
                return pathAux;
            }

            pathAux = path + ".jpeg";
            if (File.Exists(pathAux))
            {
                return pathAux;
            }

            pathAux = path + ".bmp";
            if (File.Exists(pathAux))
            {
                return pathAux;
            }

            pathAux = path + ".gif";
            if (File.Exists(pathAux))
            {
                return pathAux;
            }

            // With no match the .png path is returned anyway, so the result can name a missing
            // file. For an empty value the path is null, and null plus ".png" gives just ".png".
            return path + ".png";
        }

        /// <summary>
        /// Adds .rfa to the metric or imperial path, chosen by the bridge's IsImperial flag.
        /// </summary>
        public string GetFamily(BBridge bridge)
        {
            return this.GetPath(bridge) + ".rfa";
        }

        /// <summary>
        /// Template lookup goes through the extension overload. It therefore still resolves when
        /// the extension has no bridge, by falling back to the extension's length units.
        /// </summary>
        public string GetFamilyTemplate(REX.Bridges.Common.Extension.BExtension extension)
        {
            return this.GetPath(extension) + ".rft";
        }

        /// <summary>
        /// Gets the path based on the unit system of the extension
        /// </summary>
        /// <param name="extension">The extension</param>
        /// <returns>The full path without extension</returns>
        private string GetPath(REX.Bridges.Common.Extension.BExtension extension)
        {
            // A bridge, when present, decides the unit system, and UnitsBridge.IsImperialLength
            // decides only when there is none. For example, an extension with no bridge and
            // imperial length units resolves to ImperialPath.
            bool isImperial = extension.Bridge != null ? extension.Bridge.IsImperial : extension.UnitsBridge.IsImperialLength;

            if (!isImperial)
            {
                return this.MetricPath;
            }

            return this.ImperialPath;
        }

        /// <summary>
        /// Makes the same choice as the extension overload but reads the bridge alone. A null
        /// bridge throws a NullReferenceException here.
        /// </summary>
        private string GetPath(BBridge bridge)
        {
            bool isImperial = bridge.IsImperial;

            if (!isImperial)
            {
                return this.MetricPath;
            }

            return this.ImperialPath;
        }

        /// <summary>
        /// Gets the xml file path, based on the unit system of the bridge
        /// </summary>
        /// <param name="bridge">The bridge</param>
        /// <returns>The full path of the xml file</returns>
        public string GetXml(BBridge bridge)
        {
            // For Bearing on a metric bridge this yields the Families base plus
            // Bearing\Metric\M_Bearing_rectangle.xml.
            return this.GetPath(bridge) + ".xml";
        }
        #endregion
        #region Overrides

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>ToString</returns>
        public override string ToString()
        {
            // IsEmpty is true when either path is missing. A half-filled value therefore prints
            // Empty rather than a path with one blank side.
            string ret = "Empty";

            // Both full paths are shown, metric first, separated by " / ".
            if (!this.IsEmpty)
                ret = this.MetricPath + " / " + this.ImperialPath;


            return ret;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the metric path
        /// </summary>
        public string MetricPath
        {
            get
            {
                return _MetricPath;
            }
        }

        /// <summary>
        /// Gets the imperial path
        /// </summary>
        public string ImperialPath
        {
            get
            {
                return _ImperialPath;
            }
        }

        /// <summary>
        /// Returns true if the structure was not initialized
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // This is true when either path is null or empty. That holds for
                // default(BDefaultPathRevit), whose fields are never set, and for a value built
                // from a null relative path.
                return string.IsNullOrEmpty(_ImperialPath)
                    || string.IsNullOrEmpty(_MetricPath);
            }
        }
        #endregion

        /// <summary>
        /// Built from two nulls like Empty, so it is empty.
        /// </summary>
        public static readonly BDefaultPathRevit Instance = new BDefaultPathRevit(null, null);
    }
}
