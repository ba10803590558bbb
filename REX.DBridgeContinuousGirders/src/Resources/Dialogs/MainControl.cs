using Autodesk.REX.Framework;

namespace REX.DBridgeContinuousGirders.Resources.Dialogs
{
    /// <summary>
    /// The extension's control for the framework; its dispatcher is the one the layout view
    /// model posts to.
    /// </summary>
    public class MainControl : REXExtensionControl
    {
        internal MainControl(Extension extension) : base(extension)
        {
        }
    }
}
