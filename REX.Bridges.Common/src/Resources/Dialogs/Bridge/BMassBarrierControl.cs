using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    /// <summary>
    /// User control (control) to display and edit attributes of a mass barrier
    /// </summary>
    /// <seealso cref="REX.Bridges.Common.Resources.Dialogs.Bridge.BElementControl{T}" />
    public class BMassBarrierControl : BElementControl<BMassBarrier>
    {

    }

}
