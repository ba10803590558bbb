using System;

namespace REX.Common
{
    /// <summary>
    /// Build constants for the product; Version is concatenated at compile time from the four
    /// parts, so changing any part changes Version.
    /// </summary>
    internal class REXFileProperties
    {

        /// <summary>
        /// Product Major Version
        /// </summary>       
        public const string Major = "2017";

        /// <summary>
        /// Product Minor Version
        /// </summary>  
        public const string Minor = "0";

        /// <summary>
        /// Product Patch Version
        /// </summary>     
        public const string Patch = "4";

        /// <summary>
        /// Product Compilation Version
        /// </summary>     
        public const string Compilation = "3272";

        /// <summary>
        /// Product Version
        /// </summary>      
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;


        /// <summary>
        /// Product Company
        /// </summary>      
        public const string Company = "Autodesk, Inc.";

        /// <summary>
        /// Product Copyright
        /// </summary>
        public const string Copyright = "© 2016 Autodesk, Inc. All rights reserved.";

        /// <summary>
        /// Product Trademark
        /// </summary> 
        public const string Trademark = "Autodesk, Inc.";
    }
}
