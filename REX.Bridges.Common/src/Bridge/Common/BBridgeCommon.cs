/*
 * Lets a BBridge act as an IBBridgeProduct of product type BRIDGE. Name is read from the bridge on
 * every call rather than copied. The lifecycle members change nothing: CanRefresh, Create and
 * Update just report true, and Refresh and DeleteUnused have empty bodies.
 */
using REX.Bridges.Common.Bridge.Context;
namespace REX.Bridges.Common.Bridge.Common
{
    public class BBridgeCommon : IBBridgeProduct
    {
        private readonly BBridge bridge;
        public BBridgeCommon(BBridge bridge)
        {
            this.bridge = bridge;
        }
        public BBridge Bridge { get { return bridge; } }
        public string Name { get { return bridge.Name; } }
        public Autodesk.REX.Framework.REXInterfaceType ProductType { get { return Autodesk.REX.Framework.REXInterfaceType.BRIDGE; } }
        public bool CanRefresh()
        {
            return true;
        }
        public bool Create()
        {
            return true;
        }
        public void DeleteUnused()
        {
        }
        public void Refresh()
        {
        }
        public bool Update()
        {
            return true;
        }
    }
}
