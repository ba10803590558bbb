/*
 * Finds a running AutoCAD application over COM and holds it, with its active document, for
 * subclasses. The IoApp getter attaches on first use, first by the stored ProgID, then by scanning
 * versioned ProgIDs in the current user's and then the machine's class registry. The ProgID that
 * worked is kept in the static prodID, so later instances go straight to it. SetADoc must run
 * before ADoc returns a current document.
 */
using Autodesk.AECC.Interop.UiRoadway;
using Autodesk.AutoCAD.Interop;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace ExporterCivilInterop
{
    public class AutoCadInteropBase
    {
        #region attributes
        const string prodIDBase = "AutoCAD.Application";
        protected static string prodID = prodIDBase;

        protected AcadApplication ioApp;
        protected AcadDocument aDoc;
        #endregion
        #region methods
        void SetIoApp(RegistryKey key)
        {
            string extendedName = prodIDBase + ".";
            // Versioned ProgIDs are tried newest first by their numeric suffix, parsed in the
            // invariant culture, so 21 comes before 20.1 whatever the locale.
            foreach (string keyName in key.GetSubKeyNames().Where(item => item.StartsWith(extendedName)).OrderByDescending(item => Double.Parse(item.Replace(extendedName, string.Empty), CultureInfo.InvariantCulture)))
            {
                try
                {
                    // GetActiveObject attaches only to an instance already running and throws
                    // otherwise; the catch moves on to the next ProgID.
                    ioApp = (AcadApplication)Marshal.GetActiveObject(keyName);
                }
                catch { }
                if (ioApp != null)
                {
                    prodID = keyName;
                    return;
                }
            }
        }
        #endregion
        #region properties
        public AcadApplication IoApp
        {
            get
            {
                if (ioApp == null)
                {
                    try
                    {
                        // Starts with the plain ProgID, or whichever versioned one an earlier
                        // lookup stored.
                        ioApp = (AcadApplication)Marshal.GetActiveObject(prodID);
                    }
                    catch
                    {
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes", false);
                        SetIoApp(key);
                        if (ioApp == null)
                        {
                            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes", false);
                            SetIoApp(key);
                        }
                    }
                }
                return ioApp;
            }
            set
            {
                this.ioApp = value;
            }
        }

        public void SetADoc()
        {
            if (IoApp != null)
            {
                aDoc = ioApp.ActiveDocument;
            }
            else
            {
                aDoc = null;
            }
        }
        public AcadDocument ADoc
        {
            get
            {
                return aDoc;
            }
        }

        public static string ProductID
        {
            get
            {
                return prodID;
            }
        }
        #endregion
        #region destructor
        /// <summary>
        /// Releases this object's COM reference to AutoCAD when it is collected.
        /// </summary>
        ~AutoCadInteropBase()
        {
            if (ioApp != null)
            {
                Marshal.ReleaseComObject(ioApp);
            }
        }
        #endregion
    }
}
