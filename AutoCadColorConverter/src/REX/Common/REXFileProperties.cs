/*
 * Holds compile-time constants for file version and company metadata, excluded from coverage
 * measurement; Version joins the four number parts with dots in the order major, minor, patch,
 * compilation.
 */
using System.Diagnostics.CodeAnalysis;

namespace REX.Common
{
    [ExcludeFromCodeCoverage]
    internal class REXFileProperties
    {
        public const string Major = "2017";
        public const string Minor = "0";
        public const string Patch = "4";
        public const string Compilation = "3272";
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Example Software Ltd.";
        public const string Copyright = "© 2016 Example Software Ltd. All rights reserved.";
        public const string Trademark = "Example Software Ltd.";
    }
}
