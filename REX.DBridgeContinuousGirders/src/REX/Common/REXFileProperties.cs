/*
 * Constant version and ownership strings. Version repeats Major, Minor, Patch and Compilation
 * joined by dots as a separate literal, so changing one part means changing Version too.
 */
using System;

namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major = "2017";

        public const string Minor = "0";

        public const string Patch = "4";

        public const string Compilation = "3272";

        public const string Version = "2017.0.4.3272";

        public const string Company = "Northwind Engineering Ltd.";

        public const string Copyright = "© 2016 Northwind Engineering Ltd. All rights reserved.";

        public const string Trademark = "Northwind Engineering Ltd.";
    }
}
