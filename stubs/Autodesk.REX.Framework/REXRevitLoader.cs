// Stand-in for the extension framework (Autodesk.REX.Framework): the framework's command in the BIM host: starts the
// installed module named by the journal entry "Module" on the active document, as ExtensionRun does in the CAD host.
// The journal entry "RunContext" (New or File: a new bridge on the default road) is the run's context; without it
// the run has none, as ExtensionRun's.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Autodesk.REX.Framework
{
    public partial class REXRevitLoader : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            string name;
            commandData.JournalData.TryGetValue("Module", out name);
            REXApplicationInstance application = REXAccessibility.LoadStandardExtension(name ?? "");
            if (application == null)
            {
                message = "No installed module " + name;
                return Result.Failed;
            }
            REXContext context = new REXContext();
            context.Product.Type = REXInterfaceType.Revit;
            context.Product.Objects["UIApplication"] = commandData.Application;
            context.Control.ControlMode = REXControlMode.DEFAULT;
            context.Control.Mode = REXMode.DOCUMENT;
            REXApplication extension = application.Extension as REXApplication;
            string runContext;
            if (extension != null && commandData.JournalData.TryGetValue("RunContext", out runContext))
                extension.GetExtension().ExtensionContext.Control.RunContext = runContext;
            bool ran = false;
            if (application.Extension.Create(ref context))
            {
                application.Extension.Show();
                ran = extension != null && extension.Ran;
            }
            application.FreeExtension();
            return ran ? Result.Succeeded : Result.Cancelled;
        }
    }
}
