// Stand-in for the extension framework (Autodesk.REX.Framework): the members of an extension whose UI is a WPF
// window (its window and control, the product it runs for, the framework's command and event entries).
namespace Autodesk.REX.Framework
{
    public partial class REXExtension
    {
        /// <summary>The host product this extension runs for (from the context).</summary>
        public REXInterfaceType ThisProduct
        {
            get { return Context.Product.Type; }
        }

        public virtual REXExtensionWindow GetWindow() { return null; }

        /// <summary>The window that owns the extension's dialogs: its main window.</summary>
        public virtual REXExtensionWindow GetWindowForParent() { return GetWindow(); }

        public virtual object GetAPI() { return null; }

        public virtual bool Create() { return true; }

        public virtual void Setup() { }

        public virtual object Command(ref REXCommand CommandStruct) { return OnCommand(ref CommandStruct); }

        public virtual object Event(ref REXEvent EventStruct) { return OnEvent(ref EventStruct); }
    }
}
