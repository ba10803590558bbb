using System;
using System.Collections.Concurrent;
using System.Resources;

namespace CommonConverters
{
    /// <summary>
    /// Static class for conversion technical names of properties etc 
    /// into human readable display names 
    /// using resource manager
    /// </summary>
    public static class DisplayNameConverter
    {
        #region Fields

        /// <summary>
        /// Shared by every caller; changing it affects all later lookups.
        /// </summary>
        static ResourceManager _resourceManager;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets current resource manager to get display names
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
            set
            {
                if (_resourceManager != value)
                {
                    _resourceManager = value;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Conversion, which tries to obtain display name in resource manager
        /// </summary>
        /// <param name="name">Technical name to convert</param>
        /// <param name="manager">Additional resource manager, 
        /// if any specified it has a higher priority then default one</param>
        /// <returns>Conversion result name</returns>
        public static string GetManagedDisplayName(string name, ResourceManager manager = null)
        {
            // Returns null for a null name, when no manager is set, or when the key is not found.
            string output = null;
            if (name != null)
            {
                // The argument overrides the shared manager only when it is not null.
                if (manager == null)
                    manager = _resourceManager;

                if (manager != null)
                    output = manager.GetString(name);
            }
            return output;
        }

        /// <summary>
        /// Obtain display name using resource manager or by splitting name string
        /// </summary>
        /// <param name="name">Technical name to split</param>
        /// <param name="manager">Additional resource manager, 
        /// if any specified it has a higher priority then default one</param>
        /// <returns>Conversion result name</returns>
        public static string GetDisplayName(string name, ResourceManager manager = null)
        {
            // A null name stays null; an empty or whitespace lookup result falls back to splitting
            // the name.
            string output = null;
            if (name != null)
            {
                output = GetManagedDisplayName(name, manager);
                if (string.IsNullOrWhiteSpace(output))
                {
                    output = name.Replace('_', ' ');
                    // Puts a space before every capital letter. For example, "MaxValue_mm" becomes
                    // "Max Value mm" after the trim and collapse below. Runs of capitals split per
                    // letter, so "ID" becomes "I D".
                    for (char c = 'A'; c <= 'Z'; c++)
                        output = output.Replace(c.ToString(), " " + c.ToString());
                    output = output.Trim();
                    // Collapses the double spaces left where '_' was followed by a capital.
                    while (output.Contains("  "))
                        output = output.Replace("  ", " ");
                }
            }
            return output;
        }

        #endregion
    }
}
