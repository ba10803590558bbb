using System;
using System.Runtime.CompilerServices;

namespace REX.Common
{
  /// <summary>
  /// Set file version and other file level attributes.
  /// </summary>
  class REXFileProperties
  {
    /// <summary>
    /// The Major version.
    /// </summary>
    public const String Major = "2017";

    /// <summary>
    /// The Minor version.
    /// </summary>
    public const String Minor = "0";

    /// <summary>
    /// The Build, or Patch, number.
    /// </summary>
    public const String Patch = "0";

    /// <summary>
    /// The Build, or Compilation, number.
    /// </summary>
    public const String Compilation = "3866";

    /// <summary>
    /// Product Version.
    /// </summary>
    public const String Version = Major + "." + Minor + "." + Patch + "." + Compilation;

    /// <summary>
    /// Product Company.
    /// </summary>
    public const String Company = "Fabrikam Corp.";

    /// <summary>
    /// Product Copyright.
    /// </summary>
    public const String Copyright = "© 2016 Fabrikam Corp. All rights reserved.";

    /// <summary>
    /// Product Trademark.
    /// </summary>
    public const String Trademark = "Fabrikam Corp.";
  }
}
