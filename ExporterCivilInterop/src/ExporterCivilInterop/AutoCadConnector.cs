/*
 * Drives a running AutoCAD and Civil 3D session from outside through COM: it sends command-line
 * expressions to the active document, asks the user to pick a point, switches documents and reads
 * unit and template settings. Each method first goes through the inherited IoApp or IeApp getter,
 * which finds and caches the application object, then reads the active document into aDoc or eDoc
 * before using it. IsCivil3DMetric and GetTemplatePath share static fields across all instances,
 * and a new template path clears the cached drawing name so the next metric check reads the units
 * again. COM failures are mostly swallowed and reported as false, -1 or a default point.
 */
using Autodesk.AECC.Interop.UiRoadway;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System;
using System.Linq;
using System.Threading;
using Microsoft.VisualBasic;

namespace ExporterCivilInterop
{
    public class AutoCadConnector : CivilInteropBase
    {
        #region attributes
        /// <summary>
        /// Name plus full name of the drawing last checked by IsCivil3DMetric; null forces the next
        /// check to read the units again, and being static it is shared by every instance.
        /// </summary>
        protected static string _oldName;
        /// <summary>
        /// Template path last seen by GetTemplatePath; InitProjectSettings leaves it unchanged.
        /// </summary>
        protected static string _oldPath;
        /// <summary>
        /// Cached metric result that belongs to the drawing recorded in _oldName.
        /// </summary>
        protected static bool _oldMetricProj;
        #endregion
        /// <summary>
        /// Clears the cached drawing name and metric flag so IsCivil3DMetric reads the units again
        /// on its next call.
        /// </summary>
        public void InitProjectSettings()
        {
            _oldName = null;
            _oldMetricProj = false;
        }

        /// <summary>
        /// Puts a backslash before each double quote so the value stays inside one quoted string on
        /// the command line; null passes through as null.
        /// </summary>
        private static string EscapeQuotes( string value )
        {
            return value == null ? value : value.Replace( "\"", "\\\"" );
        }

        /// <summary>
        /// Sends (commandName "path" "data") to the command line of the active document; true only
        /// means the text was sent, not that the command finished or worked.
        /// </summary>
        public bool InvokeCommand( string commandName, string pathToInput, string data )
        {
            bool succ = false;
            try
            {
                if ( IoApp != null )
                {
                    aDoc = ioApp.ActiveDocument;
                    if ( aDoc != null )
                    {
                        // Backslashes are doubled before quotes are escaped, so the backslash
                        // added for a quote is not doubled again; for example commandName EXP,
                        // path C:\a\b.txt and data x"y give (EXP "C:\\a\\b.txt" "x\"y") plus a
                        // newline. A null pathToInput throws here and the method returns false.
                        string command = string.Format( "({0} \"{1}\" \"{2}\")\n", commandName, EscapeQuotes( pathToInput.Replace("\\", "\\\\") ), EscapeQuotes( data ) );
                        aDoc.SendCommand( command );
                        // Gives AutoCAD 100 ms after the send before the caller goes on.
                        Thread.Sleep( 100 );
                        succ = true;
                    }

                }
            }
            catch { }
            return succ;
        }

        /// <summary>
        /// Runs NETLOAD on the given assembly path through the command line. The path is
        /// backslash-doubled here, as in InvokeCommand.
        /// </summary>
        public bool LoadComponent( string componentAssemblyLocation )
        {
            bool succ = false;
            try
            {
                if ( IoApp != null )
                {
                    aDoc = ioApp.ActiveDocument;
                    if ( aDoc != null )
                    {
                        // A null path reaches string.Format as null and formats as an empty
                        // string, giving (command "NETLOAD" "").
                        string command = string.Format( "(command \"NETLOAD\" \"{0}\")\n", EscapeQuotes( componentAssemblyLocation == null ? null : componentAssemblyLocation.Replace("\\", "\\\\") ) );
                        aDoc.SendCommand( command );
                        Thread.Sleep( 100 );
                        succ = true;
                    }

                }
            }
            catch { }
            return succ;
        }

