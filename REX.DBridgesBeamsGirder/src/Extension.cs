using Autodesk.REX.Framework;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Extension.Revit;
using REX.DBridgesBeamsGirder.Bridge;
using REX.Bridges.Common.Resources.Dialogs;
using REX.DBridgesBeamsGirder.Resources.Dialogs;

[assembly: BridgeClass(typeof(Bridge2))]

namespace REX.DBridgesBeamsGirder
{
    /// <summary>
    /// The beams-and-girders bridge extension: a Bridge2 with the host objects of the product it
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
            return new Data(this);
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

        protected override BExtensionControlsBridge NewControlsBridge()
        {
            return new ControlsBridge(this);
        }

        public override BBridge NewBridge(bool notifyParameterValueChanged)
        {
            return new Bridge2(this, notifyParameterValueChanged);
        }
    }

    /// <summary>
    /// The extension's data: saved through DataSerializable.
    /// </summary>
    internal class Data : BData
    {
        public Data(BExtension extension)
            : base(extension)
        {
        }

        protected override BDataSerializable NewDataSerializable()
        {
            return new DataSerializable(this);
        }
    }

    /// <summary>
    /// The extension's controls: the bridge layout page is this bridge type's own.
    /// </summary>
    internal class ControlsBridge : BExtensionControlsBridge
    {
        public ControlsBridge(BExtension extension)
            : base(extension)
        {
        }

        protected override IBExtensionControl NewBridgeLayoutControl()
        {
            return new BridgeLayoutControl(Extension);
        }
    }
}
