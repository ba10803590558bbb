/*
 * Models a bridge barrier as a mass element that turns its dimension parameters into a plan
 * outline, four named corner points per cross section, and a Civil 3D solid. Each dimension
 * parameter is created lazily by a Core property, and a matching accessor hands it out only while
 * the element's Parameters collection contains it, otherwise an empty parameter. Width drives the
 * plan outline, which both GetCurvesHorizontal and the 2D drawing reuse. A nested strings adapter
 * derives the corner points from Height, Width and the roadway found at the element's side offset.
 * A nested Civil 3D creator builds one barrier profile per cross section and joins the profiles
 * into a single solid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Bridge.Civil;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.Extension.Revit;
using REX.Bridges.Common.Extension.Civil3D;
using System.Runtime.Serialization;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Both constructors only forward to the base class; the protected (SerializationInfo,
    /// StreamingContext) overload is the signature runtime serialization uses to rebuild the
    /// object.
    /// </summary>
    [Serializable]
    public class BMassBarrier
        : BMassElement, IBCreatableElement
    {
        #region - Fields / Private -
        /// <summary>
        /// These backing fields stay null until the matching Core property is first read, which
        /// creates and configures the parameter in one step.
        /// </summary>
        private BParameter<IBLength> _EndOffsetParameterCore;
        private BParameter<IBLength> _HeightParameterCore;
        private BParameter<IBLength> _WidthParameterCore;
        private BParameter<IBAngle> _BottomAngleParameterCore;
        private BParameter<IBLength> _HorizontalOffsetParameterCore;
        private BParameter<IBLength> _VerticalOffsetParameterCore;
        #endregion

        #region - Properties / Public -
        /// <summary>
        /// Builds a new adapter on every read rather than caching one; the adapter computes its
        /// points from this element's current values each time it is queried.
        /// </summary>
        public override ISupportsStringsBElement AsISupportsStringsBElement
        {
            get
            {
                return new BBarrierSupportsStrings(this);
            }
        }
        #endregion
        
        #region - Construction -
        public BMassBarrier(BBridge bridge)
            : base(bridge) { }
        #endregion
        
        #region - Construction - Serialization -
        protected BMassBarrier(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        #endregion

        #region - Methods / Protected / Overriden -
        /// <summary>
        /// Base setup runs first, then the category is preset to Barrier/Unsloped, the Sloped type
        /// is made selectable, and the end offset is set last. The end offset goes through
        /// EndOffsetParameter, so it reaches the real parameter only when Parameters contains it;
        /// its ValueChanged handler then copies the value to both end offsets.
        /// </summary>
        protected override void OnCreating()
        {
            base.OnCreating();
            Preset(
                BElementCategory.BElement.Type.Barrier,
                BElementCategory.Barrier.Type.Unsloped
                );
            PresetVisibleTypes(
                BElementCategory.Barrier.Type.Sloped.ElementCategoryType
                );
            EndOffsetParameter.Value = 1.25;
        }
        
        /// <summary>
        /// Base parameters come first, then the five barrier dimensions in a fixed order. Reading
        /// each Core property here is also what first creates it. BottomAngle is yielded only while
        /// the Sloped category is present.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            foreach (IBParameter parameter in base.GetParameters())
                yield return parameter;
            yield return HeightParameterCore;
            yield return WidthParameterCore;
            yield return HorizontalOffsetParameterCore;
            yield return VerticalOffsetParameterCore;
            yield return EndOffsetParameterCore;
            if (Categories.Contains(BElementCategory.Barrier.Type.Sloped))
                yield return BottomAngleParameterCore;
        }

        /// <summary>
        /// Returns only the locally stored side, without consulting the base class.
        /// </summary>
        protected override BElementSide GetSideCore()
        {
            return _Side;
        }
        /// <summary>
        /// Left and Right are stored without calling the base setter; any other value goes through
        /// the base setter first and is then stored as well.
        /// </summary>
        protected override void SetSideCore(BElementSide value)
        {
            switch(value)
            {
                case BElementSide.Left:
                case BElementSide.Right:
                    break;
                default:
                    base.SetSideCore(value);
                    break;
            }
            _Side = value;
        }
        /// <summary>
        /// A barrier starts on the left side until SetSideCore changes it.
        /// </summary>
        private BElementSide _Side = BElementSide.Left;

        /// <summary>
        /// The getter always returns false, whatever the base class would report.
        /// </summary>
        public override bool EnableBElementWithFirstMechanism
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Front and back both return Height, so the barrier keeps the same height from one end to
        /// the other.
        /// </summary>
        protected override double GetFrontHeight()
        {
            return Height;
        }

        protected override double GetBackHeight()
        {
            return Height;
        }
        
        /// <summary>
        /// Finds this barrier's position in the bridge's Barriers list. The `as` cast yields null
        /// for a bridge that is not an IBridgeWithBarriers, and reading Barriers on it then throws
        /// NullReferenceException.
        /// </summary>
        public override int Index
        {
            get
            {
                return (Bridge as IBridgeWithBarriers).Barriers.IndexOf(this);
            }
        }
        /// <summary>
        /// Supplies the Revit counterpart that handles this barrier on the Revit side.
        /// </summary>
        protected override IBElementRevit NewRevit()
        {
            return new BMassBarrierRevit(this);
        }
        #endregion
        
        #region - Methods / Protected -
        /// <summary>
        /// The parameter must be positive, and its change handler is attached inside the null
        /// check, so it is subscribed exactly once per parameter instance.
        /// </summary>
        protected BParameter<IBLength> EndOffsetParameterCore
        {
            get
            {
                if (_EndOffsetParameterCore == null)
                {
                    _EndOffsetParameterCore = new BParameter<IBLength>(
                        this, "BarrierEndOffset", BParameterSymbol.EndOffset, "Dimensions");
                    _EndOffsetParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(_EndOffsetParameterCore));
                    _EndOffsetParameterCore.ValueChanged += 
                        new EventHandler(_EndOffsetParameterCore_ValueChanged);
                }
                return _EndOffsetParameterCore;
            }
        }

        /// <summary>
        /// Reads through the filtered EndOffsetParameter rather than the sender, then writes one
        /// value to both BackEndOffset and FrontEndOffset so the two ends stay equal.
        /// </summary>
        private void _EndOffsetParameterCore_ValueChanged(object sender, EventArgs e)
        {
            BackEndOffset = EndOffsetParameter.Value;
            FrontEndOffset = EndOffsetParameter.Value;
        }

        /// <summary>
        /// Returns BParameter.Empty whenever the parameter is not in Parameters, so callers read
        /// the empty parameter's value instead of the stored one.
        /// </summary>
        protected BParameter<IBLength> EndOffsetParameter
        {
            get
            {
                if (!Parameters.Contains(EndOffsetParameterCore))
                    return BParameter<IBLength>.Empty;
                return EndOffsetParameterCore;
            }
        }

        /// <summary>
        /// Height defaults to 0.700. It is flagged as a cross-section and Revit XML parameter and
        /// must be positive and within the maximum length.
        /// </summary>
        protected BParameter<IBLength> HeightParameterCore
        {
            get
            {
                if (_HeightParameterCore == null)
                {
                    _HeightParameterCore = new BParameter<IBLength>(
                        this, "Height", BParameterSymbol.Height, "Dimensions");
                    _HeightParameterCore.CrossSection = true;
                    _HeightParameterCore.RevitXml = true;
                    _HeightParameterCore.Value = 0.700;
                    _HeightParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(_HeightParameterCore));
                    _HeightParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(_HeightParameterCore));
                }
                return _HeightParameterCore;
            }
        }

        /// <summary>
        /// Height reads through this accessor, so a height that is absent from Parameters yields
        /// the empty parameter's value.
        /// </summary>
        protected BParameter<IBLength> HeightParameter
        {
            get
            {
                if (!Parameters.Contains(HeightParameterCore))
                    return BParameter<IBLength>.Empty;
                return HeightParameterCore;
            }
        }

        /// <summary>
        /// Width defaults to 0.200 and carries the same positive and maximum-length checks as
        /// Height, but it is not flagged as a cross-section parameter.
        /// </summary>
        protected BParameter<IBLength> WidthParameterCore
        {
            get
            {
                if (_WidthParameterCore == null)
                {
                    _WidthParameterCore = new BParameter<IBLength>(
                        this, "Width", BParameterSymbol.Width, "Dimensions");
                    _WidthParameterCore.RevitXml = true;
                    _WidthParameterCore.Value = 0.200;
                    _WidthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(_WidthParameterCore));
                    _WidthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(_WidthParameterCore));
                }
                return _WidthParameterCore;
            }
        }

        /// <summary>
        /// Width and the plan outline read through this accessor, so they see the empty parameter
        /// whenever the width parameter is absent from Parameters.
        /// </summary>
        protected BParameter<IBLength> WidthParameter
        {
            get
            {
                if (!Parameters.Contains(WidthParameterCore))
                    return BParameter<IBLength>.Empty;
                return WidthParameterCore;
            }
        }

        /// <summary>
        /// The angle has a literal symbol, starts hidden, and has no default or validation. It has
        /// no filtered accessor and is reachable only through GetParameters while the barrier is
        /// sloped.
        /// </summary>
        protected BParameter<IBAngle> BottomAngleParameterCore
        {
            get
            {
                if (_BottomAngleParameterCore == null)
                {
                    _BottomAngleParameterCore = new BParameter<IBAngle>(
                        this, "BottomAngle", "a", "Dimensions");
                    _BottomAngleParameterCore.CrossSection = true;
                    _BottomAngleParameterCore.RevitXml = true;
                    _BottomAngleParameterCore.Visible = false;
                }
                return _BottomAngleParameterCore;
            }
        }

        /// <summary>
        /// Only a maximum-length check is added here, so no positive check limits this offset,
        /// unlike Height and Width.
        /// </summary>
        protected BParameter<IBLength> HorizontalOffsetParameterCore
        {
            get
            {
                if (_HorizontalOffsetParameterCore == null)
                {
                    _HorizontalOffsetParameterCore = new BParameter<IBLength>(
                        this, "HorizontalOffset", BParameterSymbol.HorizontalOffset, "Dimensions");
                    _HorizontalOffsetParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(_HorizontalOffsetParameterCore));
                }
                return _HorizontalOffsetParameterCore;
            }
        }

        /// <summary>
        /// HorizontalOffset reads through this accessor and so falls back to the empty parameter
        /// when the offset is absent from Parameters.
        /// </summary>
        protected BParameter<IBLength> HorizontalOffsetParameter
        {
            get
            {
                if (!Parameters.Contains(HorizontalOffsetParameterCore))
                    return BParameter<IBLength>.Empty;
                return HorizontalOffsetParameterCore;
            }
        }

        /// <summary>
        /// Defaults to 0.070 and carries only a maximum-length check.
        /// </summary>
        protected BParameter<IBLength> VerticalOffsetParameterCore
        {
            get
            {
                if (_VerticalOffsetParameterCore == null)
                {
                    _VerticalOffsetParameterCore = new BParameter<IBLength>(
                        this, "VerticalOffset", BParameterSymbol.VerticalOffset, "Dimensions");
                    _VerticalOffsetParameterCore.Value = 0.070;
                    _VerticalOffsetParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(_VerticalOffsetParameterCore));
                }
                return _VerticalOffsetParameterCore;
            }
        }

        /// <summary>
        /// VerticalOffset reads through this accessor and so falls back to the empty parameter when
        /// the offset is absent from Parameters.
        /// </summary>
        protected BParameter<IBLength> VerticalOffsetParameter
        {
            get
            {
                if (!Parameters.Contains(VerticalOffsetParameterCore))
                    return BParameter<IBLength>.Empty;
                return VerticalOffsetParameterCore;
            }
        }
        #endregion

        #region - Interface Settings -
        /// <summary>
        /// Each of these dimension getters reads through the filtered accessor rather than the Core
        /// property.
        /// </summary>
        public virtual double Height
        {
            get { return HeightParameter.Value; }
        }

        public virtual double Width
        {
            get { return WidthParameter.Value; }
        }

        public virtual double HorizontalOffset
        {
            get { return HorizontalOffsetParameter.Value; }
        }

        public virtual double VerticalOffset
        {
            get { return VerticalOffsetParameter.Value; }
        }

        /// <summary>
        /// Combines the localized barrier name with the bridge's text for the current side.
        /// </summary>
        public override string Name
        {
            get
            {
                return Strings.Bridge.ElementName_Barrier + " " + Bridge.GetText(Side);
            }
        }

        /// <summary>
        /// The getter always reports true, while the setter still forwards to the base so the base
        /// class keeps the assigned value.
        /// </summary>
        public override bool Drawable
        {
            get
            {
                return true;
            }
            set
            {
                base.Drawable = value;
            }
        }

        /// <summary>
        /// Each cross section transforms the local points (0, +Width/2, 0) and (0, -Width/2, 0)
        /// into edge points A and B. The lines run forward along A, cap across the last section,
        /// run back along B, then join A0 to B0. For three sections that gives A0A1, A1A2, A2B2,
        /// B2B1, B1B0 and A0B0, which is 2n lines for n sections. With no cross sections, indexing
        /// curveA[Count - 1] throws.
        /// </summary>
        protected virtual IList<BCurve> GetBarrierCurvesHorizontal()
        {
            List<BCurve> curves = new List<BCurve>();
            List<BXyz> curveA = new List<BXyz>();
            List<BXyz> curveB = new List<BXyz>();
            foreach (BCrossSection cs in CrossSections)
            {
                curveA.Add(cs.Transform(
                    new BXyz(0, (Width / 2), 0)
                    ));
                curveB.Add(cs.Transform(
                    new BXyz(0, -(Width / 2), 0)
                    ));
            }
            for (int i = 0; i < curveA.Count - 1; i++)
                curves.Add(new BLine(curveA[i], curveA[i + 1]));
            curves.Add(new BLine(
                curveA[curveA.Count - 1], curveB[curveB.Count - 1]));
            for (int i = curveB.Count - 1; i > 0; i--)
                curves.Add(new BLine(curveB[i], curveB[i - 1]));
            curves.Add(new BLine(curveA[0], curveB[0]));
            return curves.AsReadOnly();
        }
        

        /// <summary>
        /// Wraps the outline as the single loop of the result; a null or empty outline gives an
        /// empty read-only list instead.
        /// </summary>
        public override IList<IList<BCurve>> GetCurvesHorizontal()
        {
            List<IList<BCurve>> curvesList = new List<IList<BCurve>>();
            IList<BCurve> curves = GetBarrierCurvesHorizontal();
            if (curves != null)
                if (curves.Count > 0)
                    curvesList.Add(curves);
            return curvesList.AsReadOnly();
        }
        
        /// <summary>
        /// The base drawing is done first, so the barrier outline is painted over it.
        /// </summary>
        protected override void DrawCore(System.Drawing.Graphics graphics, System.Drawing.Size size,
            BXyz topLeft, BXyz bottomRight, System.Drawing.Brush brush, System.Drawing.Pen pen)
        {
            base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);
            DrawBarrierCore(graphics, size, topLeft, bottomRight, brush, pen);
        }

        /// <summary>
        /// The model window from topLeft to bottomRight is mapped onto the pixel size, then the
        /// path is filled before it is stroked so the outline stays visible. At least three curves
        /// are required, so a single cross section, which yields only two cap lines, is not drawn.
        /// </summary>
        protected virtual void DrawBarrierCore(System.Drawing.Graphics graphics, System.Drawing.Size size,
            BXyz topLeft, BXyz bottomRight, System.Drawing.Brush brush, System.Drawing.Pen pen)
        {
            IList<BCurve> curves = GetBarrierCurvesHorizontal();
            if (curves != null)
                if (curves.Count > 2)
                {
                    System.Drawing.Drawing2D.GraphicsPath path = curves.AsDrawable(size, topLeft, bottomRight);
                    graphics.FillPath(brush, path);
                    graphics.DrawPath(pen, path);
                }
        }
        #endregion

        #region - Methods / Protected / Overriden -
        /// <summary>
        /// Supplies the creator that builds this barrier's Civil 3D solid.
        /// </summary>
        protected override IBElementCivil3D NewCivil3D()
        {
            return new BMassBarrierCivil3D(this);
        }
        #endregion

        #region - Classes / Private -
        /// <summary>
        /// Exposes four corner points per cross section under localized names, and StringNames
        /// lists those names in the same order the points are added.
        /// </summary>
        protected class BBarrierSupportsStrings
            : SupportsStringsBElement<BMassBarrier>
        {
            #region - Fields / Private -
            private String _topLeftName = Strings.StringsExtraction.TopLeft;
            private String _topRightName = Strings.StringsExtraction.TopRight;
            private String _bottomLeftName = Strings.StringsExtraction.BottomLeft;
            private String _bottomRightName = Strings.StringsExtraction.BottomRight;
            #endregion

            #region - Construction -
            public BBarrierSupportsStrings(BMassBarrier element)
                : base(element) { }
            #endregion

            #region - Methods / Public / Overriden -
            /// <summary>
            /// The base Z comes from the bridge's top offset at offset 0, and the roadway is looked
            /// up at the element's side offset. On the left, the bottom X is DistanceLeft plus the
            /// roadway's LeftAlignmentOffset, and the top X adds the width. The right side uses
            /// DistanceRight and negates both X values. Any other side returns an empty dictionary.
            /// </summary>
            public override IDictionary<String, BXyz> GetPointsAtCrossSection(BCrossSection cs)
            {
                IDictionary<String, BXyz> points = new Dictionary<String, BXyz>();
                
                double topOffset = Element.Bridge.GetTopOffset((BElement)Element, cs, 0);
                double height = Element.Height;
                double width = Element.Width;


                if (Element.Side == BElementSide.Left)
                {
                    BMassRoadway roadway = Element.Bridge.GetElementOrDefault<BMassRoadway>(
                        cs, Element.GetSideOffset(cs));
                    double pointTopX = cs.DistanceLeft + roadway.LeftAlignmentOffset + width;
                    double pointBottomX = cs.DistanceLeft + roadway.LeftAlignmentOffset;
                    // The sloped and unsloped branches compute the same four points.
                    if (Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
                    {
                        // topZ is the absolute Z difference of the section between the two X
                        // positions. With Z 0.00 and 0.02, height 0.7 and top offset 0, topLeft is
                        // placed at 0.72 and topRight at 0.70.
                        double topZ = Math.Abs(cs.GetPoint(pointTopX).Z - cs.GetPoint(pointBottomX).Z);
                        BXyz topLeft =
                            cs.GetPoint(pointTopX, topOffset + height + topZ);
                        BXyz topRight =
                            cs.GetPoint(pointBottomX, topOffset + height);
                        BXyz bottomLeft =
                            cs.GetPoint(pointTopX, topOffset);
                        BXyz bottomRight =
                            cs.GetPoint(pointBottomX, topOffset);
                        points.Add(_bottomLeftName, bottomLeft);
                        points.Add(_topLeftName, topLeft);
                        points.Add(_topRightName, topRight);
                        points.Add(_bottomRightName, bottomRight);
                    }

                    else
                    {
                        double topZ = Math.Abs(cs.GetPoint(pointTopX).Z - cs.GetPoint(pointBottomX).Z);
                        BXyz topLeft =
                            cs.GetPoint(pointTopX, topOffset + height + topZ);
                        BXyz topRight =
                            cs.GetPoint(pointBottomX, topOffset + height);
                        BXyz bottomLeft =
                            cs.GetPoint(pointTopX, topOffset); 
                        BXyz bottomRight =
                            cs.GetPoint(pointBottomX, topOffset);
                        points.Add(_bottomLeftName, bottomLeft);
                        points.Add(_topLeftName, topLeft);
                        points.Add(_topRightName, topRight);
                        points.Add(_bottomRightName, bottomRight);
                    }
                }
                else if (Element.Side == BElementSide.Right)
                {
                    BMassRoadway roadway = Element.Bridge.GetElementOrDefault<BMassRoadway>(
                        cs, Element.GetSideOffset(cs));
                    // This branch also adds roadway.LeftAlignmentOffset, here to DistanceRight,
                    // before both X values are negated below.
                    double pointBottomX = cs.DistanceRight + roadway.LeftAlignmentOffset;
                    double pointTopX = cs.DistanceRight + roadway.LeftAlignmentOffset + width;
                    if (Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
                    {
                        double topZ = Math.Abs(cs.GetPoint(pointBottomX).Z - cs.GetPoint(pointTopX).Z);
                        BXyz topLeft =
                            cs.GetPoint(-pointBottomX, topOffset + height + topZ);
                        BXyz topRight =
                            cs.GetPoint(-pointTopX, topOffset + height);
                        BXyz bottomLeft =
                            cs.GetPoint(-pointBottomX, topOffset);
                        BXyz bottomRight =
                            cs.GetPoint(-pointTopX, topOffset);
                        points.Add(_bottomLeftName, bottomLeft);
                        points.Add(_topLeftName, topLeft);
                        points.Add(_topRightName, topRight);
                        points.Add(_bottomRightName, bottomRight);
                    }
                    else
                    {
                        double topZ = Math.Abs(cs.GetPoint(pointBottomX).Z - cs.GetPoint(pointTopX).Z);
                        BXyz topLeft =
                            cs.GetPoint(-pointBottomX, topOffset + height + topZ);
                        BXyz topRight =
                            cs.GetPoint(-pointTopX, topOffset + height);
                        BXyz bottomLeft =
                            cs.GetPoint(-pointBottomX, topOffset);
                        BXyz bottomRight =
                            cs.GetPoint(-pointTopX, topOffset);
                        points.Add(_bottomLeftName, bottomLeft);
                        points.Add(_topLeftName, topLeft);
                        points.Add(_topRightName, topRight);
                        points.Add(_bottomRightName, bottomRight);
                    }
                }
                return points;
            }

            /// <summary>
            /// Returns a new list each call in bottom-left, top-left, top-right, bottom-right
            /// order, matching the insertion order above.
            /// </summary>
            public override IList<String> StringNames()
            {
                return new List<String>() { _bottomLeftName, _topLeftName, _topRightName, _bottomRightName };
            }
            #endregion
        }

        /// <summary>
        /// Builds the barrier in Civil 3D as one solid lofted from per-section profiles. Update
        /// adds nothing beyond the base behaviour.
        /// </summary>
        protected class BMassBarrierCivil3D
            : BElementCivil3D<BMassBarrier>
        {
            #region - Construction -
            public BMassBarrierCivil3D(BMassBarrier element)
                : base(element) { }
            #endregion

            #region - Methods / Public / Overriden -
            /// <summary>
            /// All values are read in interface units. A zero width or height skips creation
            /// entirely, yet the method still returns true.
            /// </summary>
            public override bool Create()
            {
                BFactoryCivil3D fcivil3D = Extension.ExtensionCivil.Factory;
                double width = Element.GetCreateInterfaceValue("Width");
                double height = Element.GetCreateInterfaceValue("Height");
                var verticalOffset = Element.GetCreateInterfaceValue("VerticalOffset");
                var horizontalOffset = Element.GetCreateInterfaceValue("HorizontalOffset");

                if (width != 0 && height != 0)
                {
                    List<Entity> crosssections = new List<Entity>();
                    foreach (BCrossSection cs in Element.CrossSectionsForElementCreate)
                    {
                        // The alignment point becomes the direction vector, and the three
                        // rotations are packed into a Point3d for the factory call.
                        var cal_dir = ExtensionCivil.AsVector3d(cs.AlignmentPoint);
                        var cal_rot = new Point3d(cs.Rotations.X, cs.Rotations.Y, cs.Rotations.Z);

                        var cs_offset = 0.0;
                        var slope = 0.0;
                        var angle = 0.0;
                        var isRight = true;

                        // Right is tested first, so a side containing both flags is built as
                        // right. A side containing neither keeps offset 0, slope 0, angle 0 and
                        // isRight true.
                        if (Element.Side.Contains(BElementSides.Right))
                        {
                            isRight = true;
                            // The section distance is converted to interface length before the
                            // horizontal offset, already in interface units, is added.
                            cs_offset = Extension.UnitsBridge.AsInterfaceLength(cs.DistanceRight) + Element.GetCreateInterfaceValue("HorizontalOffset");

                            if (Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
                            {
                                // Width times the side slope gives the height change across the
                                // barrier's width. For example, width 0.2 and slope 0.025 give
                                // 0.005.
                                slope = Element.GetCreateInterfaceValue("Width") * cs.SlopeRight;
                            }
                            else if (Element.Categories.Contains(BElementCategory.Barrier.Type.Unsloped))
                            {
                                // Unsloped barriers use the negated side angle instead of a slope.
                                angle = -cs.AngleRight;
                            }
                        }

                        else if (Element.Side.Contains(BElementSides.Left))
                        {
                            isRight = false;
                            cs_offset = Extension.UnitsBridge.AsInterfaceLength(cs.DistanceLeft) + Element.GetCreateInterfaceValue("HorizontalOffset");
                            
                            if (Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
                            {
                                slope = Element.GetCreateInterfaceValue("Width") * cs.SlopeLeft;
                            }
                            else if (Element.Categories.Contains(BElementCategory.Barrier.Type.Unsloped))
                            {
                                angle = -cs.AngleLeft;

                            }
                        }

                        var cation = fcivil3D.CreateCrossSectionForBarrier(width, height, cs_offset, verticalOffset,
                                                                            slope, angle, cal_dir, cal_rot, isRight);

                        // Sections for which the factory returns null are skipped rather than
                        // added.
                        if (cation != null)
                            crosssections.Add(cation);

                    }
                    // Profiles are disposed only after the solid has been built from them, and the
                    // list is then cleared so it holds no disposed entities.
                    var solid = fcivil3D.SolidFromCrossSection(crosssections);

                    foreach (var cs in crosssections)
                        cs.Dispose();
                    crosssections.Clear();

                    // Only a non-null solid is coloured with the barrier default and added to the
                    // bridge entity collection.
                    if (solid != null)
                    {
                        solid.Color = BDefaultValue.Extension.Civil3D.Colors.Barrier.AsCivil();
                        fcivil3D.CivilBridgeEntity.Add(solid);
                    }
                }
                return true;
            }

            /// <summary>
            /// Leaves updating entirely to the base implementation.
            /// </summary>
            public override bool Update()
            {
                return base.Update();
            }
            #endregion
        }
        #endregion
    }
}
