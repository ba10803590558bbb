/*
 * Extends the AutoCAD connection with the Civil 3D roadway application, obtained from the AutoCAD
 * object through GetInterfaceObject. IeApp resolves it lazily the same way IoApp does: the stored
 * ProgID first, then versioned ProgIDs from the user and machine registries, newest first, keeping
 * the one that worked in the static roadwayApp. SetEDoc then copies its active document into eDoc.
 */
using Autodesk.AECC.Interop.UiRoadway;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.Linq;

namespace ExporterCivilInterop
{
    public class CivilInteropBase : AutoCadInteropBase
    {
        #region attributes
        const string roadwayAppBase = "AeccXUiRoadway.AeccRoadwayApplication";
        protected static string roadwayApp = roadwayAppBase;

        protected AeccRoadwayApplication ieApp;
        protected AeccRoadwayDocument eDoc;
        #endregion
        #region methods
        void SetIeApp(RegistryKey key)
        {
            string extendedName = roadwayAppBase + ".";
            foreach (string keyName in key.GetSubKeyNames().Where(item => item.StartsWith(extendedName)).OrderByDescending(item => Double.Parse(item.Replace(extendedName, string.Empty), CultureInfo.InvariantCulture)))
            {
                try
                {
                    // Uses the ioApp field, which the getter checks for null before calling here,
                    // so this never runs without AutoCAD.
                    ieApp = ioApp.GetInterfaceObject(keyName);
                }
                catch { }
                if (ieApp != null)
                {
                    roadwayApp = keyName;
                    return;
                }
            }
        }
        #endregion
        #region properties
        public AeccRoadwayApplication IeApp
        {
            get
            {
                if (ieApp == null)
                {
                    try
                    {
                        ieApp = IoApp.GetInterfaceObject(roadwayApp);
                    }
                    catch
                    {
                        if (ioApp == null)
                            return null;
                        //Roadway App
                        RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Classes", false);
                        SetIeApp(key);
                        if (ieApp == null)
                        {
                            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes", false);
                            SetIeApp(key);
                        }
                    }
                }
                return ieApp;
            }
            set
            {
                this.ieApp = value;
            }
        }

        public void SetEDoc()
        {
            // Reads the field rather than the IeApp getter, so IeApp must have returned non-null
            // first; an active document that is not a roadway document leaves eDoc null.
            eDoc = ieApp.ActiveDocument as AeccRoadwayDocument;
        }
        public AeccRoadwayDocument EDoc
        {
            get
            {
                // Holds whatever the last SetEDoc call stored and does not refresh on its own.
                return eDoc;
            }
        }

        public static string RoadwayApplication
        {
            get
            {
                return roadwayApp;
            }
        }
        #endregion
    }
}
