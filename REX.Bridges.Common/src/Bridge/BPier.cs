/*
 * Models a bridge pier as a support with bearings that stands at an alignment station and is built
 * from a foundation, a wall and a cap. Depth, wall height, cap height and foundation height are
 * parameters created lazily on first access, and `GetParameters` exposes them after the base
 * parameters. `CalculateHeight` derives the wall height from the support height minus the cap. The
 * depth then drives validation against the bearing pedestals, the plan outline and drawing, and
 * the bounding planes. Nested Revit and Civil 3D helpers choose family paths by slope category or
 * build a solid from the parameter values, which they look up by parameter name.
 */
namespace REX.Bridges.Common.Bridge
{
    using Autodesk.AutoCAD.DatabaseServices;
    using REX.Bridges.Common.Bridge.ElementCategory;
    using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
    using REX.Bridges.Common.Bridge.Interfaces;
    using REX.Bridges.Common.Bridge.Revit;
    using REX.Bridges.Common.Bridge.Civil;
    using REX.Bridges.Common.Bridge.Validation;
    using REX.Bridges.Common.Extension;
    using REX.Bridges.Common.Extension.Civil3D;
    using REX.Bridges.Common.Extension.Handlers;
    using REX.Bridges.Common.Geometry;
    using REX.Bridges.Common.Resources.Strings;
    using REX.Bridges.Common.Utilities;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization;
    using System;

    [Serializable]
    public class BPier : BSupportWithBearings, IBCreatableElement
    {
        private BParameter<IBLength> m_depthParameterCore;
        private BParameter<IBLength> m_wallHeightParameterCore;
        private BParameter<IBLength> m_capHeightParameterCore;
        private BParameter<IBLength> m_FoundationHeightParameterCore;

        /// <summary>
        /// Constructor with bridge and station parameter
        /// </summary>
        public BPier(BBridge bridge, double station, bool createBearings) : base(bridge, createBearings)
        {
            Initializing = true;
            Station = station;
            // Location is taken from the road alignment at the same station, so the two agree when
            // construction finishes.
            Location = Bridge.RoadWrapper.GetAlignmentPointAtStation(station);
            // Defaults are applied before `GetBearings` runs, so the bearings are fetched for a
            // pier whose offsets and depth are already set.
            SetDefaultParameterValues();
          
           
            GetBearings();

            Initializing = false;
        }

        /// <summary>
        /// Both alignment offsets get the same support default, and the ground level offset and
        /// depth get pier defaults.
        /// </summary>
        private void SetDefaultParameterValues()
        {
            RightAlignmentOffset = BDefaultValue.Bridge.BSupport.DefaultAlignmentOffset;
            LeftAlignmentOffset = BDefaultValue.Bridge.BSupport.DefaultAlignmentOffset;
            GroundLevelOffset = BDefaultValue.Bridge.BPier.DefaultGroundLevelOffset;
            // `Depth` writes through `DepthParameter`, so this default reaches the real depth
            // parameter only if that parameter is already in `Parameters`; otherwise it is written
            // to `BParameter.Empty`.
            Depth = DefaultPierDepth;
        }

        /// <summary>
        /// Base presets run first, then the pier type, a non-extended bearing pedestal width and
        /// the no-slope substructure category are preset, and the no-slope category type is made
        /// visible.
        /// </summary>
        protected override void OnCreating()
        {
            base.OnCreating();

            Preset
                (
                    BElementCategory.BElement.Type.Pier,
                    BElementCategory.BearingPedestal.Width.NotExtended,
                    BElementCategory.Slope.Sub.NoSlope
                );
            PresetVisibleTypes(BElementCategory.Slope.Sub.NoSlope.ElementCategoryType);
        }

        /// <summary>
        /// Deserialization constructor; it does no work beyond the base constructor, and the
        /// parameter fields stay null until a Core getter rebuilds them.
        /// </summary>
        public BPier
        (
            SerializationInfo info,
            StreamingContext context
        ) : base(info, context)
        {
        }

