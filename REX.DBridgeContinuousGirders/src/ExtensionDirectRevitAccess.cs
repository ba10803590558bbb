/*
 * Runs the extension inside Revit. It creates the Application, builds an interactive Revit-mode
 * context, fills that context from the command data, and loads the engine. The application is
 * shown only if both the engine load and Create succeed, and the extension's final result is then
 * mapped to a Revit result.
 */
using System;
using System.IO;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Autodesk.REX.Framework;

using REX.Common;

namespace REX.DBridgeContinuousGirders
{
  [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
  public class ExtensionDirectRevitAccess : REXDirectRevitAccess, IExternalCommand
  {
    private Application AppRef;

    public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      try
      {
        AppRef = new Application();

        REXContext Ctx = new REXContext();

        Ctx.Control.Mode = REXMode.Revit;
        Ctx.Control.ControlMode = REXControlMode.Interactive;

        PresetContext(ref commandData, ref message, ref elements, ref Ctx);

        REXEnvironment REXEnv = new REXEnvironment(REXConst.ENG_DedicatedVersionName);

        if (REXEnv.LoadEngine(ref Ctx))
        {
          if(AppRef.Create(ref Ctx))
          {
            AppRef.Show();
          }
        }

        // Success and Cancel both map to Succeeded, Failure maps to Failed, and any other value
        // maps to Cancelled.
        if (Ctx.Extension.Result == REXResultType.Success || Ctx.Extension.Result == REXResultType.Cancel)
        {
          return Autodesk.Revit.UI.Result.Succeeded;
        }
        else if (Ctx.Extension.Result == REXResultType.Failure)
        {
          return Autodesk.Revit.UI.Result.Failed;
        }

        return Autodesk.Revit.UI.Result.Cancelled;
      }
      catch(Exception Exc)
      {
        // The exception text is passed back through the message argument, and the command returns
        // Cancelled, not Failed.
        message = Exc.Message;
      }

      return Autodesk.Revit.UI.Result.Cancelled;
    }
  }
}
