namespace REX.Bridges.Common.Bridge
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
#if AECC
    using REX.Bridges.Common.Bridge.Alignment;
#endif
    using REX.Bridges.Common.Bridge.Analytical;
    using REX.Bridges.Common.Bridge.Civil;
    using REX.Bridges.Common.Bridge.ElementCategory;
    using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
    using REX.Bridges.Common.Bridge.Interfaces;
    using REX.Bridges.Common.Bridge.Revit;
    using REX.Bridges.Common.Extension.Civil3D;
    using REX.Bridges.Common.Extension.Revit;
    using REX.Bridges.Common.Geometry;
    using REX.Bridges.Common.Resources.Strings;
    using REX.Bridges.Common.Utilities;
    using REX.Mathematics;
    using BLine = REX.Bridges.Common.Geometry.BLine;

    [Serializable]
    public class BHaunch
        : BMassElement
        , IBCreatableElement
    {
        #region Fields

        private BParameter<IBLength> m_frontHeightParameter;
        private BParameter<IBLength> m_backHeightParameter;

        private BParameter<IBLength> m_HaunchMinHeightParameterCore;
        private BParameter<IBLength> m_HaunchWidthParameterCore;
        private BParameter<IBAngle> m_HaunchAngleParameterCore;
        private BParameter<IBLength> m_HaunchHeightWithAngleParameterCore;
        private BParameter<IBAngle> m_HaunchBottomAngleParameterCore;

        private BCrossSections _CrossSectionsForCreate;
        #endregion

        #region Constructors

        public BHaunch(BBridge bridge, BSupport frontSupport, BSupport backSupport)
            : base(bridge, frontSupport, backSupport)
        {
            this.JoinElement = this.Bridge.WithDecks.Decks[0];
        }

        protected override void OnCreating()
        {
            this.Preset(
                BElementCategory.Haunch.Type.Straight,
                BElementCategory.BElement.Type.Haunch,
                BElementCategory.SpannedElement.Type.Straight);
            this.PresetVisibleTypes(BElementCategory.Haunch.Type.Straight.ElementCategoryType);
        }
        #endregion

        #region Serialization

        protected BHaunch(System.Runtime.Serialization.SerializationInfo info,
                           System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Parameters

        protected virtual BParameter<IBLength> FrontHeightParameter
        {
            get
            {
                if (this.m_frontHeightParameter == null)
                {
                    this.m_frontHeightParameter = new BParameter<IBLength>(
                                                           this,
                                                           "FrontHeight",
                                                           Resources.Strings.BParameterSymbol.FrontHeight,
                                                           "Haunch");
                    this.m_frontHeightParameter.RefreshFromContext = false;
                }
                return this.m_frontHeightParameter;
            }
        }

        protected virtual BParameter<IBLength> BackHeightParameter
        {
            get
            {
                if (this.m_backHeightParameter == null)
                {
                    this.m_backHeightParameter = new BParameter<IBLength>(
                                                            this,
                                                            "BackHeight",
                                                            Resources.Strings.BParameterSymbol.BackHeight,
                                                            "Haunch");
                    this.m_backHeightParameter.RefreshFromContext = false;
                }
                return this.m_backHeightParameter;
            }
        }

        /// <summary>
        /// 하중의 Haunch의 핵심 파라미터
        /// </summary>
        protected virtual BParameter<IBLength> HaunchMinHeightParameterCore
        {
            get
            {
                if (this.m_HaunchMinHeightParameterCore == null)
                {
                    this.m_HaunchMinHeightParameterCore = new BParameter<IBLength>(
                                                              this,
                                                              "HaunchMinHeight",
                                                              Resources.Strings.BParameterSymbol.HaunchMinHeight,
                                                              "Haunch");
                    this.m_HaunchMinHeightParameterCore.RefreshFromContext = false;
                    this.m_HaunchMinHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_HaunchMinHeightParameterCore));
                    this.m_HaunchMinHeightParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchMinHeight;
                }
                return this.m_HaunchMinHeightParameterCore;
            }
        }

        private BParameter<IBLength> HaunchMinHeightParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.HaunchMinHeightParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return this.HaunchMinHeightParameterCore;
            }
        }

        /// <summary>
        /// 하중의 Haunch의 핵심 파라미터
        /// </summary>
        protected virtual BParameter<IBLength> HaunchWidthParameterCore
        {
            get
            {
                if (this.m_HaunchWidthParameterCore == null)
                {
                    this.m_HaunchWidthParameterCore = new BParameter<IBLength>(
                                                              this,
                                                              "HaunchWidth",
                                                              Resources.Strings.BParameterSymbol.HaunchWidth,
                                                              "Haunch");
                    this.m_HaunchWidthParameterCore.RefreshFromContext = false;
                    this.m_HaunchWidthParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchWidth;
                    this.m_HaunchWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_HaunchWidthParameterCore));
                }
                return this.m_HaunchWidthParameterCore;
            }
        }

        private BParameter<IBLength> HaunchWidthParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.HaunchWidthParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return this.HaunchWidthParameterCore;
            }
        }

        /// <summary>
        /// 하중의 Haunch의 핵심 파라미터
        /// </summary>
        protected virtual BParameter<IBAngle> HaunchAngleParameterCore
        {
            get
            {
                if (this.m_HaunchAngleParameterCore == null)
                {
                    this.m_HaunchAngleParameterCore = new BParameter<IBAngle>(
                                                              this,
                                                              "HaunchAngle",
                                                              Resources.Strings.BParameterSymbol.HaunchAngle,
                                                              "Haunch");
                    this.m_HaunchAngleParameterCore.RefreshFromContext = false;
                    this.m_HaunchAngleParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchAngle;
                }
                return this.m_HaunchAngleParameterCore;
            }
        }

        private BParameter<IBAngle> HaunchAngleParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.HaunchAngleParameterCore))
                {
                    return BParameter<IBAngle>.Empty;
                }
                return this.HaunchAngleParameterCore;
            }
        }

        /// <summary>
        /// 하중의 Haunch의 핵심 파라미터
        /// </summary>
        protected virtual BParameter<IBLength> HaunchHeightWithAngleParameterCore
        {
            get
            {
                if (this.m_HaunchHeightWithAngleParameterCore == null)
                {
                    this.m_HaunchHeightWithAngleParameterCore = new BParameter<IBLength>(
                                                              this,
                                                              "TopHeight",
                                                              Resources.Strings.BParameterSymbol.TopHeight,
                                                              "Haunch");
                    this.m_HaunchHeightWithAngleParameterCore.RefreshFromContext = false;
                    this.m_HaunchHeightWithAngleParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchHeightWithAngle;
                    this.m_HaunchHeightWithAngleParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_HaunchHeightWithAngleParameterCore));
                }
                return this.m_HaunchHeightWithAngleParameterCore;
            }
        }

        private BParameter<IBLength> HaunchHeightWithAngleParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.HaunchHeightWithAngleParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return this.HaunchHeightWithAngleParameterCore;
            }
        }

        /// <summary>
        /// 하중의 Haunch의 핵심 파라미터
        /// </summary>
        protected virtual BParameter<IBAngle> HaunchBottomAngleParameterCore
        {
            get
            {
                if (m_HaunchBottomAngleParameterCore == null)
                {
                    this.m_HaunchBottomAngleParameterCore = new BParameter<IBAngle>(
                                                              this,
                                                              "HaunchBottomAngle",
                                                              Resources.Strings.BParameterSymbol.BottomAngle,
                                                              "Haunch");
                    this.m_HaunchBottomAngleParameterCore.RefreshFromContext = false;
                    this.m_HaunchBottomAngleParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchBottomAngle;
                    this.m_HaunchBottomAngleParameterCore.AddValidationFunction(BParameter<IBAngle>.Validations.MaxLengthValue(this.m_HaunchBottomAngleParameterCore));
                }
                return m_HaunchBottomAngleParameterCore;
            }
        }
        private BParameter<IBAngle> HaunchBottomAngleParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.HaunchBottomAngleParameterCore))
                {
                    return BParameter<IBAngle>.Empty;
                }
                return this.HaunchBottomAngleParameterCore;
            }
        }
        #endregion

        #region Overrides of BElement

        protected override double GetFrontHeight()
        {
            return this.GetHeight(this.FrontCrossSection);
        }

        protected override double GetBackHeight()
        {
            return this.GetHeight(this.BackCrossSection);
        }
        public override double GetEndPointMovement(bool front)
        {
            double baseMovement = base.GetEndPointMovement(front);
            return this.Bridge.GetElementOrDefault<BGirder>(this.FrontCrossSection, this.FrontSideOffset).GetEndPointMovement(front)
                + baseMovement;
        }
        /// <summary>
        /// element 생성 등을 수행할때 활용할 CrossSections 를 설정함
        /// </summary>
        public override BCrossSections CrossSectionsForElementCreate
        {
            get
            {
                if (_CrossSectionsForCreate == null)
                    _CrossSectionsForCreate = new BCrossSections(this, 4, true);
                return _CrossSectionsForCreate;
            }
        }

        public override void NotifyParameterChanged(IBParameter parameter)
        {
            base.NotifyParameterChanged(parameter);
            _CrossSectionsForCreate = null;
        }
        #endregion

        #region Methods
        /// <summary>
        /// 해당 단면에서의 Haunch 높이를 계산합니다.
        /// </summary>
        /// <param name="crossSection">대상이 되는 단면</param>
        /// <returns>높이</returns>
        public virtual double GetHeight(BCrossSection crossSection)
        {
            // 외측 단부 부터의 오프셋을 찾기 위함
            double tempSideOffset = this.GetSideOffset(crossSection);
            // 외측 단부 부터의 오프셋을 찾기 위함
            double topOffset = this.Bridge.GetTopOffset(this, crossSection, tempSideOffset);
            // 외측과 단면의 표준 높이의 차이값 부터의 오프셋을 찾기 위함
            BXyz pointZY = crossSection.GetPointYZ(tempSideOffset).AddZ(topOffset);
            BXyz linePoint = GetLinePoint(crossSection);
            // 다시 단면의 표준 높이의 차이값 로 전환하기 위함
            linePoint = crossSection.TransformBack(linePoint);

            return pointZY.Z - linePoint.Z + this.GetCurrentHeight(this.MinHeight, crossSection);
        }
        /// <summary>
        /// 해당 지점(skewAngle과 station을 통해 지정됨)에서의 Haunch 높이를 계산합니다.
        /// </summary>
        /// <param name="station">대상이 되는 station</param>
        /// <param name="skewAngle">대상이 되는 skewAngle</param>
        /// <returns>높이</returns>
        public virtual double GetHeight(double station, double skewAngle)
        {
            return this.GetHeight(this.Bridge.RoadWrapper.GetCrossSection(station, skewAngle));
        }
        #endregion

        #region Overrides of BMassElement
        /// <summary>
        /// 파라미터들을 제공합니다.
        /// </summary>
        /// <returns>파라미터들</returns>
        public override IEnumerable<IBParameter> GetParameters()
        {
            foreach (var parm in base.GetParameters())
                yield return parm;
            yield return HaunchMinHeightParameterCore;
            yield return HaunchWidthParameterCore;
            yield return HaunchAngleParameterCore;
            if (Categories.Contains(BElementCategory.Haunch.Type.AngleOnly))
                yield return HaunchBottomAngleParameterCore;
            if (Categories.Contains(BElementCategory.Haunch.Type.AngleAndStraight))
                yield return HaunchHeightWithAngleParameterCore;
        }
        #endregion

        /// <summary>
        /// element 이름으로서 활용됨
        /// </summary>
        public override String ElementTypeName
        {
            get { return Resources.Strings.Bridge.ElementName_BHaunch; }
        }
        public double BackHeight
        {
            get { return this.BackHeightParameter.Value; }
            set { this.BackHeightParameter.Value = value; }
        }
        public double FrontHeight
        {
            get { return this.FrontHeightParameter.Value; }
            set { this.FrontHeightParameter.Value = value; }
        }

        /// <summary>
        /// 하중의 Haunch의 최소 높이 변수
        /// </summary>
        public double MinHeight
        {
            get { return this.HaunchMinHeightParameter.Value; }
            set { this.HaunchMinHeightParameter.Value = value; }
        }
        /// <summary>
        /// 하중의 Haunch의 폭 변수
        /// </summary>
        public double Width
        {
            get { return this.HaunchWidthParameter.Value; }
            set { this.HaunchWidthParameter.Value = value; }
        }
        /// <summary>
        /// 하중의 Haunch의 기울기 변수
        /// </summary>
        public double HaunchAngle
        {
            get { return this.HaunchAngleParameter.Value; }
            set { this.HaunchAngleParameter.Value = value; }
        }
        /// <summary>
        /// 하중의 Haunch의 알하부 각도
        /// </summary>
        public double HaunchBottomAngle
        {
            get
            {
                return this.HaunchBottomAngleParameter.Value;
            }
            set
            {
                this.HaunchBottomAngleParameter.Value = value;
            }
        }
        /// <summary>
        /// 하중의 Haunch의 수직유지길이 변수
        /// </summary>
        public double HeightWithAngle
        {
            get { return this.HaunchHeightWithAngleParameter.Value; }
            set { this.HaunchHeightWithAngleParameter.Value = value; }
        }

        protected override IBElementRevit NewRevit()
        {
            return new BHaunchRevit(this);
        }

        public override bool UseCrossSectionsBeforeAndAfter
        {
            get { return false; }
        }

        /// <summary>
        /// AutoCAD(Civil 3D) 에서 Curve 들을 활용하여 그릴 수 있는지 제공
        /// </summary>
        public override Boolean Drawable
        {
            get { return true; }
            set { base.Drawable = value; }
        }

        protected virtual IList<BCurve> GirderHorizontal()
        {
            List<BCurve> _curves = new List<BCurve>();
            List<BXyz> _pts = new List<BXyz>();
            List<BXyz> _pts2 = new List<BXyz>();

            foreach (var item in this.CrossSections)
            {
                _pts.Add(item.Transform(new BXyz(0, Width / 2, 0)));
                _pts2.Add(item.Transform(new BXyz(0, -Width / 2, 0)));
            }
            // 왼쪽
            for (int i = 0; i < _pts.Count - 1; i++)
            {
                _curves.Add(new BLine(_pts[i], _pts[i + 1]));
            }
            _curves.Add(new BLine(_pts[_pts.Count - 1], _pts2[_pts2.Count - 1]));

            // 오른쪽
            for (int i = _pts2.Count - 1; i > 0; i--)
            {
                _curves.Add(new BLine(_pts2[i], _pts2[i - 1]));
            }
            // 시점
            _curves.Add(new BLine(_pts[0], _pts2[0]));
            return _curves.AsReadOnly();
        }
        public override IList<IList<BCurve>> GetCurvesHorizontal()
        {
            List<IList<BCurve>> _curvesInsert = new List<IList<BCurve>>();

            var _curves = GirderHorizontal();
            if (_curves != null && _curves.Count > 0)
                _curvesInsert.Add(_curves);

            return _curvesInsert.AsReadOnly();
        }
        protected override void DrawCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
        {
            base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);

            this.DrawSupportCore(graphics, size, topLeft, bottomRight, brush, pen);
        }

        protected virtual void DrawSupportCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight,
                                          Brush brush, Pen pen)
        {
            var _curves = GirderHorizontal();
            if (_curves != null && _curves.Count > 2)
            {
                var _gPath = _curves.AsDrawable(size, topLeft, bottomRight);
                graphics.FillPath(brush, _gPath);
                graphics.DrawPath(pen, _gPath);
            }
        }
        private IList<BCurve> GirderOutline(BCrossSection crossSection)
        {
            List<BCurve> _curves = new List<BCurve>();

            double _sideOffset = -this.GetSideOffset(crossSection);
            double z = crossSection.GetPointYZ(Width / 2 + _sideOffset).Z;
            z += this.Bridge.GetTopOffset(this, crossSection, Width / 2 + _sideOffset);
            BXyz p1 = crossSection.Transform(0, Width / 2 + _sideOffset, z);
            z = crossSection.GetPointYZ(-Width / 2 + _sideOffset).Z;
            z += this.Bridge.GetTopOffset(this, crossSection, -Width / 2 + _sideOffset);
            BXyz p2 = crossSection.Transform(0, -Width / 2 + _sideOffset, z);
            BXyz p3 = crossSection.Transform(0, Width / 2 + _sideOffset, -this.GetHeight(crossSection) + z);
            BXyz p4 = crossSection.Transform(0, -Width / 2 + _sideOffset, -this.GetHeight(crossSection) + z);

            _curves.Add(new BLine(p3, p4));
            _curves.Add(new BLine(p4, p2));
            _curves.Add(new BLine(p2, p1));
            _curves.Add(new BLine(p1, p3));
            return _curves;
        }
        #region implement of BElement
        /// <summary>
        /// Element의 Analytical Curve 정보를 제공합니다.
        /// </summary>
        /// <param name="crossSection">확인 되어야할 단면</param>
        /// <returns>Element에 대한 Analytical Curve 정보</returns>
        protected override IList<BAnalyticalCurve> GetAnalyticalCurves(BCrossSection crossSection)
        {
            var sideOffset = -this.GetSideOffset(crossSection);
            var z = crossSection.GetPointYZ(sideOffset).Z;
            z += this.Bridge.GetTopOffset(this, crossSection, sideOffset);
            BXyz p1 = crossSection.Transform(0, sideOffset, z);

            BCurve curve = new BLine(crossSection.Transform(0, sideOffset, -this.GetHeight(crossSection) + z), p1);
            var analyticalCurve = new BAnalyticalCurve(this, curve);

            return new[] { analyticalCurve };
        }

        /// <summary>
        /// Element의 Outline 정보를 제공합니다.
        /// </summary>
        /// <param name="crossSection">확인 되어야할 단면</param>
        /// <returns>Element에 대한 Outline 정보</returns>
        protected override IList<BAnalyticalCurve> GetOutline(BCrossSection crossSection)
        {
            List<BAnalyticalCurve> _curves = new List<BAnalyticalCurve>();

            foreach (var curve in GirderOutline(crossSection))
            {
                _curves.Add(new BAnalyticalCurve(this, curve));
            }
            return _curves;
        }

        /// <summary>
        /// Element의 Analytical Point 정보를 제공
        /// </summary>
        /// <param name="crossSection">확인 되어야할 단면</param>
        protected override IList<BAnalyticalPoint> GetAnalyticalPoints(BCrossSection crossSection)
        {
            var points = new List<BAnalyticalPoint>();

            double _sideOffset = -this.GetSideOffset(crossSection);
            double z = crossSection.GetPointYZ(_sideOffset).Z;
            z += this.Bridge.GetTopOffset(this, crossSection, _sideOffset);
            BXyz p1 = crossSection.Transform(0, _sideOffset, z);
            BXyz p3 = crossSection.Transform(0, _sideOffset, -this.GetHeight(crossSection) + z);

            if (_sideOffset > 0)
            {
                points.Add(new BAnalyticalPoint(this, p1, BElementSide.Left));
                points.Add(new BAnalyticalPoint(this, p3, BElementSide.Left));
            }
            else
            {
                points.Add(new BAnalyticalPoint(this, p1, BElementSide.Right));
                points.Add(new BAnalyticalPoint(this, p3, BElementSide.Right));
            }
            return points;
        }
        #endregion

        #region implement of civil3d
        protected override IBElementCivil3D NewCivil3D()
        {
            return new BHaunchCivil3D(this);
        }

        protected class BHaunchCivil3D : BElementCivil3D<BHaunch>
        {
            public BHaunchCivil3D(BHaunch element)
                : base(element)
            {
            }
            public override bool Create()
            {
                var rex = this.Extension.ExtensionCivil.Factory;

                // 모든 주형들의 CrossSection 구하기
                var solids = new List<Autodesk.AutoCAD.DatabaseServices.Entity>(); // solid 라고 쓰고, 면은 다각형 이라 읽음..
                double girderWidth = this.Element.GetCreateInterfaceValue("HaunchWidth");
                foreach (var crossSection in this.Element.CrossSectionsForElementCreate)
                {
                    // sideOffset 만큼 이동
                    // 외측 단부 부터의 오프셋을 찾기 위함
                    var sideOffset = this.Element.GetSideOffset(crossSection);
                    // 외측 단부 부터의 오프셋을 찾기 위함
                    double z = crossSection.GetPointYZ(sideOffset).Z;
                    z += this.Element.Bridge.GetTopOffset(this.Element, crossSection, sideOffset);
                    var skewAngle = crossSection.GetAngle(sideOffset);
                    // 위의 오프셋 만큼의 기준점을 sideOffset 만큼 움직여 cross-section을 이동시키보기 위함
                    sideOffset = this.Extension.UnitsBridge.AsInterfaceLength(sideOffset);
                    // 외측 부터 구하였지만 DT와의 간격을 구하여야 하기 때문에 dt와의 차이값 부터의 오프셋을 찾기 위함
                    z = this.Extension.UnitsBridge.AsInterfaceLength(z);
                    double gH = this.Extension.UnitsBridge.AsInterfaceLength(this.Element.GetHeight(crossSection));
                    // crossSection을 통하여 3D 객체를 그립니다.
                    var rotate = new Autodesk.AutoCAD.Geometry.Point3d(crossSection.Rotations.X, crossSection.Rotations.Y, crossSection.Rotations.Z);
                    var align = ExtensionCivil.AsVector3d(crossSection.AlignmentPoint);
                    var angle = Element.Categories.Contains(BElementCategory.Haunch.Type.AngleOnly)
                                    ? this.Extension.UnitsBridge.AsInterfaceLength(Element.HaunchAngle) : 0;
                    var heightWithAngle = Element.Categories.Contains(BElementCategory.Haunch.Type.AngleAndStraight)
                                    ? this.Extension.UnitsBridge.AsInterfaceLength(Element.HeightWithAngle) : 0;
                    // 하중이 아닐경우에는 각도가 없어야 함
                    if (Element.Categories.Contains(BElementCategory.Haunch.Type.Straight))
                    {
                        angle = heightWithAngle = 0;
                    }
                    var solid = rex.CreateCrossSectionForHaunch(
                            girderWidth, // width
                            gH, // height
                            skewAngle, // skewAngle
                            angle, // angle
                            heightWithAngle, // heightWithAngle
                            z, // z
                            sideOffset, // y
                            rotate,
                            align);
                    // 각단면별 뭍어나오는 주형 3D 객체를 하나씩 넣음
                    if (solid != null)
                    {
                        solids.Add(solid);
                    }
                }
                // 각 주형 CrossSection의 loft로 결합
                var haunch = rex.SolidFromCrossSection(solids);
                foreach (var solid in solids)
                {
                    solid.Dispose();
                }
                solids.Clear();

                // 뭍어나온 객체를 모델 스페이스에 등록시킴
                if (haunch != null)
                {
                    haunch.Color = REX.Bridges.Common.Utilities.BExCivil3D.AsCivil(BDefaultValue.Extension.Civil3D.Colors.Haunch);
                    rex.CivilBridgeEntity.Add(haunch);
                }
                return true;
            }
            public override bool Update()
            {
                return base.Update();
            }
        }
        #endregion implement of civil3d
    }
}
