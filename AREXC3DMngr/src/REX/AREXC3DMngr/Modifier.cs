/*
 * Hands the REX modifier a context built for Civil 3D and a module list, then returns the
 * modifier's result. Unlike Manager.Run, exceptions are not caught here and reach the caller.
 */
namespace REX.AREXC3DMngr
{
  using System.Collections.Generic;
  using Autodesk.REX.Framework;
  using REX.Common;
  using REX.Manager;
  /// <summary>
  /// Модификатор модулей через контекст сервиса REX
  /// </summary>
  public class Modifier : Autodesk.REX.Framework.IREXManager
  {
    private REXCivil3DContext ProductContext;

    public Modifier()
    {
      REXSharedAssemblies.Initialize();
    }

    /// <summary>
    /// Returns an empty name for any context.
    /// </summary>
    public string GetExtensionName(REXExtensionNameContext nameContext) { return ""; }

    public REXResultType Run()
    {
      ProductContext = new REXCivil3DContext();
      REXContext contextRef = ProductContext.Get(REXVersionControl.ENG_DedicatedVersionName, REXVersionControl.ENG_DedicatedVersionName);

      string[] moduleNames = null;
            // The list passed on holds one empty name.
            moduleNames = new string[] { "" };
            REX.Manager.Modifier modifier = new REX.Manager.Modifier();
      if (moduleNames != null)
      {
        modifier.Modules = new List<string>(moduleNames);
      }

      return modifier.Run(contextRef);
    }
    }
}
