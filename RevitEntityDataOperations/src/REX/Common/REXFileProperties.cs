/*
 * Holds the product's version and ownership text as compile-time constants, with the full version
 * string equal to the four component parts joined by dots.
 */
namespace REX.Common
{
  internal class REXFileProperties
  {
    public const string Major = @"2017";
    public const string Minor = @"0";
    public const string Patch = @"4";
    public const string Compilation = @"3272";
    public const string Version = @"2017.0.4.3272";
    public const string Company = @"Contoso Ltd.";
    public const string Copyright = @"© 2016 Contoso Ltd. All rights reserved.";
    public const string Trademark = @"Contoso Ltd.";
  }
}
