using Autodesk.REX.Framework;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Extension.Revit;

[assembly: BridgeClass(typeof(REX.DBridgesBoxGirder.Bridge.Bridge))]

namespace REX.DBridgesBoxGirder
{
    /// <summary>
    /// The box-girder bridge extension: a box-girder Bridge with the host objects of the product it
    /// runs in (the CAD host's solids, the BIM host's mass families, or none).
    /// </summary>
    internal class Extension : BExtension
    {
        public Extension(REXApplication application)
            : base(application)
        {
        }

        public override bool HasUserPreferences
        {
            get { return true; }
        }

        protected override BData NewData()
        {
            return new BData(this);
        }

        protected override IBDataExtension NewExtension()
        {
            switch (ProductType)
            {
                case REXInterfaceType.Revit:
                    return new BExtensionRevitBridge(this);
                case REXInterfaceType.Civil3D:
                    return new BExtensionCivil3DBridge(this);
                default:
                    return null;
            }
        }

        protected override BExtensionUnitsBridge NewUnitsBridge()
        {
            // In the CAD host the units are formatted as the drawing's settings say.
            if (ProductType == REXInterfaceType.Civil3D)
                return new BExtensionCivilUnitsBridge(this);
            return base.NewUnitsBridge();
        }

        protected override BFactory NewFactory()
        {
            switch (ProductType)
            {
                case REXInterfaceType.Revit:
                    return new BFactoryRevit(this);
                case REXInterfaceType.Civil3D:
                    return new BFactoryCivil3D(this);
                default:
                    return null;
            }
        }

        public override BBridge NewBridge(bool notifyParameterValueChanged)
        {
            return new Bridge.Bridge(this, notifyParameterValueChanged);
        }
    }
}
