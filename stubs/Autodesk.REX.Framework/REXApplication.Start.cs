// Stand-in for the extension framework (Autodesk.REX.Framework): an extension's application: Create, Show and Close drive its extension
// in the framework's order. Show opens the main window (REXApplication.Life.cs), whose OK runs the
// extension, then closes it. Errors of a failed OnInitialize or of OnCreate show
// the errors dialog instead, and the main window does not open.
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
            if (extension == null)
                return false;
            AttachContext(extension, context);
            if (!extension.OnInitialize())
            {
                if (extension.System.Errors.Is)
                    extension.System.Errors.Show(true, REXLibrary.GetMainWindowForParent(context));
                return false;
            }
            extension.OnCreate();
            if (extension.System.Errors.Is)
            {
                extension.System.Errors.Show(true, REXLibrary.GetMainWindowForParent(context));
                return false;
            }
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
            ShowMainWindow(extension);
            if (!Ran && Context != null)
                Context.Extension.Result = REXResultType.Cancel;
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