        /// <summary>
        /// Returns the picked point, or a newly constructed Point3D when there is no application,
        /// no document, no pick, or any exception.
        /// </summary>
        public CorridorModel.Point3D SelectPointInAutoCad( string promptPoint = "Select point\n" )
        {
            CorridorModel.Point3D outPoint = new CorridorModel.Point3D();
            if ( IoApp != null )
            {
                try
                {
                    // AppActivate finds the window by its caption text, bringing AutoCAD to the
                    // front so the user picks there.
                    Interaction.AppActivate( ioApp.Caption );
                    aDoc = ioApp.ActiveDocument;
                    if ( aDoc != null )
                    {
                        aDoc.Utility.Prompt( promptPoint );
                        // Type.Missing for both arguments means no base point and no extra prompt;
                        // the result is read as a three-element X, Y, Z array.
                        dynamic oPoint = aDoc.Utility.GetPoint( Type.Missing, Type.Missing );
                        if ( oPoint != null )
                        {
                            outPoint.X = oPoint[ 0 ];
                            outPoint.Y = oPoint[ 1 ];
                            outPoint.Z = oPoint[ 2 ];
                        }
                    }
                }
                catch { }
            }
            return outPoint;
        }

        /// <summary>
        /// Returns whether the active Civil 3D drawing uses metric units, reading the settings only
        /// when the drawing changes.
        /// </summary>
        public bool IsCivil3DMetric()
        {
            if ( IeApp != null )
            {
                // SetEDoc reads the ieApp field, which the IeApp getter has just filled.
                SetEDoc();
                // Cache key; switching to another drawing changes it and forces a fresh read.
                string projName = eDoc.Name+" - "+eDoc.FullName;
                if ( projName != _oldName )
                {
                    _oldName = projName;
                    string metric = eDoc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits.ToString();
                    // Metric when the unit text ends in "meters" in any case or is exactly "2"; a
                    // value ending in Meters matches, one ending in Feet does not.
                    bool projMet = metric.ToLowerInvariant().EndsWith( "meters" ) || metric == "2";
                    _oldMetricProj = projMet;
                    return projMet;
                }
                else
                {
                    return _oldMetricProj;
                }
            }
            // Without a Civil 3D application the drawing counts as not metric and the cache is
            // left as it was.
            return false;
        }

        /// <summary>
        /// Set active the AutoCAD document that named : documentsName.
        /// </summary>
        /// <param name="documentName">String. The AutoCAD document name by settings.</param>
        /// <returns>The function returns true when the document sets active, false no.</returns>
        public bool SetActiveAutoCadDocument( string documentName )
        {
            bool found = false;
            if ( IoApp != null )
            {
                try
                {
                    dynamic targetDoc = ioApp.Documents.Item(documentName);
                    // An already active document also gives false, as does an unknown name, since
                    // Item then throws and the catch leaves found false.
                    if ( targetDoc != null && !targetDoc.Active )
                    {
                        targetDoc.Activate();
                        found = true;
                    }
                }
                catch { }
            }
            return found;
        }

        /// <summary>
        /// Check if active document is defined.
        /// </summary>
        public bool IsActiveDocument()
        {
            bool isOk = false;
            try
            {
                if ( IoApp != null )
                {
                    // Only whether this read throws matters; if it does, the catch leaves isOk
                    // false.
                    var liveDoc = ioApp.ActiveDocument;
                    isOk = true;
                }
            }
            catch
            {
            }
            return isOk;
        }

        /// <summary>
        /// Return project length unit from the current active document.
        /// </summary>
        public Int32 GetProjectLengthUnit()
        {
            if ( IeApp != null )
            {
                SetEDoc();
                // The unit enum comes back as its integer value, and -1 below means no Civil 3D
                // application was found.
                return (Int32)eDoc.Settings.DrawingSettings.AmbientSettings.DistanceSettings.Unit.Value;
            }
            return -1;
        }

        /// <summary>
        /// Return project angle unit from the current active document.
        /// </summary>
        public Int32 GetProjectAngleUnit()
        {
            if ( IeApp != null )
            {
                SetEDoc();
                return (Int32)eDoc.Settings.DrawingSettings.AmbientSettings.AngleSettings.Unit.Value;
            }
            return -1;
        }

        /// <summary>
        /// Attempt to get the Application path of the current Application
        /// </summary>
        /// <returns>Return the path as string if suceeded or empty if not</returns>
        public string GetTemplatePath()
        {
            if ( IeApp != null )
            {
                SetEDoc();
                // Read from the application's file preferences rather than from the drawing.
                string templatePath = ieApp.Application.Preferences.Files.QNewTemplateFile;
                // A new template path clears the drawing cache so IsCivil3DMetric reads the units
                // again.
                if ( templatePath != _oldPath )
                {
                    InitProjectSettings();
                    _oldPath = templatePath;
                }
                return templatePath;
            }
            return string.Empty;
        }
    }

}
