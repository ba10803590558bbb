namespace REX.Bridges.Common.Extension.Revit
{
    /// <summary>
    /// A bridge type in the BIM host: Run places the road and the bridge's elements as mass
    /// families and instances in the document; the bridge data is stored with them.
    /// </summary>
    public class BExtensionRevitBridge : BExtensionRevit
    {
        public BExtensionRevitBridge(BExtension extension)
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
