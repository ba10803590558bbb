/*
 * Exports one or more corridors as LandXML by sending commands to an external design application,
 * then reads the exported file back into a Model. The public entry points store the document name,
 * corridor names and the two callbacks through property setters. They then connect to the
 * document, load the command assembly on the first run, send a GetCorridor or GetCorridors command
 * and close the document. Only after a successful send is the file at LandXmlPath deserialized,
 * deleted and handed to ExportResult; failures hand it null instead. Each Fill call first resets
 * _landXML, so LandXML reflects only the latest call.
 */
using CivilInterop;
using CorridorModel;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace CorridorInterop
{
    public partial class CorridorReader : CivilInteropBase
    {
        #region private fields

        private string _documentName;

        /// <summary>
        /// Mirrors slot 0 of _corridorNames when set through CorridorName.
        /// </summary>
        private string _corridorName;
        private Model _landXML;

        /// <summary>
        /// Both dynamic fields are reset to null whenever DocumentName changes to a different
        /// value.
        /// </summary>
        private dynamic _eData;
        private dynamic _aData;

        // default events
        private static bool defaultProgress(double progress) => false;
        /// <summary>
        /// Used as the fallbacks when a null callback is assigned, so later calls through
        /// _exportResult and _setProgress after those setters ran do not hit null.
        /// </summary>
        private static bool defaultResult(Model model) => false;

        #endregion

        #region constructors & public properties

        #region string

        #region CorridorName

        public string CorridorName
        {
            get => _corridorName;
            set
            {
                // Setting the current value again leaves the list untouched. A new value
                // overwrites the first entry, for example ["A","B"] with "C" gives ["C","B"], or
                // is appended to an empty list.
                if (value != _corridorName)
                {
                    if (_corridorNames.Count > 0)
                        _corridorNames[0] = value;
                    else
                        _corridorNames.Add(value);
                    _corridorName = value;
                }
            }
        }

        #endregion CorridorName

        #region DocumentName

        public string DocumentName
        {
            get => _documentName;
            set
            {
                // Only a real change drops _aData and _eData, so they are not carried over to a
                // different document.
                if (_documentName != value)
                {
                    _aData = _eData = null;
                    _documentName = value;
                }
            }
        }

        #endregion DocumentName

        #endregion string

        #region List<string>

        #region CorridorNames

        public List<string> CorridorNames
        {
            get => _corridorNames;
            set
            {
                // A different list is stored by reference, so later CorridorName assignments write
                // into the caller's list. Null clears the current list rather than storing null.
                if (_corridorNames != value)
                    if (value != null)
                        _corridorNames = value;
                    else
                        _corridorNames.Clear();
            }
        }

        #endregion CorridorNames

        #endregion List<string>

        #region events

        #region ExportResult

        public ExportResultFunc ExportResult
        {
            get => _exportResult;
            set
            {
                if (_exportResult != value)
                {
                    // Null is swapped for defaultResult, which returns false.
                    if (value != null)
                        _exportResult = value;
                    else
                        _exportResult = defaultResult;
                }
            }
        }

        #endregion ExportResult

        #region SetProgress

        public SetProgressFunc SetProgress
        {
            get => _setProgress;
            set
            {
                if (_setProgress != value)
                {
                    // Null is swapped for defaultProgress, which returns false.
                    if (value != null)
                        _setProgress = value;
                    else
                        _setProgress = defaultProgress;
                }
            }
        }

        #endregion SetProgress

        #endregion events

        #region other

        #region LandXML

        public Model LandXML
        {
            get => _landXML;
            // Only code in this assembly can replace the model; the Fill methods assign it
            // directly through the field.
            internal set => _landXML = value;
        }

        #endregion LandXML

        #endregion other

        #endregion constructors & public properties

        #region public methods

        #region CorridorInterop

        #region Get full corridor(s)

        #region get full corridor list landxml
        public Model FullsLandXml(string promptOriginPoint,
            string promptRotationPoint,
            string documentName = null,
            List<string> corridorNames = null,
            SetProgressFunc setProgress = null,
            ExportResultFunc setResult = null)
        {
            FillCorridors(documentName, corridorNames, setProgress, setResult);
            // A failed export leaves _landXML null, so the reference points are not requested.
            if (_landXML == null)
                return null;
            // Pads the list so indices 0 and 1 exist. An empty list gets two new Point3D entries,
            // and a list with one point gets one.
            while (_landXML.SourcePoints.Count < 2)
                _landXML.SourcePoints.Add(new Point3D());
            FillReferencePoints(_landXML.SourcePoints[0], _landXML.SourcePoints[1], promptOriginPoint, promptRotationPoint);
            return _landXML;
        }
        #endregion get full corridor list landxml

        #region get full corridor list without pickpoint landxml
        public Model CorridorsLandXml(string documentName = null,
            List<string> corridorNames = null,
            SetProgressFunc setProgress = null,
            ExportResultFunc setResult = null)
        {
            FillCorridors(documentName, corridorNames, setProgress, setResult);
            return _landXML;
        }
        #endregion get full corridor list without pickpoint landxml

        #region get full corridor landxml
        public Model FullLandXml(string promptOriginPoint,
            string promptRotationPoint,
            string documentName = null,
            string corridorName = null,
            SetProgressFunc setProgress = null,
            ExportResultFunc setResult = null)
        {
            // Single-corridor counterpart of FullsLandXml, with the same null check and two-point
            // padding.
            FillCorridor(documentName, corridorName, setProgress, setResult);
            if (_landXML == null)
                return null;
            while (_landXML.SourcePoints.Count < 2)
                _landXML.SourcePoints.Add(new Point3D());
            FillReferencePoints(_landXML.SourcePoints[0], _landXML.SourcePoints[1], promptOriginPoint, promptRotationPoint);
            return _landXML;
        }
        #endregion get full corridor landxml

        #region get full corridor without pickpoint landxml
        /// <summary>
        /// Same export without the reference point prompts; the result is null if the export
        /// failed.
        /// </summary>
        public Model CorridorLandXml(string documentName = null,
            string corridorName = null,
            SetProgressFunc setProgress = null,
            ExportResultFunc setResult = null)
        {
            FillCorridor(documentName, corridorName, setProgress, setResult);
            return _landXML;
        }
        #endregion get full corridor landxml
        #endregion Get full corridor(s)

        #region get points landxml
        public void PointLandXml(dynamic p1, string promptString, string documentName = null)
        {
            // Assigns the field directly, bypassing the DocumentName setter, so _aData and _eData
            // are not reset here.
            _documentName = documentName;
            FillReferencePoint(p1, promptString);
        }
        public void PointsLandXml(dynamic p1, dynamic p2, string promptOriginPoint, string promptRotationPoint, string documentName = null)
        {
            _documentName = documentName;
            FillReferencePoints(p1, p2, promptOriginPoint, promptRotationPoint);
        }
        #endregion get points landxml


        #region get corridorlist landxml
        public void FillCorridors(string documentName = null,
            List<string> corridorNames = null,
            SetProgressFunc setProgress = null,
            ExportResultFunc exportResult = null)
        {
            // The setters run before the export. A null corridorNames clears the list, and null
            // callbacks become the defaults.
            CorridorNames = corridorNames;
            DocumentName = documentName;
            SetProgress = setProgress;
            ExportResult = exportResult;
            FillCorridors(promptCorridor: null);
        }
        
        public void FillCorridors(string promptCorridor)
        {
            var exportresult = false;
            // Cleared first so a failure anywhere leaves LandXML null.
            _landXML = null;
            try
            {
                if (ConnectDocument(_documentName))
                {
                    LoadCommand();
                    SelectCorridors(promptCorridor);
                    var corridors = string.Empty;
                    // Distinct drops repeated names and each name is quoted with a leading space.
                    // For example, ["A","B","A"] yields the command (GetCorridors "A" "B")
                    // followed by CR LF.
                    foreach (var corridor in CorridorNames.Distinct())
                        corridors += $" \"{corridor}\"";
                    _eDoc.SendCommand($"(GetCorridors{corridors})\r\n");
                    _setProgress(50);
                    exportresult = true;
                }
            }
            catch
            {
                // Any failure while connecting, loading, selecting or sending reports null, and
                // exportresult stays false, so no file is read.
                _exportResult(null);
            }
            finally
            {
                // The document is closed before the exported file is read back below.
                CloseDocument();
            }
            if (exportresult)
                GetCommandResult();

        }

        /// <summary>
        /// Connects, loads the command and runs the selection without exporting. Exceptions are not
        /// caught here and reach the caller after the document is closed.
        /// </summary>
        public void GetCorridorNames(string promptCorridor)
        {
            try
            {
                if (ConnectDocument(_documentName))
                {
                    LoadCommand();
                    SelectCorridors(promptCorridor);
                }
            }
            finally
            {
                CloseDocument();
            }
        }


        #endregion get corridorlist landxml

        #region get corridor landxml
        public void FillCorridor(string documentName = null,
            string corridorName = null,
            SetProgressFunc setProgress = null,
            ExportResultFunc exportResult = null)
        {
            // CorridorName is set before DocumentName, so it also replaces the first entry of
            // CorridorNames.
            CorridorName = corridorName;
            DocumentName = documentName;
            SetProgress = setProgress;
            ExportResult = exportResult;
            FillCorridor();
        }
        public void FillCorridor()
        {
            var exportresult = false;
            _landXML = null;
            try
            {
                // Fixed pauses surround each step; on the success path they add up to 1.6 seconds
                // (200 + 200 + 200 + 1000 ms).
                Thread.Sleep(200);
                if (ConnectDocument(_documentName))
                {
                    try
                    {
                        Thread.Sleep(200);
                        LoadCommand();
                        Thread.Sleep(200);
                        // The corridor name is quoted inside the command, and the line ends with a
                        // single LF.
                        _eDoc.SendCommand($"(GetCorridor \"{CorridorName}\")\n");
                        Thread.Sleep(1000);
                        _setProgress(50);
                        exportresult = true;
                    }
                    catch
                    {
                        // A failure after connecting reports null here, while failures in
                        // ConnectDocument reach the outer catch.
                        _exportResult(null);
                    }
                }
            }
            catch
            {
                // Also receives an exception thrown by the inner _exportResult call, which is then
                // called again with null.
                _exportResult(null);
            }
            finally
            {
                CloseDocument();
            }
            if (exportresult)
                GetCommandResult();
        }
        #endregion get corridor landxml
        #endregion CorridorInterop

        #endregion public methods

        #region private methods

        #region LoadCommand
        /// <summary>
        /// Runs its body only while _firstRun is true. It brings the application window to the
        /// front by its caption, then sends NETLOAD with AssemblyLocation and SetXmlFile with
        /// LandXmlPathCivil.
        /// </summary>
        private void LoadCommand()
        {
            try
            {
                if (_firstRun)
                {
                    Interaction.AppActivate(_ieApp.Caption);
                    _eDoc.SendCommand($"(command \"NETLOAD\" \"{AssemblyLocation}\")\n");
                    Thread.Sleep(200);
                    _eDoc.SendCommand($"(SetXmlFile \"{LandXmlPathCivil}\")\n");
                    Thread.Sleep(200);

                    // Cleared only after both commands were sent. An exception skips this line and
                    // is swallowed, so the next call tries again.
                    _firstRun = false;
                }
            }
            catch
            {
            }
        }
        #endregion LoadCommand

        #region GetCommandResult
        private void GetCommandResult()
        {
            try
            {
                _landXML = Model.Deserialize(LandXmlPath);
                // A blank project name falls back to the document's FullName; any failure there
                // leaves the name as read.
                if (string.IsNullOrWhiteSpace(_landXML.Project.Name))
                {
                    try
                    {
                        if (_eDoc != null)
                            _landXML.Project.Name = _eDoc.FullName;
                    }
                    catch { }
                }
                // Deleting the file keeps a later export from reading this result again.
                System.IO.File.Delete(LandXmlPath);
                Thread.Sleep(200);
                // Progress is reported after the callback, bringing the two reports of 50 per
                // export to a total of 100.
                _exportResult(_landXML);
                Thread.Sleep(200);
                _setProgress(50);
            }
            catch
            {
                // A missing or unreadable file, a null Project, or an exception thrown by the
                // callback all end here. In the last case the callback is called a second time,
                // with null.
                _landXML = null;
                _exportResult(null);
            }
        }
        #endregion GetCommandResult


        #endregion private methods
    }
}
