/*
 * Models one pedestal under a bearing set, holding eight length parameters: two widths, two depths
 * and four hidden heights. Each parameter is created lazily by its Core property, and the public
 * accessors only reach it while it is in Parameters. Placement follows the grandparent element,
 * whose station, skew angle and azimuth orient the outline and the Civil 3D solid. The same width
 * and depth values feed the plan outline for drawing, the bounding planes and the solid that
 * BBearingPedestalCivil3D.Create builds. Revit output uses a single fixed family path.
 */
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using System.Collections.Generic;
using System;
using System.Runtime.Serialization;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Utilities;
using System.Drawing;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// 받침의 받침모체를 나타냅니다.
    /// </summary>
    [Serializable]
    public class BBearingPedestal : BElementChild<BBearingSet>, IBCreatableElement
    {
        /// <summary>
        /// Position of this pedestal within its bearing set, returned by Index and shown in Name.
        /// </summary>
        private int m_idx;
        /// <summary>
        /// Backing caches for the eight length parameters, each null until its Core property first
        /// builds it; the parameter objects themselves hold the values.
        /// </summary>
        private BParameter<IBLength> m_depth1ParameterCore;
        private BParameter<IBLength> m_depth2ParameterCore;
        private BParameter<IBLength> m_width1ParameterCore;
        private BParameter<IBLength> m_width2ParameterCore;
        private BParameter<IBLength> m_height1ParameterCore;
        private BParameter<IBLength> m_height2ParameterCore;
        private BParameter<IBLength> m_height3ParameterCore;
        private BParameter<IBLength> m_height4ParameterCore;

        #region Constructors

        /// <summary>
        /// 클래스의 새 인스턴스를 생성합니다.
        /// </summary>
        public BBearingPedestal(BBearingSet parentElement, int index) : base(parentElement)
        {
            // The index is set once here (or read back on load) and never changed by the shown
            // code; Index and Name both read it.
            m_idx = index;

            // The constructor seeds widths and depths from the static defaults, which are
            // initialised before any instance is built; the four heights are left at whatever
            // their parameters start with.
            Width1 = DefaultBearingPedestalWidth1;
            Width2 = DefaultBearingPedestalWidth2;

            Depth1 = DefaultBearingPedestalDepth1;
            Depth2 = DefaultBearingPedestalDepth2;
        }

        /// <summary>
        /// 역직렬화를 위해 지정된 데이터를 갖는 클래스의 새 인스턴스를 생성합니다.
        /// </summary>
        public BBearingPedestal(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Restores the index from the "Index" entry, so the saved data must contain that key;
            // the parameter fields stay null and are rebuilt on first access.
            m_idx = info.GetInt32("Index");
        }
        #endregion

        #region Operator
        #region Initializer Implementation
        /// <summary>
        /// After base initialisation, Update is called with the BearingPedestal category, so it
        /// runs on a fully initialised base element.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();

            Update(BElementCategory.BElement.Type.BearingPedestal);
    }
        #endregion
        #endregion
        #region Property Helpers

        /// <summary>
        /// 해당 요소의 인덱스를 확인합니다.
        /// </summary>
        public override int Index
        {
            get { return m_idx; }
        }

        /// <summary>
        /// 해당 요소의 이름을 확인합니다.
        /// </summary>
        public override string Name
        {
            get
            {
                // Builds "<pedestal name> <Index> <in-word> <parent name>" from the resource
                // strings; with Index 2, a bearing set named "S1" ends in "2 ... S1". It reads the
                // parent's name on every call, so it follows renames.
                var paretName = Parent.Name;
                var collection = Resources.Strings.Bridge.BelementTypeName_In;
                return $"{Resources.Strings.Bridge.ElementName_BBearingPedestal} {Index} {collection} {paretName}";
            }
        }

        #region Azimuth, SkewAngle Properties
        /// <summary>
        /// 해당 요소의 방위각을 가져옵니다.
        /// </summary>
        public override double Azimuth
        {
            // Read from the grandparent (the bearing set's parent), so every pedestal in a set
            // shares one azimuth; the setter drops any assigned value.
            get { return Parent.Parent.Azimuth; }
            set { /* BLockedFromUser */}
        }

        /// <summary>
        /// 해당 요소의 사각을 가져옵니다.
        /// </summary>
        public override double SkewAngle
        {
            // Same as Azimuth: the grandparent's skew angle, with assignments ignored.
            get { return Parent.Parent.SkewAngle; }
            set { /* BLockedFromUser */}
        }

        ///<inheritdoc/>
        override public double AzimuthCreateValue
        {
            // The azimuth used at creation is simply the inherited Azimuth, which is the
            // grandparent's value.
            get { return Azimuth; }
        }
        #endregion
        public override bool EnableBElementWithFirstMechanism
        {
            // Always false for this element; no override in this class changes it.
            get { return false; }
        }

        /// <summary>
        /// 해당 요소의 높이1을 확인합니다.
        /// </summary>
        public double H1
        {
            // H1–H4 go through Height1Parameter to Height4Parameter, so when a core parameter is
            // not in Parameters, reads and writes go to BParameter<IBLength>.Empty instead.
            get { return Height1Parameter.Value; }
            set { Height1Parameter.Value = value; }
        }

        /// <summary>
        /// 해당 요소의 높이2을 확인합니다.
        /// </summary>
        public double H2
        {
            get { return Height2Parameter.Value; }
            set { Height2Parameter.Value = value; }
        }

        /// <summary>
        /// 해당 요소의 높이3을 확인합니다.
        /// </summary>
        public double H3
        {
            get { return Height3Parameter.Value; }
            set { Height3Parameter.Value = value; }
        }

        /// <summary>
        /// 해당 요소의 높이4를 확인합니다.
        /// </summary>
        public double H4
        {
            get { return Height4Parameter.Value; }
            set { Height4Parameter.Value = value; }
        }

        /// <summary>
        /// 해당 요소의 상부횡방향 반경을 가져옵니다.
        /// </summary>
        public double Width1
        {
            // Width1 is the offset on the positive side of the local cross axis and Width2 the
            // offset on the negative side; both are used unsigned and negated where needed by the
            // outline and plane code.
            get { return Width1Parameter.Value; }
            set { Width1Parameter.Value = value; }
        }

        /// <summary>
        /// 해당 요소의 하부횡방향 반경을 가져옵니다.
        /// </summary>
        public double Width2
        {
            get { return Width2Parameter.Value; }
            set { Width2Parameter.Value = value; }
        }


        /// <summary>
        /// 해당 요소의 상부종방향 반경을 가져옵니다.
        /// </summary>
        public double Depth1
        {
            // Depth1 offsets along the positive local axis and Depth2 along the negative axis, so
            // the plan length is Depth1 + Depth2.
            get { return Depth1Parameter.Value; }
            set { Depth1Parameter.Value = value; }
        }

        /// <summary>
        /// 해당 요소의 하부종방향 반경을 가져옵니다.
        /// </summary>
        public double Depth2
        {
            get { return Depth2Parameter.Value; }
            set { Depth2Parameter.Value = value; }
        }
        #endregion

        #region Parameter
        #region Depth1Parameter
        /// <summary>
        /// BearingPedestal의 수평길이 1사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Depth1ParameterCore
        {
            get
            {
                // Built once on first access with the key "Bearings_BearingPedestalDepth1".
                // Civil3D Create looks the value up by that exact key, so the string must stay in
                // step.
                if (m_depth1ParameterCore == null)
                {
                    m_depth1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth1", Resources.Strings.BParameterSymbol.BearingPedestalDepth1, "Dimensions");
                    // Marked for Revit XML output, and with RefreshFromContext off, the same
                    // settings every parameter of this class gets.
                    m_depth1ParameterCore.RevitXml = true;
                    m_depth1ParameterCore.RefreshFromContext = false;
                }

                return m_depth1ParameterCore;
            }
        }

        /// <summary>
        /// BearingPedestal의 수평길이 1사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Depth1Parameter
        {
            // The guard makes this accessor fall back to the shared Empty parameter whenever the
            // core instance has not been registered in Parameters.
            get { return Parameters.Contains(Depth1ParameterCore) ? Depth1ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion

        #region Depth2Parameter
        /// <summary>
        /// BearingPedestal의 수평길이 2사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Depth2ParameterCore
        {
            get
            {
                if (m_depth2ParameterCore == null)
                {
                    // Key "Bearings_BearingPedestalDepth2", again matched by the lookup in
                    // BBearingPedestalCivil3D.Create.
                    m_depth2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth2", Resources.Strings.BParameterSymbol.BearingPedestalDepth2, "Dimensions");
                    m_depth2ParameterCore.RevitXml = true;
                    m_depth2ParameterCore.RefreshFromContext = false;
                }
                m_depth2ParameterCore.ValueChanged += m_depth2ParameterCore_ValueChanged;
                return m_depth2ParameterCore;
            }
        }

        private void m_depth2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// BearingPedestal의 수평길이 2사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Depth2Parameter
        {
            get { return Parameters.Contains(Depth2ParameterCore) ? Depth2ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion

        #region Size1Parameter
        /// <summary>
        /// BearingPedestal의 폭길이 1사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Width1ParameterCore
        {
            get
            {
                if (m_width1ParameterCore == null)
                {
                    // Width parameters take the same settings as the depth parameters; their
                    // ValueChanged handler is attached once, inside the null check.
                    m_width1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalWidth1", Resources.Strings.BParameterSymbol.BearingPedestalWidth1, "Dimensions");
                    m_width1ParameterCore.RevitXml = true;
                    m_width1ParameterCore.RefreshFromContext = false;

                    m_width1ParameterCore.ValueChanged += m_width1ParameterCore_ValueChanged;
                }
                return m_width1ParameterCore;
            }
        }

        private void m_width1ParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// BearingPedestal의 폭길이 1사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Width1Parameter
        {
            get { return Parameters.Contains(Width1ParameterCore) ? Width1ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion

        #region Size2Parameter
        /// <summary>
        /// BearingPedestal의 폭길이 2사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Width2ParameterCore
        {
            get
            {
                if (m_width2ParameterCore == null)
                {
                    // Key "Bearings_BearingPedestalWidth2", read back by name when the Civil 3D
                    // solid is created.
                    m_width2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalWidth2", Resources.Strings.BParameterSymbol.BearingPedestalWidth2, "Dimensions");
                    m_width2ParameterCore.RevitXml = true;
                    m_width2ParameterCore.RefreshFromContext = false;

                    m_width2ParameterCore.ValueChanged += m_width2ParameterCore_ValueChanged;
                }
                return m_width2ParameterCore;
            }
        }

        private void m_width2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// BearingPedestal의 폭길이 2사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Width2Parameter
        {
            get { return Parameters.Contains(Width2ParameterCore) ? Width2ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion

        #region Height1Parameter
        /// <summary>
        /// BearingPedestal의 높이 1사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Height1ParameterCore
        {
            get
            {
                if (m_height1ParameterCore == null)
                {
                    // Height parameters are built hidden (Visible = false) but are still exported
                    // and still feed the solid and the bottom plane.
                    m_height1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalHeight1", Resources.Strings.BParameterSymbol.BearingPedestalHeight1, "Dimensions");
                    m_height1ParameterCore.RefreshFromContext = false;
                    m_height1ParameterCore.Visible = false;
                    m_height1ParameterCore.RevitXml = true;
                }
                return m_height1ParameterCore;
            }
        }

        /// <summary>
        /// BearingPedestal의 높이 1사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Height1Parameter
        {
            get { return Parameters.Contains(Height1ParameterCore) ? Height1ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion

        #region Height2Parameter
        /// <summary>
        /// BearingPedestal의 높이 2사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Height2ParameterCore
        {
            get
            {
                if (m_height2ParameterCore == null)
                {
                    m_height2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalHeight2", Resources.Strings.BParameterSymbol.BearingPedestalHeight2, "Dimensions");
                    m_height2ParameterCore.RefreshFromContext = false;
                    m_height2ParameterCore.Visible = false;
                    m_height2ParameterCore.RevitXml = true;
                }
                return m_height2ParameterCore;
            }
        }

        /// <summary>
        /// BearingPedestal의 높이 2사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Height2Parameter
        {
            get { return Parameters.Contains(Height2ParameterCore) ? Height2ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion
        #region Height3Parameter
        /// <summary>
        /// BearingPedestal의 높이 3사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Height3ParameterCore
        {
            get
            {
                if (m_height3ParameterCore == null)
                {
                    m_height3ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalHeight3", Resources.Strings.BParameterSymbol.BearingPedestalHeight3, "Dimensions");
                    m_height3ParameterCore.RefreshFromContext = false;
                    m_height3ParameterCore.Visible = false;
                    m_height3ParameterCore.RevitXml = true;

                }
                return m_height3ParameterCore;
            }
        }

        /// <summary>
        /// BearingPedestal의 높이 3사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Height3Parameter
        {
            get { return Parameters.Contains(Height3ParameterCore) ? Height3ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion

        #region Height4Parameter
        /// <summary>
        /// BearingPedestal의 높이 4사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        protected virtual BParameter<IBLength> Height4ParameterCore
        {
            get
            {
                if (m_height4ParameterCore == null)
                {
                    m_height4ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalHeight4", Resources.Strings.BParameterSymbol.BearingPedestalHeight4, "Dimensions");
                    m_height4ParameterCore.RefreshFromContext = false;
                    m_height4ParameterCore.Visible = false;
                    m_height4ParameterCore.RevitXml = true;

                }
                return m_height4ParameterCore;
            }
        }

        /// <summary>
        /// BearingPedestal의 높이 4사이즈를 나타내는 파라미터를 가져옵니다.
        /// </summary>
        private BParameter<IBLength> Height4Parameter
        {
            get { return Parameters.Contains(Height4ParameterCore) ? Height4ParameterCore : BParameter<IBLength>.Empty; }
        }
        #endregion

        public override IEnumerable<IBParameter> GetParameters()
        {
            // Yields the eight core instances, not the guarded accessors, in depth, height, width
            // order, so each item is the real parameter even before it is in Parameters.
            yield return Depth1ParameterCore;
            yield return Depth2ParameterCore;
            yield return Height1ParameterCore;
            yield return Height2ParameterCore;
            yield return Height3ParameterCore;
            yield return Height4ParameterCore;
            yield return Width1ParameterCore;
            yield return Width2ParameterCore;
        }

        #endregion
        /// <inheritdoc/>
        public override bool IsCollection
        {
            get { return false; }
        }
        #region Family Implementation
        /// <summary>
        /// Static defaults copied once from BDefaultValue when the class is first used, and read
        /// only by the constructor.
        /// </summary>
        static private double DefaultBearingPedestalWidth1 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalWidth1;
        static private double DefaultBearingPedestalWidth2 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalWidth2;
        static private double DefaultBearingPedestalDepth1 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalDepth1;
        static private double DefaultBearingPedestalDepth2 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalDepth2;
        /// <inheritdoc/>
        protected override IBElementRevit NewRevit()
        {
            // Supplies the Revit-side wrapper for this element.
            return new BBearingPedestalRevit(this);
        }
        /// <inheritdoc/>
        protected class BBearingPedestalRevit : BElementRevit<BBearingPedestal>
        {
            /// <summary>
            /// Every pedestal uses the Straight pedestal family directory; nothing in the class
            /// switches it.
            /// </summary>
            private BDefaultPathRevit _familyFilesDirectory = BDefaultPathsRevit.BearingPedestal.Straight;

            public BBearingPedestalRevit(BBearingPedestal BearingPedestal) : base(BearingPedestal)
            {

            }

            ///<inheritdoc/>
            protected override void UpdateDefaultFamilyPaths()
            {
                // The one path is assigned to DefaultBothCore whenever the default family paths
                // are refreshed.
                DefaultBothCore = _familyFilesDirectory;
            }
        }
        #endregion

        #region Civil3D Implementation
        /// <inheritdoc/>
        protected override IBElementCivil3D NewCivil3D()
        {
            // Supplies the Civil 3D wrapper whose Create builds the solid.
            return new BBearingPedestalCivil3D(this);
        }
        /// <inheritdoc/>
        protected class BBearingPedestalCivil3D : BElementCivil3D<BBearingPedestal>
        {
            public BBearingPedestalCivil3D(BBearingPedestal BearingPedestal) : base(BearingPedestal)
            {

            }

            public override bool Create()
            {
                var entity = Extension.ExtensionCivil.Factory;
                // Passes the eight dimensions as strings fetched by parameter key (widths, depths,
                // then heights), plus the element location as a 3D vector and the azimuth
                // inherited from the grandparent.
                var baseSolid = entity.CreateBearingPedestalBasic
                (
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalWidth1"),
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalWidth2"),
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalDepth1"),
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalDepth2"),
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight1"),
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight2"),
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight3"),
                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight4"),
                    ExtensionCivil.AsVector3d(Element.Location),
                    Element.Azimuth
                );
                // A solid is coloured and added to the bridge entity only when the factory
                // returned one; the method returns true either way.
                if (baseSolid != null)
                {
                    baseSolid.Color = BExCivil3D.AsCivil(BDefaultValue.Extension.Civil3D.Colors.BearingPedestal);
                    entity.CivilBridgeEntity.Add(baseSolid);
                }
                return true;
            }

            public override bool Update()
            {
                // No pedestal-specific update; it defers entirely to the base wrapper.
                return base.Update();
            }
        }
        #endregion
        #region Viewer Implementation

        #region Picture
        /// <inheritdoc/>
        public override bool Drawable
        {
            // Reports true on every read; a value passed to the setter reaches the base class but
            // does not change this getter.
            get { return true; }
            set { base.Drawable = value; }
        }
        #endregion

        #region Abstract Implementation
        /// <inheritdoc/>
        protected virtual IList<BCurve> BearingPiedestalCurvesHorizontal()
        {
            // The cross-section at the grandparent's station and skew gives the frame in which the
            // local corner offsets are rotated before Location is added.
            BCrossSection crossSection = Bridge.RoadWrapper.GetCrossSection(Parent.Parent.Station, Parent.Parent.SkewAngle);

            // [1] 만들기
            BXyz bxyz1 = crossSection.Rotate(new BXyz(Depth1, Width1, 0));
            // Corner offsets: 1 = (Depth1, Width1), 2 = (Depth1, -Width2), 3 = (-Depth2, Width1),
            // 4 = (-Depth2, -Width2). With Depth1 = 0.5, Depth2 = 0.3, Width1 = 0.4 and Width2 =
            // 0.6, the box spans 0.8 by 1.0 in the local frame.
            bxyz1 += Location;
            // [2] 만들기
            BXyz bxyz2 = crossSection.Rotate(new BXyz(Depth1, -Width2, 0));
            bxyz2 += Location;
            BXyz bxyz3 = crossSection.Rotate(new BXyz(-Depth2, Width1, 0));
            bxyz3 += Location;
            BXyz bxyz4 = crossSection.Rotate(new BXyz(-Depth2, -Width2, 0));
            bxyz4 += Location;

            // Lines run 1→2→4→3→1, going round the rectangle rather than across it, so the four
            // edges form one closed, non-crossing loop that the drawing code can fill.
            return new List<BCurve>
            {
                new BLine(bxyz1, bxyz2),
                new BLine(bxyz2, bxyz4),
                new BLine(bxyz4, bxyz3),
                new BLine(bxyz3, bxyz1),
            }.AsReadOnly();
        }

        public override IList<IList<BCurve>> GetCurvesHorizontal()
        {
            // Wraps the single outline loop in a read-only list, or returns an empty list when no
            // outline comes back.
            var curves = new List<IList<BCurve>>();
            var list = BearingPiedestalCurvesHorizontal();
            if (list != null && list.Count > 0)
            {
                curves.Add(list);
            }
            return curves.AsReadOnly();
        }
        /// <inheritdoc/>
        override protected void DrawCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
        {
            // Base drawing runs first, so the pedestal outline is painted over whatever the base
            // draws.
            base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);

            DrawSupportBearingPiedestalCore(graphics, size, topLeft, bottomRight, brush, pen);

        }
        /// <inheritdoc/>
        virtual protected void DrawSupportBearingPiedestalCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
        {

            var piedestalCurves = BearingPiedestalCurvesHorizontal();

            // At least three curves are needed for a fillable path; the four-edge outline always
            // passes. The path is filled with the brush, then stroked with the pen.
            if (piedestalCurves != null && piedestalCurves.Count > 2)
            {
                var piedestalPath = BEx.AsDrawable(piedestalCurves, size, topLeft, bottomRight);
                graphics.FillPath(brush, piedestalPath);
                graphics.DrawPath(pen, piedestalPath);
            }
        }
        /// <inheritdoc/>
        public override IEnumerable<BPlane> GetPlanes()
        {
            // Base planes come first, followed by five more built from the offsets of this
            // pedestal.
            foreach (var item in base.GetPlanes())
                yield return item;

            // [1] 만들기
            BPlane Plane1 = PlaneVerticalPlane.Move(Width1, BElementSide.LeftVertical);

            yield return Plane1;

            // [2] 만들기
            BPlane Plane2 = PlaneVerticalPlane.Move(-Width2, BElementSide.RightVertical);

            yield return Plane2;

            // Front and back planes are CrossVerticalPlane shifted by +Depth1 and -Depth2,
            // matching the outline's longitudinal extents.
            BPlane Plane3 = CrossVerticalPlane.Move(Depth1, BElementSide.Vertical);

            yield return Plane3;

            BPlane Plane4 = CrossVerticalPlane.Move(-Depth2, BElementSide.FrontVertical);

            yield return Plane4;

            // The bottom plane is TangentHorizontalPlane moved down by the result BExMath.Min
            // gives for the four heights; a result of 1.0 moves it by -1.0.
            double TangentHorizontalDepth = BExMath.Min(H1, H2, H3, H4);
            BPlane Plane5 = TangentHorizontalPlane.Move(-TangentHorizontalDepth, BElementSide.BottomHorizontal);

            yield return Plane5;
        }
        #endregion
        #endregion
    }
    #region BBearingPedestalEventArgs
    /// <summary>
    /// BBearingSet의 파라미터 값이 변경되었을 때 사용하는 데이터를 제공합니다.
    /// </summary>
    public class BElementParameterChangedEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// BBearingSet의 파라미터 값이 변경되었을 때 사용하는 데이터를 제공합니다.
        /// 클래스의 새 인스턴스를 생성합니다.
        /// </summary>
        public BElementParameterChangedEventArgs(IBParameter parameter)
        {
            // Stores the changed parameter as given. Element and BridgeName both read through it,
            // so a null parameter makes those two properties throw NullReferenceException.
            _Parameter = parameter;
        }
        #endregion Constructor
        readonly IBParameter _Parameter;

        /// <summary>
        /// Element를 나타냅니다.
        /// </summary>
        public virtual BElement Element { get { return Parameter.Element; } }

        /// <summary>
        /// Bridge 이름을 나타냅니다.
        /// </summary>
        public virtual string BridgeName { get { return Parameter.BridgeName; } }

        /// <summary>
        /// 변경된 파라미터를 나타냅니다.
        /// </summary>
        public virtual IBParameter Parameter { get { return _Parameter; } }
    }
    #endregion BBearingPedestalEventArgs
}
