/*
 * Keeps user preference sections in a dictionary keyed by string, such as CrossSectionCodesKey,
 * and can reset every stored section to its defaults in one call.
 */
using System.Collections.Generic;

namespace REX.Bridges.Common.Extension.UserPreferences
{
    public class BUserPreferences
    {
        public const string CrossSectionCodesKey = "CrossSectionCodes";

        public BUserPreferences()
        {
            _settingsDict = new Dictionary<string, BUserPreferencesSection>();
        }

        public Dictionary<string,BUserPreferencesSection> SettingsDictionary
        {
            get
            {
                return _settingsDict;
            }
        }

        private Dictionary<string, BUserPreferencesSection> _settingsDict;

        /// <summary>
        /// Restores default values for all stored user preferences sections
        /// </summary>
        public void RestoreDefaults()
        {
            // Each section's own RestoreDefaults decides what its defaults are. An empty
            // dictionary leaves nothing to do.
            foreach (var value in SettingsDictionary.Values)
            {
                value.RestoreDefaults();
            }
        }
    }
}
