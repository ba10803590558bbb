using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Revit;

namespace REX.DBridgesBeamsGirder.Main.Revit
{
    /// <summary>
    /// The bridge in the BIM host: Run places the road and the bridge's elements as mass families
    /// and instances in the document; the bridge data is stored with them.
    /// </summary>
    internal class ExtensionRevit : BExtensionRevit
    {
        public ExtensionRevit(BExtension extension)
            : base(extension)
        {
        }

        public override void OnRun()
        {
            base.OnRun();
            Factory.Create(Extension.Road);
            Factory.Create(Extension.Bridge);
        }
    }
}
