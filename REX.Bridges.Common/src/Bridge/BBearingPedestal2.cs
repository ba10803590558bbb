/*
 * Models a bearing pedestal that sits on a bridge support and keeps its dimensions as lazily
 * created length parameters: two depths, two widths, a combined width and four heights. The public
 * double properties read and write through guard properties, which hand back the real core
 * parameter only when the element's Parameters collection contains it, and OnGetParameters yields
 * every core after the base ones. Setting the combined width splits it evenly into the two widths.
 * Two nested classes build the Revit and Civil3D representations: the Revit one names a default
 * family path, and the Civil3D one turns the parameter values, looked up by their string keys,
 * into a solid.
 */
namespace REX.Bridges.Common.Bridge
{
    using System;
    using System.Collections.Generic;

    using Autodesk.AutoCAD.BoundaryRepresentation;
    using Autodesk.AutoCAD.DatabaseServices;

    using REX.Bridges.Common.Bridge.Civil;
    using REX.Bridges.Common.Bridge.ElementCategory;
    using REX.Bridges.Common.Bridge.Revit;
    using REX.Bridges.Common.Bridge.Roadway;
    using REX.Bridges.Common.Extension.Civil3D;
    using REX.Bridges.Common.Geometry;
    using REX.Bridges.Common.Geometry.Civil3D;
    using REX.Bridges.Common.Resources;
    using REX.Bridges.Common.Utilities;
    using Strings = REX.Bridges.Common.Resources.Strings;

    /// <summary>
    /// Serializable, so the constructor taking SerializationInfo is the load path; beyond what the
    /// base constructor reads, only the index is restored there.
    /// </summary>
    [Serializable]
    public class BBearingPedestal2 : BOnSupportElement, Interfaces.IBCreatableElement
    {
        /// <summary>
        /// The index passed at construction or read back on load. It is exposed as Index and
        /// appears in Name.
        /// </summary>
        private int m_idx;

        /// <summary>
        /// Backing field for Depth1ParameterCore; it stays null until that property is first read
        /// and creates it.
        /// </summary>
        private BParameter<IBLength> m_depth1ParameterCore;

        private BParameter<IBLength> m_depth2ParameterCore;

        private BParameter<IBLength> m_width1ParameterCore;

        private BParameter<IBLength> m_width2ParameterCore;

        /// <summary>
        /// Backing field for the combined width, whose value-changed handler writes half of it into
        /// each of Width1 and Width2.
        /// </summary>
        private BParameter<IBLength> m_widthParameterCore;

        /// <summary>
        /// Backing fields for the four heights; these cores are hidden from view and get no default
        /// value in the constructor.
        /// </summary>
        private BParameter<IBLength> m_height1ParameterCore;

        private BParameter<IBLength> m_height2ParameterCore;

        private BParameter<IBLength> m_height3ParameterCore;

        private BParameter<IBLength> m_height4ParameterCore;

        /// <summary>
        /// Only the widths and depths get defaults here. Each assignment goes through a guarded
        /// property, so it reaches the core parameter only when Parameters already contains that
        /// core; otherwise it is written to the shared Empty parameter.
        /// </summary>
        public BBearingPedestal2(BBridge b, BSupport support, int index)
            : base(b, support)
        {
            // The index is stored before the defaults are set, so it is already in place when the
            // parameter setters run.
            m_idx = index;
            Width1 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalWidth1;
            Width2 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalWidth2;
            Depth1 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalDepth1;
            Depth2 = BDefaultValue.Bridge.BBearingPedestal.DefaultBearingPedestalDepth2;
        }

        /// <summary>
        /// Deserialization path. The defaults are not reapplied; m_idx is read back from the saved
        /// index.
        /// </summary>
        public BBearingPedestal2(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // GetInt32 throws a SerializationException when the "Index" entry is missing, so the
            // saved data must use exactly this key.
            m_idx = info.GetInt32("Index");
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Runs after the base initialization has finished and passes the bearing pedestal
            // category to Update.
            Update(BElementCategory.BElement.Type.BearingPedestal);
        }

        #region IBElement

        /// <summary>
        /// Comes from m_idx, which is set by whichever constructor built the object.
        /// </summary>
        public override int Index => m_idx;

