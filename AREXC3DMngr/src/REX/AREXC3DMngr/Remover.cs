/*
 * Hands the REX remover a context built for Civil 3D and a module list, then returns the remover's
 * result. Exceptions are not caught here and reach the caller.
 */
namespace REX.AREXC3DMngr
{
  using System.Collections.Generic;
  using Autodesk.REX.Framework;
  using REX.Common;
  using REX.Manager;

  /// <summary>
  /// Удаление модулей через контекст сервиса REX
  /// </summary>
  public class Remover : Autodesk.REX.Framework.IREXManager
  {
    private REXCivil3DContext ProductContext;
    
        public Remover()
    {
      // Shared assemblies are set up at construction, before Run builds the context.
      REXSharedAssemblies.Initialize();
    }

    public string GetExtensionName(REXExtensionNameContext nameContext) { return ""; }

    public REXResultType Run()
    {
      ProductContext = new REXCivil3DContext();
      REXContext contextRef = ProductContext.Get(REXVersionControl.ENG_DedicatedVersionName, REXVersionControl.ENG_DedicatedVersionName);

      string[] moduleNames = null;
      
      // One empty module name is passed on.
      moduleNames = new string[] { "" };
      REX.Manager.Remover remover = new REX.Manager.Remover();
      if (moduleNames != null) { remover.Modules = new List<string>(moduleNames); }
      
      return remover.Run(contextRef);
    }
  }
}
