using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using RoadDataModel.Serialization;

namespace REX.Bridges.Common.Extension.UserPreferences
{
    /// <summary>
    /// Class that represents a section of preferences.
    /// It needs to be serializable and should use the interface IProperties
    /// to implement the subclasses.
    /// </summary>
    /// 
    [Serializable()]
    public abstract class BUserPreferencesSection : ISerializable, INotifyPropertyChanged
    {
        //The section is composed by two main folders : a common to all roads and REX
        //And then specific folders

        /// <summary>
        /// Bridges main folder
        /// </summary>
        protected static string _BridgesMainFolder = "Bridges";

        /// <summary>
        /// Extension of the file
        /// </summary>
        protected static string _EXT = "conf";

        /// <summary>
        /// Get the final filePath for the section
        /// </summary>
        /// <returns></returns>
        public abstract string GetFilePath();

        /// <summary>
        /// Resotre defaults preferences
        /// </summary>
        public abstract void RestoreDefaults();

        /// <summary>
        /// Default constructor
        /// </summary>
        public BUserPreferencesSection()
        {
        }

        /// <summary>
        /// CommonApplicationData is machine-wide, so every Windows user on the machine shares these
        /// sections.
        /// </summary>
        protected static string GetMainUserPreferencesFolder()
        {
            //Fixed main folder
            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), _BridgesMainFolder);
        }

        #region Serialization

        /// <summary>
        /// Base constructor for deserialization
        /// Classes implementing BUserPreferencesSection must name their property defaults values as in the Setting class.
        /// </summary>        
        protected BUserPreferencesSection(SerializationInfo info, StreamingContext context)
        {
            // Keep this call's type and flag identical to the serializing call below, or saved
            // content will not read back the same way.
            SerializationHelper.DeserializeObjectContent(this, typeof(BUserPreferencesSection), info, context, false);
        }

        /// <summary>
        /// Base constructor for serialization
        /// Classes implementing BUserPreferencesSection must name their property defaults values as in the Setting class.
        /// </summary>        
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(BUserPreferencesSection), info, context, false);
        }

        #endregion

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Subclasses pass the name of the property that changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Save the section to the corresponding XML file
        /// </summary>
        /// <param name="section"></param>
        public static void SaveUserPreferencesSection(BUserPreferencesSection section)
        {
            // Each subclass picks its own file through GetFilePath.
            String path = section.GetFilePath();
            BUserPreferencesHelper.SaveUserPreferencesToFile(section, path);
        }

        /// <summary>
        /// Load the referenced class
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T LoadUserPreferencesSection<T>() where T : BUserPreferencesSection, new()
        {
            // This instance is built only to ask for its path; the loaded object is a different
            // instance, so anything set in this constructor is not carried over.
            T section = new T();
            String path = section.GetFilePath();
            // The cast throws if the file yields an object that is not a T; a null result passes
            // through as null.
            return (T)BUserPreferencesHelper.LoadUserPreferencesFromFile(path);
        }

        #endregion

    }
}
