using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Resources;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Analytical;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Bridge.Interfaces.Analytical;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Class defining a bridge bearing.
    /// </summary>
    [Serializable]
    public class BBearing2 : BOnSupportElement, IBCreatableElement
    {
        #region Variables

        /// <summary>
        /// Width of this bearing.
        /// </summary>
        BParameter<IBLength> m_widthParameterCore;

        /// <summary>
        /// Height of this bearing.
        /// </summary>
        BParameter<IBLength> m_heightParameterCore;

        /// <summary>
        /// Depth of this bearing.
        /// </summary>
        BParameter<IBLength> m_depthParameterCore;

        /// <summary>
        /// Bearings index.
        /// </summary>
        int m_bearingIndex;

        #endregion

        #region Initialization

        /// <summary>
        /// Basic constructor Creates a bridge bearing.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="s"></param>
        /// <param name="index"></param>
        public BBearing2(BBridge b, BSupport s, int index) : base(b, s)
        {
            // Index is set first because Name uses it. The defaults go through the Width, Height
            // and Depth setters, so each only reaches the real parameter when that parameter is
            // already in Parameters.
            m_bearingIndex = index;
            Height = BDefaultValue.Bridge.BBearing.DefaultBearingHeight;
            Depth = BDefaultValue.Bridge.BBearing.DefaultBearingDepth;
            Width = BDefaultValue.Bridge.BBearing.DefautlBearingWidth;
        }

        /// <summary>
        /// Constructor used to deserialize object.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public BBearing2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_bearingIndex = info.GetInt32("Index");
        }

        #endregion

        #region BElement members

        /// <summary>
        /// Method called after this element has been initialized.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
            // The bearing category is applied only after base initialization has finished.
            this.Update(BElementCategory.BElement.Type.Bearing);
        }
        #region Parameters

        #region Width parameter

        /// <summary>
        /// This bearing width.
        /// </summary>
        BParameter<IBLength> WidthParameterCore
        {
            get
            {
                if (m_widthParameterCore == null)
                {
                    // Created on first access. The name "Bearings_BearingWidth" is also the key
                    // read by GetCreateInterfaceValue in the Civil3D Create, so the two must stay
                    // the same.
                    m_widthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingWidth", BParameterSymbol.BearingWidth, "Dimensions");
                    m_widthParameterCore.RevitXml = true;
                    // The validation is built from this parameter instance and added once, when
                    // the parameter is created.
                    m_widthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_widthParameterCore));
                }
                return m_widthParameterCore;
            }
        }
        /// <summary>
        /// Gets the parameter containing the information. If the information is not in
        /// the parameters of the element it returns the empty parameter.
        /// </summary>
        BParameter<IBLength> WidthParameter
        {
            get
            {
                // When the element's parameters do not include the width parameter, reads and
                // writes go to the shared Empty parameter instead.
                if (!Parameters.Contains(WidthParameterCore)) return BParameter<IBLength>.Empty;
                return WidthParameterCore;
            }
        }
        #endregion
        #region Height parameter

        /// <summary>
        /// This bearing height.
        /// </summary>
        BParameter<IBLength> HeightParameterCore
        {
            get
            {
                if (m_heightParameterCore == null)
                {
                    // Lazily created like width. "Bearings_BearingHeight" must match the key used
                    // in the Civil3D Create.
                    m_heightParameterCore = new BParameter<IBLength>(this, "Bearings_BearingHeight", BParameterSymbol.BearingHeight, "Dimensions");
                    m_heightParameterCore.RevitXml = true;
                    m_heightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_heightParameterCore));
                }
                return m_heightParameterCore;
            }
        }
        /// <summary>
        /// Gets the parameter containing the information. If the information is not in
        /// the parameters of the element it returns the empty parameter.
        /// </summary>
        BParameter<IBLength> HeightParameter
        {
            get
            {
                if (!Parameters.Contains(HeightParameterCore)) return BParameter<IBLength>.Empty;
                return HeightParameterCore;
            }
        }
        #endregion
        #region ParameterDepth

        /// <summary>
        /// This bearing depth.
        /// </summary>
        BParameter<IBLength> DepthParameterCore
        {
            get
            {
                if (m_depthParameterCore == null)
                {
                    // Lazily created like width. "Bearings_BearingDepth" must match the key used
                    // in the Civil3D Create.
                    m_depthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDepth", BParameterSymbol.BearingDepth, "Dimensions");
                    m_depthParameterCore.RevitXml = true;
                    m_depthParameterCore.ValueChanged += m_depthParameterCore_ValueChanged;
                    m_depthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_depthParameterCore));
                }
                return m_depthParameterCore;
            }
        }

        void m_depthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Gets the parameter containing the information. If the information is not in
        /// the parameters of the element it returns the empty parameter.
        /// </summary>
        BParameter<IBLength> DepthParameter
        {
            get
            {
                if (!Parameters.Contains(DepthParameterCore)) return BParameter<IBLength>.Empty;
                return DepthParameterCore;
            }
        }

        #endregion

        #endregion

        #region Name and index

        /// <summary>
        /// Gets the name of this element.
        /// </summary>
        public override string Name
        {
            get
            {
                // A bearing without a support still gets a name, using a placeholder. Parts are
                // joined by single spaces: type name, index, the "in" word, support name; for
                // example index 2 gives "<type> 2 <in> <support>".
                string supportName = Support == null ? "[NO SUPPORT]" : Support.Name;
                string into = Strings.Bridge.BelementTypeName_In;
                return Strings.Bridge.ElementName_BBearing + " " + Index + " " +
                    into + " " + supportName;
            }
        }
        /// <summary>
        /// Gets the index of this bearing.
        /// </summary>
        public override int Index
        {
            get
            {
                // The index comes only from the constructor argument or the saved index; nothing
                // here recalculates it.
                return m_bearingIndex;
            }
        }
        #endregion
        #region Member
        /// <summary>
        /// Gets or sets the width of the bearing
        /// </summary>
        public double Width
        {
            get
            {
                return WidthParameter.Value;
            }
            set
            {
                WidthParameter.Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the height of the bearing.
        /// </summary>
        public double Height
        {
            get
            {
                return HeightParameter.Value;
            }
            set
            {
                HeightParameter.Value = value;
            }
        }
        /// <summary>
        /// Gets or sets the depth of the bearing.
        /// </summary>
        public double Depth
        {
            get
            {
                return DepthParameter.Value;
            }
            set
            {
                DepthParameter.Value = value;
            }
        }
        #endregion

        #region On methods

        /// <summary>
        /// Gets the parameters of this element.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<IBParameter> OnGetParameters()
        {
            foreach (IBParameter p in base.OnGetParameters())
                yield return p;

            // These are the Core properties, so the three parameters are always listed, in the
            // order height, width, depth, and are created on first enumeration.
            yield return HeightParameterCore;
            yield return WidthParameterCore;
            yield return DepthParameterCore;
        }

        #endregion

        #region Factory

        /// <summary>
        /// Creates the revit implementation associated with this element.
        /// </summary>
        /// <returns></returns>
        protected override IBElementRevit NewRevit()
        {
            return new BBearingRevit(this);
        }
        /// <summary>
        /// Gets the local curves that defines this element for analytical purposes.
        /// </summary>
        /// <returns></returns>
        protected override IList<BAnalyticalCurve> GetAnalyticalCurves(BCrossSection crossSection)
        {
            // Geometry is produced only for the cross section at this bearing's own station and
            // skew. Any other section returns null, not an empty list, so callers must handle
            // null.
            if (BComparer.EqualsLength(crossSection.Station, this.CrossSection.Station) &&
                BComparer.EqualsAngle(crossSection.SkewAngle, this.CrossSection.SkewAngle))
            {
                BXyz points = this.Location;
                // Vertical line from Height below Location up to Location. For example, z = 10 and
                // Height 0.5 give a line from z 9.5 to z 10.
                BCurve line = new BLine(this.Location.Subtract(new BXyz(0, 0, Height)), points);
                return new BAnalyticalCurve[] { 
                new BAnalyticalCurve(this, line, null) };
            }
            else
                return null;
        }
        /// <summary>
        /// Gets the analytical point of this bridge element on the given cross section depth.
        /// </summary>
        /// <param name="crossSection"></param>
        /// <returns></returns>
        protected override IList<BAnalyticalPoint> GetAnalyticalPoints(BCrossSection crossSection)
        {
            if (BComparer.EqualsLength(crossSection.Station, this.CrossSection.Station) &&
                BComparer.EqualsAngle(crossSection.SkewAngle, this.CrossSection.SkewAngle))
            {
                BXyz points = this.Location;
                // A single point at Location, tagged as the bottom side.
                BAnalyticalPoint p = new BAnalyticalPoint(this, points, BElementSide.Bottom, null);
                return new BAnalyticalPoint[] { p };
            }
            else
                return null;
        }
        /// <summary>
        /// Creates the Civil3D implementation associated with this element.
        /// </summary>
        /// <returns></returns>
        protected override IBElementCivil3D NewCivil3D()
        {
            return new BBearingCivil3D(this);
        }
        #endregion

        #endregion

        #region BBearingRevit

        /// <summary>
        /// Implementation of the revit side for BBearing.
        /// </summary>
        protected class BBearingRevit : BElementRevit<BBearing2>
        {
            /// <summary>
            /// Files directory.
            /// </summary>
            BDefaultPathRevit _familyFilesDirectory = BDefaultPathsRevit.Bearing;

            /// <summary>
            /// Constructor of the revit implementation for BBearing2.
            /// </summary>
            /// <param name="bearing"></param>
            public BBearingRevit(BBearing2 bearing)
                : base(bearing)
            {
            }
            /// <summary>
            /// Updates the path where the Revit families for this element are stored.
            /// </summary>
            protected override void UpdateDefaultFamilyPaths()
            {
                // Both family paths point at the bearing directory.
                DefaultBothCore = _familyFilesDirectory;

            }
        }
        #endregion
        #region BBearingCivil3D

        /// <summary>
        /// Implementation of the civil 3d side for BBearing.
        /// </summary>
        protected class BBearingCivil3D : BElementCivil3D<BBearing2>
        {
            #region Initialization

            /// <summary>
            /// Constructor for the Civil3D implementation of BBearing2.
            /// </summary>
            /// <param name="bearing2"></param>
            public BBearingCivil3D(BBearing2 bearing2) : base(bearing2)
            {
                
            }

            #endregion

            #region Public members

            /// <summary>
            /// Creates this element in Civil3D.
            /// </summary>
            /// <returns></returns>
            public override bool Create()
            {
                // The solid is sized from the three parameter values, looked up by name. It is
                // placed at Location and turned by Azimuth.
                BFactoryCivil3D factory = this.Extension.ExtensionCivil.Factory;
                Autodesk.AutoCAD.DatabaseServices.Solid3d entity = factory.CreateBearingBasic(Element.GetCreateInterfaceValue("Bearings_BearingWidth"),
                                Element.GetCreateInterfaceValue("Bearings_BearingHeight"),
                                Element.GetCreateInterfaceValue("Bearings_BearingDepth"),
                                ExtensionCivil.AsVector3d(Element.Location),
                                Element.Azimuth);

                // A null solid is neither coloured nor added, yet Create still returns true.
                if(entity != null)
                {
                    entity.Color = BExCivil3D.AsCivil(BDefaultValue.Extension.Civil3D.Colors.Bearing);
                    factory.CivilBridgeEntity.Add(entity);
                }

                return true;
            }
            /// <summary>
            /// Updates the element in Civil3D.
            /// </summary>
            /// <returns></returns>
            public override bool Update()
            {
                return base.Update();
            }
            #endregion
        }
        #endregion
    }
}
