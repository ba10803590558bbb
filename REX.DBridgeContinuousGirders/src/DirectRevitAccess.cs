/*
 * An external command for Revit that hooks an assembly resolver onto the current AppDomain and
 * then forwards the call to ExtensionDirectRevitAccess through a nested static Proxy. The resolver
 * first tries REXAssemblies without a year, then retries with each year in descending order until
 * an assembly resolves.
 */
using System;
using System.Reflection;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Autodesk.REX.Framework;

using REX.Common;

namespace REX.DBridgeContinuousGirders
{
  [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
  public class DirectRevitAccess : IExternalCommand
  {
    public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      AppDomain currentDomain = AppDomain.CurrentDomain;

      if (currentDomain != null)
      {
        currentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);
      }

      // The types used inside Proxy.Execute are loaded when that method is compiled, and that
      // happens only after the resolver above is attached.
      return Proxy.Execute(commandData, ref message, elements);
    }

    Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
    {
      Assembly ExecutingAssembly = Assembly.GetExecutingAssembly();

      REXConfiguration.Initialize(ExecutingAssembly);

      Assembly NewAssembly = REXAssemblies.Resolve(sender, args, ExecutingAssembly);

      if(NewAssembly == null)
      {
        // For current year Y, it tries Y+1, Y, Y-1 and so on down to 2001, stopping at the first
        // non-null result. If none resolve, null is returned and the load fails.
        for (int year = DateTime.UtcNow.Year + 1; (NewAssembly == null) && year > 2000; --year)
        {
          NewAssembly = REXAssemblies.Resolve(sender, args, year.ToString(), ExecutingAssembly);
        }
      }

      return NewAssembly;
    }

    static class Proxy
    {
      public static Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
        ExtensionDirectRevitAccess ExtensionConnect = new ExtensionDirectRevitAccess();

        return ExtensionConnect.Execute(commandData, ref message, elements);
      }
    }
  }
}