        public override string Name
        {
            get
            {
                // Uses a fixed marker when no support is attached, so Name can still be built for
                // a pedestal without a support.
                string strSup = Support != null ? Support.Name : "[NO SUPPORT]";
                string strIn = Resources.Strings.Bridge.BelementTypeName_In;

                // The pieces are joined with single spaces: the pedestal name, the index, the word
                // for "in", and the support name. For example, index 2 on a support named "P1"
                // gives "<pedestal> 2 <in> P1".
                return string.Concat(Resources.Strings.Bridge.ElementName_BBearingPedestal, " ", Index, " ", strIn, " ", strSup);
            }
        }

        #endregion IBElement


        #region Parameters

        /// <summary>
        /// H1 through H4 are plain pass-throughs to the hidden height parameters, and the Civil3D
        /// solid reads these values by key.
        /// </summary>
        public double H1
        {
            get { return Height1Parameter.Value; }
            set { Height1Parameter.Value = value; }
        }

        public double H2
        {
            get { return Height2Parameter.Value; }
            set { Height2Parameter.Value = value; }
        }

        public double H3
        {
            get { return Height3Parameter.Value; }
            set { Height3Parameter.Value = value; }
        }

        public double H4
        {
            get { return Height4Parameter.Value; }
            set { Height4Parameter.Value = value; }
        }

        /// <summary>
        /// Width1 and Width2 can be set directly. A change to the combined width parameter
        /// overwrites both of them with half of its value.
        /// </summary>
        public double Width1
        {
            get { return Width1Parameter.Value; }
            set { Width1Parameter.Value = value; }
        }

        public double Width2
        {
            get { return Width2Parameter.Value; }
            set { Width2Parameter.Value = value; }
        }

        public double Depth1
        {
            get { return Depth1Parameter.Value; }
            set { Depth1Parameter.Value = value; }
        }

        public double Depth2
        {
            get { return Depth2Parameter.Value; }
            set { Depth2Parameter.Value = value; }
        }

        #region Core Parameters
        /// <summary>
        /// Created on first access and then reused. The key string "Bearings_BearingPedestalDepth1"
        /// is also the name Civil3D Create looks up through GetCreateInterfaceValue, so the two
        /// must stay identical.
        /// </summary>
        private BParameter<IBLength> Depth1ParameterCore
        {
            get
            {
                if (m_depth1ParameterCore == null)
                {
                    m_depth1ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalDepth1",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalDepth1,
                                                                     "Dimensions");
                    m_depth1ParameterCore.RefreshFromContext = false;
                    m_depth1ParameterCore.RevitXml = true;
                }

                return m_depth1ParameterCore;
            }
        }
        #endregion

