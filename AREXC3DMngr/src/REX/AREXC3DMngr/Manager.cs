/*
 * Runs the REX manager as an IREXManager entry point. Each Run builds a REX service context for
 * Civil 3D, hands it to REX.Manager.Manager and returns that result. Any exception is logged and
 * turned into eFAILURE.
 */
namespace REX.AREXC3DMngr
{
  using System;
  using Autodesk.REX.Framework;
  using REX.Common;
  using REX.Manager;
  /// <summary>
  /// Менеджер запуска модулей через контекст сервиса REX
  /// </summary>
  public class Manager : Autodesk.REX.Framework.IREXManager
  {
    private REXCivil3DContext ProductContext;
   
    public Manager()
        {
            // Shared assemblies are initialized at construction, before Run creates any context.
            REXSharedAssemblies.Initialize();
    }

    public REXResultType Run()
    {
      try
      {
        // A new REXCivil3DContext on each call, so every Run builds its context afresh.
        ProductContext = new REXCivil3DContext();
        REXContext contextRef = ProductContext.Get(REXVersionControl.ENG_DedicatedVersionName, REXVersionControl.ENG_DedicatedVersionName);

        REX.Manager.Manager manager = new REX.Manager.Manager();
        manager.ManagerEvent += new Autodesk.REX.Framework.REXManagerHandler(manager_ManagerEvent);

        REXResultType result = manager.Run(contextRef);
                
                if (result == REXResultType.eFAILURE)
        {
          string msg;
          contextRef.Product.Data.TryGetValue("Message", out msg); 
        }

        return result;
      }
      catch (Exception ex)
      {
        REXLogger.Log(REXLogger.Level.ERROR, "Manager exception catched: " + ex.Message, REXLogger.LogCategory.CRITICAL);
        return Autodesk.REX.Framework.REXResultType.eFAILURE;
      }
    }

    private void manager_ManagerEvent(object sender, ref REXManagerEventArgs e)
    {
    }
  }
}
