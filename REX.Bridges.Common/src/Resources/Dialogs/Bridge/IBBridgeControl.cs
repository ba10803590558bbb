/*
 * Exposes the bridge that a dialog control works on.
 */
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public interface IBBridgeControl
    {
        BBridge Bridge { get; }        
    }
}
