/*
 * Holds version and ownership strings as compile-time constants for this assembly.
 */
namespace REX.Common
{
    internal class REXFileProperties
    {
        public const string Major = "2017";
        public const string Minor = "0";
        public const string Patch = "4";
        public const string Compilation = "3272";
        /// <summary>
        /// The full version string is stored as a literal and is not built from the four parts
        /// above.
        /// </summary>
        public const string Version = "2017.0.4.3272";
        public const string Company = "Example Corp";
        public const string Copyright = "© 2016 Example Corp. All rights reserved.";
        public const string Trademark = "Example Corp";
    }
}
