using System;

namespace REX.Common
{
    class REXFileProperties
    {
        // Version information for an assembly consists of the following four values:
        //
        //      Major Version
        //      Minor Version 
        //      Patch
        //      Build
        //
        public const string Major = "2017";
        public const string Minor = "0";
        public const string Patch = "4";
        /// <summary>
        /// Fills the fourth "Build" slot named above.
        /// </summary>
        public const string Compilation = "3272";

        /// <summary>
        /// Compile-time constant, e.g. "2017.0.4.3272"; callers embed the value, so they must be
        /// rebuilt after any part changes.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Autodesk, Inc.";
        public const string Copyright = "© 2016 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk, Inc.";
    }
}
