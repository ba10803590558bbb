// Stand-in for the extension framework (Autodesk.REX.Framework): the base of an extension; the lifecycle hooks REXApplication calls.
namespace Autodesk.REX.Framework
{
    public partial class REXExtension
    {
        public REXExtension(REXApplication application)
        {
            ThisApplication = application;
        }

        public REXApplication ThisApplication { get; private set; }

        public virtual bool OnInitialize() { return true; }
        public virtual void OnCreate() { }
        public virtual void OnCreateDialogs() { }
        public virtual void OnCreateLayout() { }
        public virtual void OnSetDialogs() { }
        public virtual void OnSetData() { }
        public virtual bool OnCanRun() { return true; }
        public virtual void OnRun() { }
        public virtual void OnShowResults() { }
        public virtual bool OnCanClose(REXCanCloseType type) { return true; }
        public virtual void OnClose() { }
    }
}