        /// <summary>
        /// Returns the core only when Parameters contains it and otherwise returns the shared Empty
        /// parameter, so Depth1 reads and writes never touch a core that is absent from the
        /// collection.
        /// </summary>
        private BParameter<IBLength> Depth1Parameter
        {
            get { return Parameters.Contains(Depth1ParameterCore) ? Depth1ParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters
        private BParameter<IBLength> Depth2ParameterCore
        {
            get
            {
                if (m_depth2ParameterCore == null)
                {
                    m_depth2ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalDepth2",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalDepth2,
                                                                     "Dimensions");
                    m_depth2ParameterCore.RefreshFromContext = false;
                    m_depth2ParameterCore.RevitXml = true;
                    // The handler is attached only inside the null check, so it is subscribed once
                    // for the life of the core.
                    m_depth2ParameterCore.ValueChanged += m_depth2ParameterCore_ValueChanged;
                }
                return m_depth2ParameterCore;
            }
        }

        private void m_depth2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private BParameter<IBLength> Depth2Parameter
        {
            get { return Parameters.Contains(Depth2ParameterCore) ? Depth2ParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters
        private BParameter<IBLength> Width1ParameterCore
        {
            get
            {
                if (m_width1ParameterCore == null)
                {
                    m_width1ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalWidth1",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalWidth1,
                                                                     "Dimensions");
                    m_width1ParameterCore.RefreshFromContext = false;
                    // Every core except the combined width gets RefreshFromContext set to false
                    // and RevitXml set to true. Width1 and Width2 also attach a change handler.
                    m_width1ParameterCore.ValueChanged += m_width1ParameterCore_ValueChanged;
                    m_width1ParameterCore.RevitXml = true;
                }

                return m_width1ParameterCore;
            }
        }

        private void m_width1ParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private BParameter<IBLength> Width1Parameter
        {
            get { return Parameters.Contains(Width1ParameterCore) ? Width1ParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters
        private BParameter<IBLength> Width2ParameterCore
        {
            get
            {
                if (m_width2ParameterCore == null)
                {
                    m_width2ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalWidth2",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalWidth2,
                                                                     "Dimensions");
                    m_width2ParameterCore.RefreshFromContext = false;
                    m_width2ParameterCore.ValueChanged += m_width2ParameterCore_ValueChanged;
                    m_width2ParameterCore.RevitXml = true;
                }

                return m_width2ParameterCore;
            }
        }

        private void m_width2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private BParameter<IBLength> Width2Parameter
        {
            get { return Parameters.Contains(Width2ParameterCore) ? Width2ParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters

        private BParameter<IBLength> WidthParameterCore
        {
            get
            {
                if (m_widthParameterCore == null)
                {
                    // Unlike the other cores, this one is left with its default flags. Its key is
                    // not among the values the Civil3D solid reads, so it shapes the solid only
                    // through Width1 and Width2.
                    m_widthParameterCore = new BParameter<IBLength>(this,
                                                                    "Bearings_BearingPedestalWidth",
                                                                    Resources.Strings.BParameterSymbol.BearingPedestalWidth,
                                                                    "Dimensions");
                    // Attaching this handler is what links the combined width to the two widths.
                    // Without it, a change to the combined width would leave Width1 and Width2
                    // unchanged.
                    m_widthParameterCore.ValueChanged += m_widthParameterCore_ValueChanged;
                }

                return m_widthParameterCore;
            }
        }

        private void m_widthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // Width1 must be assigned first, because Width2 copies it. For example, a combined
            // width of 800 makes Width1 400, and then Width2 reads Width1 and also becomes 400.
            Width1 = m_widthParameterCore.Value / 2;
            Width2 = Width1;
        }
        #endregion

        private BParameter<IBLength> WidthParameter
        {
            get { return Parameters.Contains(WidthParameterCore) ? WidthParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters

        private BParameter<IBLength> Height1ParameterCore
        {
            get
            {
                if (m_height1ParameterCore == null)
                {
                    m_height1ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalHeight1",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalHeight1,
                                                                     "Dimensions");
                    m_height1ParameterCore.RefreshFromContext = false;
                    // The height cores are hidden, but OnGetParameters still yields them and
                    // Civil3D Create still reads their values.
                    m_height1ParameterCore.Visible = false;
                    m_height1ParameterCore.RevitXml = true;
                }

                return m_height1ParameterCore;
            }
        }

        #endregion

        private BParameter<IBLength> Height1Parameter
        {
            get { return Parameters.Contains(Height1ParameterCore) ? Height1ParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters

        private BParameter<IBLength> Height2ParameterCore
        {
            get
            {
                if (m_height2ParameterCore == null)
                {
                    m_height2ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalHeight2",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalHeight2,
                                                                     "Dimensions");
                    m_height2ParameterCore.RefreshFromContext = false;
                    m_height2ParameterCore.Visible = false;
                    m_height2ParameterCore.RevitXml = true;
                }

                return m_height2ParameterCore;
            }
        }

        #endregion

        private BParameter<IBLength> Height2Parameter
        {
            get { return Parameters.Contains(Height2ParameterCore) ? Height2ParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters

        private BParameter<IBLength> Height3ParameterCore
        {
            get
            {
                if (m_height3ParameterCore == null)
                {
                    m_height3ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalHeight3",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalHeight3,
                                                                     "Dimensions");
                    m_height3ParameterCore.RefreshFromContext = false;
                    m_height3ParameterCore.Visible = false;
                    m_height3ParameterCore.RevitXml = true;
                }

                return m_height3ParameterCore;
            }
        }

        #endregion

        private BParameter<IBLength> Height3Parameter
        {
            get { return Parameters.Contains(Height3ParameterCore) ? Height3ParameterCore : BParameter<IBLength>.Empty; }
        }

        #region Core Parameters

        private BParameter<IBLength> Height4ParameterCore
        {
            get
            {
                if (m_height4ParameterCore == null)
                {
                    m_height4ParameterCore = new BParameter<IBLength>(this,
                                                                     "Bearings_BearingPedestalHeight4",
                                                                     Resources.Strings.BParameterSymbol.BearingPedestalHeight4,
                                                                     "Dimensions");
                    m_height4ParameterCore.RefreshFromContext = false;
                    m_height4ParameterCore.Visible = false;
                    m_height4ParameterCore.RevitXml = true;
                }

                return m_height4ParameterCore;
            }
        }

        #endregion

        private BParameter<IBLength> Height4Parameter
        {
            get { return Parameters.Contains(Height4ParameterCore) ? Height4ParameterCore : BParameter<IBLength>.Empty; }
        }

        /// <summary>
        /// Yields the base parameters first and then the nine cores in a fixed order. Reading each
        /// core property here also creates it if it does not exist yet.
        /// </summary>
        protected override IEnumerable<IBParameter> OnGetParameters()
        {
            foreach (IBParameter p in base.OnGetParameters())
            {
                yield return p;
            }

            yield return Depth1ParameterCore;
            yield return Depth2ParameterCore;
            yield return Height1ParameterCore;
            yield return Height2ParameterCore;
            yield return Height3ParameterCore;
            yield return Height4ParameterCore;
            yield return Width1ParameterCore;
            yield return Width2ParameterCore;
            yield return WidthParameterCore;
        }

        #endregion Parameters

        #region IBElement

        /// <summary>
        /// Supplies the Revit representation, which is tied back to this pedestal through its
        /// constructor.
        /// </summary>
        protected override IBElementRevit NewRevit()
        {
            return new BBearingPedestalRevit(this);
        }

        /// <summary>
        /// Supplies the Civil3D representation, whose Create builds the solid from this pedestal's
        /// values.
        /// </summary>
        protected override IBElementCivil3D NewCivil3D()
        {
            return new BBearingPedestalCivil3D(this);
        }

        #endregion IBElement

        #region Revit

        protected class BBearingPedestalRevit : BElementRevit<BBearingPedestal2>
        {
            /// <summary>
            /// Always starts from the straight bearing pedestal default path, since nothing in this
            /// class assigns it again.
            /// </summary>
            private BDefaultPathRevit _familyFilesDirectory = BDefaultPathsRevit.BearingPedestal.Straight;

            public BBearingPedestalRevit(BBearingPedestal2 BearingPedestal)
                : base(BearingPedestal)
            {
            }

            protected override void UpdateDefaultFamilyPaths()
            {
                // Uses the single stored path for the family path slot that this override sets.
                DefaultBothCore = _familyFilesDirectory;
            }
        }

        #endregion

        #region Civil3D

        protected class BBearingPedestalCivil3D : BElementCivil3D<BBearingPedestal2>
        {
            public BBearingPedestalCivil3D(BBearingPedestal2 BearingPedestal2)
                : base(BearingPedestal2)
            {
            }

            /// <summary>
            /// Passes the eight values to the factory in the order width1, width2, depth1, depth2,
            /// then heights 1 to 4, each fetched by the same key its core parameter was created
            /// with. The element's location is converted to a Vector3d and its azimuth is passed as
            /// the rotation.
            /// </summary>
            public override bool Create()
            {
                BFactoryCivil3D factory = Extension.ExtensionCivil.Factory;

                Solid3d shape = factory.CreateBearingPedestalBasic(Element.GetCreateInterfaceValue("Bearings_BearingPedestalWidth1"),
                                                                     Element.GetCreateInterfaceValue("Bearings_BearingPedestalWidth2"),
                                                                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalDepth1"),
                                                                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalDepth2"),
                                                                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight1"),
                                                                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight2"),
                                                                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight3"),
                                                                    Element.GetCreateInterfaceValue("Bearings_BearingPedestalHeight4"),
                                                                    ExtensionCivil.AsVector3d(Element.Location),
                                                                    Element.Azimuth);
                // When the factory returns no solid, nothing is coloured or added, yet Create
                // still reports true.
                if (shape != null)
                {
                    // The pedestal colour default is converted to the Civil form before the solid
                    // is added, so the solid carries that colour when it is stored.
                    shape.Color = BDefaultValue.Extension.Civil3D.Colors.BearingPedestal.AsCivil();
                    factory.CivilBridgeEntity.Add(shape);
                }

                return true;
            }

            /// <summary>
            /// Adds no pedestal-specific behaviour and returns whatever the base Update returns.
            /// </summary>
            public override bool Update()
            {
                return base.Update();
            }
        }

        #endregion Civil3D
    }
}
