using System;
using System.Reflection;
using Autodesk.REX.Framework;

namespace REX.Common
{
  /// <summary>
  /// Makes the framework's shared assemblies loadable for an assembly started outside the framework.
  /// </summary>
  public static class REXSharedAssemblies
  {
    private static bool initialized;

    /// <summary>
    /// Hooks the resolver once per process; later calls do nothing.
    /// </summary>
    public static void Initialize()
    {
      if (initialized)
        return;
      initialized = true;
      AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs args)
      {
        return REXAssemblies.Resolve(sender, args, REXVersionControl.ENG_DedicatedVersionName, typeof(REXSharedAssemblies).Assembly);
      };
    }
  }
}
