/*
 * Compile-time string constants for the component's version parts, full version and ownership
 * notices.
 */
using System;

namespace REX.Common
{
    internal class REXFileProperties
    {
        public  const string Major = "2017";

        public const string Minor = "0";
              
        public const string Patch = "4";

        public const string Compilation = "3272";

        /// <summary>
        /// Repeats Major, Minor, Patch and Compilation joined by dots as a separate literal, so it
        /// must be edited together with them.
        /// </summary>
        public const string Version = "2017.0.4.3272";

        public const string Company = "Autodesk, Inc.";

        public const string Copyright = "© 2016 Autodesk, Inc. All rights reserved.";

        public const string Trademark = "Autodesk, Inc.";
    }
}
