/*
 * Holds the plugin's version parts and legal text as compile-time constants.
 */
namespace REX.Common
{
    /// <summary>
    /// Version of the Plugin.
    /// </summary>
    class REXFileProperties
    {
        public const string Major = "2017";
        public const string Minor = "0";
        public const string Patch = "4";
        public const string Compilation = "3272";
        /// <summary>
        /// Repeats Major, Minor, Patch and Compilation joined by dots, so all must change together.
        /// </summary>
        public const string Version = "2017.0.4.3272";
        public const string Company = "Example Corp.";
        public const string Copyright = "© 2016 Example Corp. All rights reserved.";
        public const string Trademark = "Example Corp.";
    }
}