        /// <summary>
        /// Built on first access and cached in the field. The name "Pier_Depth" is the key that
        /// `BPierCivil3D.Create` uses to read the depth. A value must pass both the maximum-length
        /// check and the positive check.
        /// </summary>
        protected virtual BParameter<IBLength> DepthParameterCore
        {
            get
            {
                if (null == m_depthParameterCore)
                {
                    m_depthParameterCore = new BParameter<IBLength>(this,
                        "Pier_Depth", BParameterSymbol.PierDepth, "Dimensions");
                    m_depthParameterCore.RevitXml = true;
                    m_depthParameterCore.RefreshFromContext = false;
                    m_depthParameterCore.ValueChanged += new EventHandler(m_depthParameterCore_ValueChanged);
                    m_depthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_depthParameterCore));
                    m_depthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_depthParameterCore));
                }
                return m_depthParameterCore;
            }
        }

        void m_depthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// `DepthParameterCore` always returns the instance, whereas this property returns
        /// `BParameter.Empty` unless that instance is registered in `Parameters`, so `Depth` reads
        /// and writes go to `Empty` on a pier that lacks it.
        /// </summary>
        private BParameter<IBLength> DepthParameter
        {
            get
            {
                if (false == Parameters.Contains(DepthParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return DepthParameterCore;
            }
        }

        /// <summary>
        /// Read-only, because its value comes only from `CalculateHeight`. Only the maximum-length
        /// check applies, so a negative value is not rejected here.
        /// </summary>
        protected virtual BParameter<IBLength> WallHeightParameterCore
        {
            get
            {
                if (null == m_wallHeightParameterCore)
                {
                    m_wallHeightParameterCore = new BParameter<IBLength>(this, "Pier_WallHeight",
                        BParameterSymbol.WallHeight, "Dimensions");
                    m_wallHeightParameterCore.RevitXml = false;
                    m_wallHeightParameterCore.ReadOnly = true;
                    m_wallHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_wallHeightParameterCore));
                }
                return m_wallHeightParameterCore;
            }
        }

        /// <summary>
        /// Same filtering as `DepthParameter`: `WallHeight` and `GetSupportHeightParameter` see
        /// `Empty` when the wall height parameter is not registered.
        /// </summary>
        private BParameter<IBLength> WallHeightParameter
        {
            get
            {
                if (false == Parameters.Contains(WallHeightParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return WallHeightParameterCore;
            }
        }

        /// <summary>
        /// Hidden parameter whose default is assigned only once, when the getter first builds it;
        /// later reads keep whatever value was set since.
        /// </summary>
        protected virtual BParameter<IBLength> CapHeightParameterCore
        {
            get
            {
                if (null == m_capHeightParameterCore)
                {
                    m_capHeightParameterCore = new BParameter<IBLength>(this, "Pier_Cap_Height",
                        BParameterSymbol.CapHeight, "Dimensions");
                    m_capHeightParameterCore.Visible = false;
                    m_capHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_capHeightParameterCore));
                    m_capHeightParameterCore.Value = BDefaultValue.Bridge.BPier.DefaultCapHeight;
                }
                return m_capHeightParameterCore;
            }
        }        
        
        private BParameter<IBLength> CapHeightParameter
        {
            get
            {
                if (false == Parameters.Contains(this.CapHeightParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return CapHeightParameterCore;
            }
        }

        /// <summary>
        /// Hidden, and given its default on first build. No property in this class reads it; only
        /// `BPierCivil3D.Create` uses it, through the name "Pier_FoundationHeight".
        /// </summary>
        protected virtual BParameter<IBLength> FoundationHeightParameterCore
        {
            get
            {
                if (null == m_FoundationHeightParameterCore)
                {
                    m_FoundationHeightParameterCore = new BParameter<IBLength>(this, "Pier_FoundationHeight",
                        REX.Bridges.Common.Resources.Strings.BParameterSymbol.PierFoundationHeight, "Dimensions");
                    m_FoundationHeightParameterCore.Visible = false;
                    m_FoundationHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_FoundationHeightParameterCore));
                    m_FoundationHeightParameterCore.Value = BDefaultValue.Bridge.BPier.DefaultFoundationHeight;
                }
                return m_FoundationHeightParameterCore;
            }
        }

        private BParameter<IBLength> FoundationHeightParameter
        {
            get
            {
                if (false == Parameters.Contains(FoundationHeightParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return FoundationHeightParameterCore;
            }
        }

        /// <summary>
        /// Yields the base parameters first, then depth, wall, cap and foundation in that order. It
        /// uses the Core getters, so enumerating creates any parameter not yet built, whether or
        /// not it is in `Parameters`.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            foreach (IBParameter parameter in base.GetParameters())
            {
                yield return parameter;
            }
            yield return DepthParameterCore;
            yield return WallHeightParameterCore;
            yield return CapHeightParameterCore;
            yield return FoundationHeightParameterCore;
        }

        /// <summary>
        /// The wall is whatever remains of the support height after the cap. For example, Height
        /// 8.0 and CapHeight 1.2 give WallHeight 6.8. Nothing here clamps the result, so a cap
        /// taller than the support yields a negative wall height.
        /// </summary>
        protected override void CalculateHeight()
        {
            /// Calculate pier height
            Height = GetHeightForGroundLevel(GroundLevel, GroundLevelOffset);

            //Cap height
            WallHeight = Height - CapHeight;
        }

        /// <summary>
        /// Adds two checks to the base error count, and only when bearings are created: the pier
        /// depth must be at least twice each bearing pedestal depth. For example, pedestal depths
        /// of 0.4 and 0.5 require Depth of at least 1.0. The pedestal parameter texts build the
        /// displayed limit, such as "&lt;text&gt;*2".
        /// </summary>
        protected override int OnValidatingBSupport(BElementMessages errorMessages)
        {
            int errorCount = base.OnValidatingBSupport(errorMessages);

            if (CreateBearings)
            {
                string bearingPedestal1 = this.GetBearings().GetParameterByBridgeName("Bearings_BearingPedestalDepth1").Text;
                errorCount += BElementValidator2.Compare(this,
                    DepthParameter,
                    GetBearings().BearingPedestalDepth1 * 2.0,
                    BParameterComparisonType.GreaterThanOrEqual,
                    null, bearingPedestal1 + "*2", null, "", errorMessages);

                string bearingPedestal2 = this.GetBearings().GetParameterByBridgeName("Bearings_BearingPedestalDepth2").Text;                                
                errorCount += BElementValidator2.Compare(this,
                    DepthParameter,
                    GetBearings().BearingPedestalDepth2 * 2.0,
                    BParameterComparisonType.GreaterThanOrEqual,
                    null, bearingPedestal2 + "*2", null, "", errorMessages);
            }

            return errorCount;
        }

        /// <summary>
        /// The support height reported to the base class is the wall height alone, excluding the
        /// cap, and it is `Empty` when the wall height parameter is unregistered.
        /// </summary>
        protected override IBParameter GetSupportHeightParameter()
        {
            return WallHeightParameter;
        }

        /// <summary>
        /// No left slope is computed for a pier; this override and the right-slope one below do
        /// nothing.
        /// </summary>
        protected override void OnCalculateLeftSlope()
        {
        }

        protected override void OnCalculateRightSlope()
        {
        }

        /// <summary>
        /// The localized pier label followed by the station formatted through the element's
        /// extension.
        /// </summary>
        public override string Name => REX.Bridges.Common.Resources.Strings.Bridge.ElementName_Pier + " " + BParameter<IBStation>.DisplayFormatValue(this.Extension, Station);

        /// <summary>
        /// Position of this pier in the bridge's pier list, which is -1 if the pier is not in that
        /// list.
        /// </summary>
        public override int Index => (Bridge as IBridgeWithPiers).Piers.IndexOf(this);

        [Browsable(false)]
        public double Depth
        {
            get { return DepthParameter.Value; }
            set { DepthParameter.Value = value; }
        }

        [Browsable(false)]
        public double WallHeight
        {
            get { return WallHeightParameter.Value; }
            set { WallHeightParameter.Value = value; }
        }

        [Browsable(false)]
        public double CapHeight
        {
            get { return CapHeightParameter.Value; }
            set { CapHeightParameter.Value = value; }
        }

        protected override IBElementRevit NewRevit()
        {
            return new BPierRevit(this);
        }

        /// <summary>
        /// Builds a rectangle in cross-section local coordinates, with x spanning ±Depth/2 and y
        /// running from +LeftWidth to -RightWidth at z = 0, and transforms it into model space. For
        /// example, Depth 2, LeftWidth 5 and RightWidth 4 give the local corners (1,5), (1,-4),
        /// (-1,-4) and (-1,5), joined as a closed loop.
        /// </summary>
        protected virtual IList<BCurve> GetCapCurvesHorizontal()
        {
            BXyz topLeft_Xyz = CrossSection.Transform(new BXyz(Depth / 2.0, LeftWidth, 0.0));
            BXyz topRight_Xyz = CrossSection.Transform(new BXyz(Depth / 2.0, -RightWidth, 0.0));
            BXyz bottomLeft_Xyz = CrossSection.Transform(new BXyz(-Depth / 2.0, LeftWidth, 0.0));
            BXyz bottomRight_Xyz = CrossSection.Transform(new BXyz(-Depth / 2.0, -RightWidth, 0.0));

            return new List<BCurve>
            {
                new BLine(topLeft_Xyz, topRight_Xyz),
                new BLine(topRight_Xyz, bottomRight_Xyz),
                new BLine(bottomRight_Xyz, bottomLeft_Xyz),
                new BLine(bottomLeft_Xyz, topLeft_Xyz)
            }.AsReadOnly();
        }

        /// <summary>
        /// Empty by default, so without an override the wall contributes neither an outline nor a
        /// drawing; the foundation hook below behaves the same.
        /// </summary>
        protected virtual IList<BCurve> GetWallCurvesHorizontal()
        {
            return Array.AsReadOnly(new BCurve[0]);
        }

        protected virtual IList<BCurve> GetFoundationCurvesHorizontal()
        {
            return Array.AsReadOnly(new BCurve[0]);
        }

        /// <summary>
        /// Groups are collected from the foundation up to the cap, and null or empty groups are
        /// left out. With the default overrides, the result holds only the cap rectangle.
        /// </summary>
        public override IList<IList<BCurve>> GetCurvesHorizontal()
        {
            List<IList<BCurve>> curvesHorizontalMain = new List<IList<BCurve>>();

            IList<BCurve> curvesHorizontalFoundation = GetFoundationCurvesHorizontal();
            if (curvesHorizontalFoundation != null && curvesHorizontalFoundation.Count > 0)
            {
                curvesHorizontalMain.Add(curvesHorizontalFoundation);
            }

            IList<BCurve> curvesHorizontalWall = GetWallCurvesHorizontal();
            if (curvesHorizontalWall != null && curvesHorizontalWall.Count > 0)
            {
                curvesHorizontalMain.Add(curvesHorizontalWall);
            }

            IList<BCurve> curvesHorizontalCap = GetCapCurvesHorizontal();
            if (curvesHorizontalCap != null && curvesHorizontalCap.Count > 0)
            {
                curvesHorizontalMain.Add(curvesHorizontalCap);
            }

            return curvesHorizontalMain.AsReadOnly();
        }

        /// <summary>
        /// Parts are painted from the bottom up after the base drawing, so the cap is filled last
        /// and covers anything drawn beneath it.
        /// </summary>
        protected override void DrawCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush,
            Pen pen)
        {
            base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);

            DrawFoundationCore(graphics, size, topLeft, bottomRight, brush, pen);
            DrawWallCore(graphics, size, topLeft, bottomRight, brush, pen);
            DrawCapCore(graphics, size, topLeft, bottomRight, brush, pen);
        }

        /// <summary>
        /// At least three curves are required before a path is filled; anything fewer cannot
        /// enclose an area, so the part is skipped. The same path is filled with the brush and then
        /// outlined with the pen.
        /// </summary>
        protected virtual void DrawCapCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush,
            Pen pen)
        {
            IList<BCurve> curves = GetCapCurvesHorizontal();
            if (curves != null && curves.Count > 2)
            {
                GraphicsPath graphicsPath = curves.AsDrawable(size, topLeft, bottomRight);

                graphics.FillPath(brush, graphicsPath);
                graphics.DrawPath(pen, graphicsPath);
            }
        }

        /// <summary>
        /// Same rule as the cap: fewer than three wall curves means nothing is drawn, which is the
        /// default case.
        /// </summary>
        protected virtual void DrawWallCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush,
            Pen pen)
        {
            IList<BCurve> curves = GetWallCurvesHorizontal();
            if (curves != null && curves.Count > 2)
            {
                GraphicsPath graphicsPath = curves.AsDrawable(size, topLeft, bottomRight);

                graphics.FillPath(brush, graphicsPath);
                graphics.DrawPath(pen, graphicsPath);
            }
        }

        /// <summary>
        /// Same rule as the cap; with the default empty foundation outline, nothing is drawn.
        /// </summary>
        protected virtual void DrawFoundationCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight,
            Brush brush, Pen pen)
        {
            IList<BCurve> curves = GetFoundationCurvesHorizontal();
            if (curves != null && curves.Count > 2)
            {
                GraphicsPath graphicsPath = curves.AsDrawable(size, topLeft, bottomRight);

                graphics.FillPath(brush, graphicsPath);
                graphics.DrawPath(pen, graphicsPath);
            }
        }

        /// <summary>
        /// Adds four planes after the base planes. The front and back faces sit at ±Depth/2 from
        /// the cross vertical plane. The bottom sits Height below the tangent horizontal plane, and
        /// a ground plane sits GroundLevelOffset above that bottom. For example, Height 8 and
        /// offset 1.5 place them at -8 and -6.5.
        /// </summary>
        public override IEnumerable<BPlane> GetPlanes()
        {
            foreach (BPlane plane in base.GetPlanes())
            {
                yield return plane;
            }

            BPlane leftPlane = CrossVerticalPlane.Move(-Depth / 2, BElementSide.FrontVertical);
            yield return leftPlane;

            BPlane rightPlane = CrossVerticalPlane.Move(Depth / 2, BElementSide.Vertical);
            yield return rightPlane;

            BPlane bottomPlane = TangentHorizontalPlane.Move(-Height, BElementSide.BottomHorizontal);
            yield return bottomPlane;

            BPlane tanentPlane = TangentHorizontalPlane.Move(-Height + GroundLevelOffset, BElementSide.Horizontal);
            yield return tanentPlane;
        }

        protected override IBElementCivil3D NewCivil3D()
        {
            return new BPierCivil3D(this);
        }

        /// <summary>
        /// Read from the defaults once, when the type is initialized, and used by
        /// `SetDefaultParameterValues`.
        /// </summary>
        private static double DefaultPierDepth = BDefaultValue.Bridge.BPier.DefaultPierDepth;

        /// <summary>
        /// Chooses the default Revit family folder from the pier's slope category.
        /// </summary>
        protected class BPierRevit : BElementRevit<BPier>
        {
            private BDefaultPathRevit _familyFilesDirectory1Slope =
                BDefaultPathsRevit.Pier.OneSlopeOneBent;

            private BDefaultPathRevit _familyFilesDirectory2Slopes =
                BDefaultPathsRevit.Pier.TwoSlopesOneBent;

            private BDefaultPathRevit _familyFilesDirectoryNoSlope =
                BDefaultPathsRevit.Pier.NoSlopeOneBent;

            public BPierRevit(BPier abutment) : base(abutment)
            {
            }

            /// <summary>
            /// The checks run from two slopes to one slope to no slope, and each match overwrites
            /// the previous one. If several categories are present, no slope wins over one slope,
            /// which wins over two slopes. If none is present, the current default is left
            /// unchanged.
            /// </summary>
            protected override void UpdateDefaultFamilyPaths()
            {
                if (Element.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                {
                    DefaultBothCore = _familyFilesDirectory2Slopes;
                }

                if (Element.Categories.Contains(BElementCategory.Slope.Sub.OneSlope))
                {
                    DefaultBothCore = _familyFilesDirectory1Slope;
                }

                if (Element.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
                {
                    DefaultBothCore = _familyFilesDirectoryNoSlope;
                }
            }
        }

        protected class BPierCivil3D : BElementCivil3D<BPier>
        {
            public BPierCivil3D(BPier element) : base(element)
            {
            }

            /// <summary>
            /// Reads creation values by parameter name and builds one pier solid through the Civil
            /// 3D factory.
            /// </summary>
            public override bool Create()
            {
                BFactoryCivil3D factory = Extension.ExtensionCivil.Factory;

                double leftOffset = 0.0;
                double rightOffset = 0.0;

                // Offsets are nonzero only for a two-slope superstructure, where each is width ×
                // slope. For example, LeftWidth 6 and LeftSlope 0.025 give a left offset of 0.15.
                if (Element.Categories.Contains(BElementCategory.Slope.Super.TwoSlopes))
                {
                    leftOffset = Element.GetCreateInterfaceValue("LeftWidth") * Element.GetCreateInterfaceValue("LeftSlope");                    
                    rightOffset = Element.GetCreateInterfaceValue("RightWidth") * Element.GetCreateInterfaceValue("RightSlope");                    
                }

                //Take the parameter of RevitXml! With default values.
                double leftWidth = Element.GetCreateInterfaceValue("LeftWidth");
                double rightWidth = Element.GetCreateInterfaceValue("RightWidth");
                double skewAngle = Element.GetCreateValue("SkewAngle");

                // Swap the 4 parameters (left/right width, left/right offset) so that the left side 
                // of the pier in the Revit family matches with the left side of our model.  Negate
                // the skew.

                double leftWidthTemp = leftWidth;
                // Widths and offsets are exchanged together, so each offset stays paired with the
                // width it was computed from.
                leftWidth = rightWidth;
                rightWidth = leftWidthTemp;

                double leftOffsetTemp = leftOffset;
                leftOffset = rightOffset;
                rightOffset = leftOffsetTemp;

                // The negated value is overwritten by the zero assignment below, so the factory
                // always receives a skew of 0 whatever the element's skew angle is.
                skewAngle = -skewAngle;

                /// The skew parameter is not supported for the pier - set skew angle to zero.

                skewAngle = 0.0;

                // Wall, cap and foundation heights and the depth come from the parameters named in
                // the Core getters. Placement uses the element's location as a vector and its
                // azimuth.
                Solid3d solid3d = factory.CreatePier(leftWidth, rightWidth,
                    Element.GetCreateInterfaceValue("Pier_WallHeight"),
                    Element.GetCreateInterfaceValue("Pier_Cap_Height"),
                    Element.GetCreateInterfaceValue("Pier_FoundationHeight"),
                    Element.GetCreateInterfaceValue("Pier_Depth"),
                    leftOffset, rightOffset, skewAngle, Element.Location.AsVector3d(), Element.GetCreateValue("Azimuth"));

                // A null solid is simply not added, and `Create` still returns true.
                if (solid3d != null)
                {
                    solid3d.Color = BDefaultValue.Extension.Civil3D.Colors.Pier.AsCivil();
                    
                    factory.CivilBridgeEntity.Add(solid3d);
                }

                return true;
            }

            /// <summary>
            /// No pier-specific update; it defers to the base implementation.
            /// </summary>
            public override bool Update()
            {
                return base.Update();
            }
        }
    }
}
