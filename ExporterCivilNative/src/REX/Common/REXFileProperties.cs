namespace REX.Common
{
    /// <summary>
    /// Constants are copied into referencing assemblies at compile time, so callers must be rebuilt
    /// to pick up a change. Version is assembled from the four parts, giving "2017.0.4.3272".
    /// </summary>
    internal class REXFileProperties
    {
        /// <summary>    
        /// The Major property.
        /// </summary>    
        public const string Major = "2017";
        /// <summary>    
        /// The Minor property.
        /// </summary>    
        public const string Minor = "0";
        /// <summary>    
        /// The Patch property.
        /// </summary>    
        public const string Patch = "4";
        /// <summary>    
        /// The Compilation property.
        /// </summary>    
        public const string Compilation = "3272";
        
        /// <summary>    
        /// The Version property.
        /// </summary>    
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        /// <summary>    
        /// The Company property.
        /// </summary>    
        public const string Company = "Example Software, Inc.";
        /// <summary>    
        /// The Copyright property.
        /// </summary>    
        public const string Copyright = "© 2016 Example Software, Inc. All rights reserved.";
        /// <summary>    
        /// The Trademark property.
        /// </summary>    
        public const string Trademark = "Example Software, Inc.";
    }
}
