/*
 * Lets the base class initialize the application, then attaches a FoundationApplication as the
 * application object the rest of the extension runs on.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

using Autodesk.REX.Framework;

using REX.Common;

namespace REX.DBridgeContinuousGirders
{
  public class Application : REX_DBridgeFoundationApplication
  {
    protected override void OnCreateApplication()
    {
      base.OnCreateApplication();

      ApplicationRef = new FoundationApplication();
    }
  }
}
