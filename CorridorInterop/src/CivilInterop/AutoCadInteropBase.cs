/*
 * Finds a running COM application by ProgID and caches it for callers. IoApp first tries the
 * remembered ProgID. If that fails, it scans versioned ProgIDs in the current user's class
 * registry, then the machine's, highest version first. The static _prodID is shared by every
 * instance, so a version found once is tried first by later instances.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CivilInterop
{
    public abstract class AutoCadInteropBase
    {
        #region Protected Member Variables

        protected readonly string _prodIDBase;

        /// <summary>
        /// Static and shared across all instances and subclasses: only the first constructor seeds
        /// it, and SetIoApp overwrites it with the versioned ProgID that answered.
        /// </summary>
        protected static string _prodID = null;

        protected dynamic _ioApp;

        protected dynamic _aDoc;

        #endregion

        #region protected Constructors

        protected AutoCadInteropBase(string prodIdBase = "AutoCAD.Application")
        {
            _prodIDBase = prodIdBase;
            // Later instances keep an already resolved ProgID even if they pass a different base.
            if (_prodID == null)
            {
                _prodID = _prodIDBase;
            }
     
            _ioApp = null;
            _aDoc = null;
        }

        #endregion

        #region Public Properties

        public dynamic IoApp => GetIoApp();

        public string ProductID => _prodID;

        #endregion

        #region Private Methods

        private dynamic GetIoApp()
        {
            if (_ioApp == null)
            {
                try
                {
                    // GetActiveObject only attaches to an already running instance and throws if
                    // none is registered.
                    _ioApp = Marshal.GetActiveObject(_prodID);
                }
                catch
                {
                    var classesRoot = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes", false);
                    // OpenSubKey returns null when the key is absent; SetIoApp then throws inside
                    // its own try and leaves _ioApp null.
                    SetIoApp(classesRoot);
                    if (_ioApp == null)
                    {
                        classesRoot = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes", false);
                        SetIoApp(classesRoot);
                    }
                }
            }
            return _ioApp;
        }

        private void SetIoApp(RegistryKey key)
        {
            var extendedName = _prodIDBase + ".";
            try
            {
                // Only names of the form base plus a dot plus a number are tried, highest number
                // first, so "AutoCAD.Application.24.1" (24.1) comes before ".23". A suffix that is
                // not a double throws, and the outer catch ends the whole scan.
                foreach (var subKeyName in key.GetSubKeyNames()
                                    .Where(item => item.StartsWith(extendedName))
                                    .OrderByDescending(item => double.Parse(item.Replace(extendedName, string.Empty),
                                                                            System.Globalization.CultureInfo.InvariantCulture)))
                {
                    try
                    {
                        _ioApp = Marshal.GetActiveObject(subKeyName);
                    }
                    catch { }
                    if (_ioApp != null)
                    {
                        _prodID = subKeyName;
                        break;
                    }
                }
            }
            catch { }
        }

        #endregion

        #region Destructor

        ~AutoCadInteropBase()
        {
            // Releases the cached COM reference when the finalizer runs.
            if (_ioApp != null)
                Marshal.ReleaseComObject(_ioApp);
        }

        #endregion
    }
}
