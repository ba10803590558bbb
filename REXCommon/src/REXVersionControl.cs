using System;
using Autodesk.REX.Framework;

namespace REX.Common
{
  /// <summary>
  /// Version names the extensions are built for.
  /// </summary>
  public static class REXVersionControl
  {
    /// <summary>
    /// The framework version the extensions run on: the framework's own dedicated version.
    /// </summary>
    public const String ENG_DedicatedVersionName = REXConst.ENG_DedicatedVersionName;
  }
}
