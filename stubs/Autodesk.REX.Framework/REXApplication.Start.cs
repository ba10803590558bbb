// Stand-in for the extension framework (Autodesk.REX.Framework): an extension's application: Create, Show and Close drive its extension
// in the framework's order. There is no main window here: Show runs the extension as if its
// Run button were pressed, then closes it.
namespace Autodesk.REX.Framework
{
    public partial class REXApplication : IREXApplication
    {
        public REXContext Context;

        public virtual bool OnCreate()
        {
            return true;
        }

        public virtual REXExtension GetExtension()
        {
            return null;
        }

        public virtual string GetVersion(REXVersionType version)
        {
            return "";
        }

        public virtual string GetText(string name)
        {
            return name;
        }

        public bool Create(ref REXContext context)
        {
            Context = context;
            if (!OnCreate())
                return false;
            REXExtension extension = GetExtension();
            if (extension == null || !extension.OnInitialize())
                return false;
            extension.OnCreate();
            extension.OnCreateDialogs();
            extension.OnCreateLayout();
            extension.OnSetDialogs();
            extension.OnSetData();
            return true;
        }

        public void Show()
        {
            REXExtension extension = GetExtension();
            if (extension == null)
                return;
            if (extension.OnCanRun())
            {
                extension.OnRun();
                extension.OnShowResults();
            }
            Close();
        }

        public void Close()
        {
            REXExtension extension = GetExtension();
            if (extension != null && extension.OnCanClose(REXCanCloseType.User))
                extension.OnClose();
        }
    }
}
