using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace REX.Bridges.Common.Extension.UserPreferences
{
    public static class BUserPreferencesHelper
    {
        /// <summary>
        /// Get user preferences from the specified file. 
        /// A file should be created using SaveUserPreferencesToFile method
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static BUserPreferencesSection LoadUserPreferencesFromFile(string filePath)
        {
            BUserPreferencesSection loadedPrefs = null;
            using (FileStream fs = File.OpenRead(filePath))
            {
                BinaryFormatter bf = new BinaryFormatter { Binder = new BAllowedTypesBinder() };
                loadedPrefs = bf.Deserialize(fs) as BUserPreferencesSection;
                fs.Close();
            }
            return loadedPrefs;
        }
        
        /// <summary>
        /// Saves user preferences to file (using serialization).
        /// </summary>
        /// <param name="preferences">The user preferences</param>
        /// <param name="filepath">Path to the destination file</param>
        public static void SaveUserPreferencesToFile(BUserPreferencesSection preferences, string filepath)
        {
            //ensure that the directory exists prior the serialization
            if(!Directory.Exists(Path.GetDirectoryName(filepath)))
            {
                //creates all directories and subdirectories in the specified path unless they already exist
                Directory.CreateDirectory(Path.GetDirectoryName(filepath));
            }

            using (FileStream fs = File.Open(filepath, FileMode.OpenOrCreate))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, preferences);
                fs.Flush();
                fs.Close();
            }
        }
    }
}
