/*
 * Gets a second COM object from the resolved host application through GetInterfaceObject and
 * caches it in _ieApp. IeApp resolves the host through IoApp, then asks it for the remembered
 * ProgID. If that fails, it tries versioned ProgIDs from the user's class registry, then the
 * machine's, highest version first. The static _roadwayApp is shared by every instance and set to
 * the version that answered.
 */
using System;
using System.Linq;
using Microsoft.Win32;

namespace CivilInterop
{
    public abstract class CivilInteropBase : AutoCadInteropBase
    {
        #region Protected Member Variables

        protected readonly string _roadwayAppBase;

        protected static string _roadwayApp = null;

        protected dynamic _ieApp;

        protected dynamic _eDoc;

        #endregion

        #region Protected Constructors

        /// <summary>
        /// The host ProgID base is fixed here, so subclasses can change only the interface ProgID.
        /// </summary>
        protected CivilInteropBase(string roadwayAppBase = "AeccXUiRoadway.AeccRoadwayApplication")
            :
        base("AutoCAD.Application")
        {
            _roadwayAppBase = roadwayAppBase;
            if (_roadwayApp == null)
            {
                _roadwayApp = _roadwayAppBase;
            }

            _ieApp = null;
            _eDoc = null;
        }

        #endregion

        #region Public Properties

        public dynamic IeApp => GetIeApp();

        public string RoadwayApplication => _roadwayApp;

        #endregion

        #region Private Members

        private dynamic GetIeApp()
        {
            if (_ieApp == null)
            {
                try
                {
                    // Reading IoApp runs the host lookup first; if that yields null, this call
                    // throws and control reaches the catch.
                    _ieApp = IoApp.GetInterfaceObject(_roadwayApp);
                }
                catch
                {
                    // With no host there is nothing to ask, so null is returned and a later read
                    // retries.
                    if (_ioApp == null)
                        return null;

                    var classesRoot = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Classes", false);
                    SetIeApp(classesRoot);
                    if (_ieApp == null)
                    {
                        classesRoot = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes", false);
                        SetIeApp(classesRoot);
                    }
                }
            }
            return _ieApp;
        }

        private void SetIeApp(RegistryKey key)
        {
            var extendedName = _roadwayAppBase + ".";
            try
            {
                // Ordered like the host scan, so suffix "13.6" is tried before "13.5". A
                // non-numeric suffix throws, and the outer catch ends the scan.
                foreach (var subKeyName in key.GetSubKeyNames()
                                    .Where(item => item.StartsWith(extendedName))
                                    .OrderByDescending(item => double.Parse(item.Replace(extendedName, string.Empty),
                                                                            System.Globalization.CultureInfo.InvariantCulture)))
                {
                    try
                    {
                        // Reads the field directly; this path runs only after _ioApp was checked
                        // non-null.
                        _ieApp = _ioApp.GetInterfaceObject(subKeyName);
                    }
                    catch { }
                    if (_ieApp != null)
                    {
                        _roadwayApp = subKeyName;
                        return;
                    }
                }
            }
            catch { }
        }

        #endregion
    }
}
