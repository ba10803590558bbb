using System;
using System.IO;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Locations of the extensions' data on this machine.
    /// </summary>
    public class BEnvironment
    {
        private static readonly BEnvironment _ThisEnvironment = new BEnvironment();

        protected BEnvironment()
        {
        }

        public static BEnvironment ThisEnvironment
        {
            get { return _ThisEnvironment; }
        }

        /// <summary>
        /// The folder of the extensions' shared data (families, templates): under the data folder
        /// of all users, or of the current user.
        /// </summary>
        /// <param name="allUsers">All users' data folder, else the current user's.</param>
        /// <param name="create">Create the folder when it is missing.</param>
        public virtual string GetCommonDataLocation(bool allUsers, bool create)
        {
            var root = Environment.GetFolderPath(allUsers ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData);
            var path = Path.Combine(root, "REX");
            if (create && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
    }
}
