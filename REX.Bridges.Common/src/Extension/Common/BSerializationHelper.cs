using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace REX.Bridges.Common.Extension.Common
{
    /// <summary>
    /// Helper class for deserialization/serialization
    /// </summary>
    public static class BSerializationHelper
    {
        /// <summary>
        /// Gets an object from the specified file. 
        /// A file should be created using SaveObjectToFile method
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static object LoadObjectFromFile(string filePath)
        {
            object loadedObject = null;
            using (FileStream fs = File.OpenRead(filePath))
            {
                BinaryFormatter bf = new BinaryFormatter { Binder = new BAllowedTypesBinder() };
                loadedObject = bf.Deserialize(fs);
            }
            return loadedObject;
        }
        
        /// <summary>
        /// Saves object to file (using serialization).
        /// </summary>
        /// <param name="obj">The object to save</param>
        /// <param name="filepath">Path to the destination file</param>
        public static void SaveObjectToFile(object obj, string filepath)
        {
            using(FileStream fs = File.Open(filepath, FileMode.OpenOrCreate))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, obj);
                fs.Flush();
            }
        }
    }
}
