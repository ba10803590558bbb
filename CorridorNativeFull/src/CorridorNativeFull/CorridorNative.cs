/*
 * Exports Civil 3D corridors from the active drawing into a CorridorModel LandXML model and writes
 * it to a file, driven by AutoLISP functions or by the public Fill and LandXml methods. Each
 * export runs through ExecuteNative, which binds the active document, database and a read
 * transaction, creates the model when needed, runs one fill routine and then closes everything
 * again. A fill routine selects corridors, drops those without applied assemblies, and walks
 * corridor, baseline, applied assembly, shape and link, turning calculated points into
 * cross-section points with resolved style colours. Static settings (output path, rounding
 * precision, region-section switch) are shared by every instance. The document handles, counters
 * and model belong to one instance, and progress and result are reported through the two delegate
 * callbacks.
 */
using Autodesk.AutoCAD.EditorInput;
using CorridorModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.ApplicationServices;
using System.IO;
using System.Threading;
using System.Globalization;
using AutoCadColorConverter;
using System.Collections;
using Profile = Autodesk.Civil.DatabaseServices.Profile;

namespace CorridorNativeFull
{
    public partial class CorridorNative : IExtensionApplication
    {
        #region Static arguments

        /// <summary>
        /// Fully qualified filename of output LandXML.
        /// </summary>
        private static string fileName = Path.GetTempPath() + "\\CorridorImporter.xml";

        /// <summary>
        /// Global Boolean expression for <c>true</c> generation of additional sections at feature lines, set by the GenerateSections function.
        /// </summary>
        private static bool _generateRegionSections = true;

        /// <summary>
        /// Static rounding switch and digit count shared by every instance; SetPrecision sets both,
        /// and ProcessLinkNative rounds point coordinates and the offset-elevation text only while
        /// RoundDoubles is true.
        /// </summary>
        public static bool RoundDoubles = false;
        public static int DoublePrecision = 4;
        /// <summary>
        /// Receives the finished model, or null when the document could not be prepared or an
        /// export failed; the returned Boolean is not used by the calls in this class.
        /// </summary>
        public delegate bool ExportResultFunc(Model model);
        /// <summary>
        /// Receives progress reports: FillAllCorridorsNative passes fractions of the corridor
        /// count, the fill routines pass 100 when there is nothing to export, and
        /// ProcessAppliedAssemblyNative passes a per-shape share.
        /// </summary>
        public delegate bool SetProgressFunc(double progress);

        #endregion
        #region Static fields

        #region Civil 3D objects

        /// <summary>
        /// Last active document seen by any instance; InitDocumentNative falls back to it when
        /// MdiActiveDocument is null.
        /// </summary>
        static Autodesk.AutoCAD.ApplicationServices.Document _saDoc = null;

        #endregion

        #endregion
        #region Fields

        /// <summary>
        /// Counts set during a fill and multiplied in ProcessAppliedAssemblyNative to size the
        /// progress share reported per shape; the two shape counts are reset for every
        /// cross-section.
        /// </summary>
        private int _corridorsCount;
        private int _alignmentsCount;
        private int _sectionsCount;
        private int _shapesCount;
        private int _shapeLinksCount;

        /// <summary>
        /// Single corridor name and name list, kept in step by the CorridorName setter, which
        /// writes the name into slot 0 of the list.
        /// </summary>
        private string _corridorName;
        private List<string> _corridorNames = new List<string>();

        /// <summary>
        /// Model built by CreateLandXmlNative and kept between ExecuteNative runs, so FullsLandXml
        /// can add reference points to the corridors filled in its first run; it is rebuilt only
        /// when missing or when the database project name changes.
        /// </summary>
        private Model _landXML;

        private CivilDocument _doc;
        private Autodesk.AutoCAD.ApplicationServices.Document _aDoc;
        /// <summary>
        /// Read transaction opened by InitDocumentNative and used for every GetObject call in the
        /// fill routines; it exists only while ExecuteNative runs.
        /// </summary>
        private Transaction _ts;
        private Autodesk.AutoCAD.DatabaseServices.Database _db;
        /// <summary>
        /// True when this instance started _ts itself, which is the only case in which
        /// CloseTransaction aborts and disposes it.
        /// </summary>
        private bool newTrans;

        /// <summary>
        /// Style ids of the drawing, refreshed per corridor by ProcessCorridorNative; shapeStyleIDs
        /// and linkStyleIDs are the last fallback when neither the assembly nor the corridor code
        /// set style yields a colour.
        /// </summary>
        private ObjectId[] codeStyleIDs;
        private ObjectId[] shapeStyleIDs;
        private ObjectId[] linkStyleIDs;
        /// <summary>
        /// Output slot of UpdateColorSource; callers read it directly after each call, before
        /// another resolution overwrites it.
        /// </summary>
        private Color _resolvedColor;

        /// <summary>
        /// Both callbacks start as no-op defaults so every call site can invoke them without a null
        /// check; the property setters restore these defaults when given null.
        /// </summary>
        private ExportResultFunc _exportResult = defaultResult;
        private SetProgressFunc _setProgress = defaultProgress;

        #endregion

        #region Corridor LandXML operations

        /// <summary>
        /// LISP function setting the output LandXML file path.
        /// <code>(SetXmlFile path)</code>
        /// </summary>
        [LispFunction("SetXmlFile")]
        public static void SetOutputLandXmlFile(ResultBuffer args)
        {
            // Every non-blank text argument overwrites the path in turn, so with several the last
            // one wins; non-text and blank arguments are ignored and the previous path stays.
            if (args != null)
            {
                ResultBufferEnumerator rbe = args.GetEnumerator();
                while (rbe.MoveNext())
                {
                    TypedValue typedValue = rbe.Current;
                    if (typedValue.TypeCode == (int)LispDataType.Text)
                    {
                        string path = typedValue.Value.ToString();
                        if (!string.IsNullOrWhiteSpace(path))
                        {
                            // Only the static path changes here; nothing is written until
                            // PostprocessXml serializes a model, and PickColor places color.txt in
                            // this path's folder.
                            fileName = path;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// LISP function setting the number of decimals used for rounding exported values.
        /// Rounding is enabled for precision from 0 to 15.
        /// <code>(SetPrecision precision)</code>
        /// </summary>
        [LispFunction("SetPrecision")]
        public static void SetPrecision(ResultBuffer args)
        {
            // Only the first 16 or 32-bit integer counts: the method returns right after it, and
            // arguments of other types are passed over by continue.
            if (args != null)
            {
                ResultBufferEnumerator rbe = args.GetEnumerator();
                while (rbe.MoveNext())
                {
                    TypedValue typedValue = rbe.Current;
                    if (typedValue.TypeCode == (int)LispDataType.Int32)
                    {
                        DoublePrecision = (int)typedValue.Value;
                    }
                    else if (typedValue.TypeCode == (int)LispDataType.Int16)
                    {
                        DoublePrecision = (short)typedValue.Value;
                    }
                    else
                    {
                        continue;
                    }
                    // Math.Round accepts 0 to 15 digits, so a value outside that range is stored
                    // but switches rounding off; for example (SetPrecision 3) rounds to three
                    // decimals while (SetPrecision 20) leaves values unrounded.
                    RoundDoubles = DoublePrecision >= 0 && DoublePrecision <= 15;
                    return;
                }
            }
        }

        /// <summary>
        /// LISP function switching generation of additional region sections.
        /// <code>(GenerateSections 1)</code>
        /// </summary>
        [LispFunction("GenerateSections")]
        public static void SetGenerateSections(ResultBuffer args)
        {
            // Each integer argument overwrites the flag in turn, so the last one decides; any
            // non-zero value such as 1 or -1 turns generation on and 0 turns it off.
            if (args != null)
            {
                ResultBufferEnumerator rbe = args.GetEnumerator();
                while (rbe.MoveNext())
                {
                    TypedValue typedValue = rbe.Current;
                    if (typedValue.TypeCode == (int)LispDataType.Int32 || typedValue.TypeCode == (int)LispDataType.Int16)
                    {
                        // Only a 16 or 32-bit integer is read here; other argument types leave the
                        // setting unchanged.
                        _generateRegionSections = Convert.ToInt32(typedValue.Value) != 0;
                    }
                }
            }
        }

        /// <summary>
        /// LISP function directly expressing LandXML by corridor name.
        /// <code>(GetCorridor corridorName dispose)</code>
        /// <see cref="CorridorLandXml(string, bool, SetProgressFunc, ExportResultFunc)">LandXML of specific corridor identified by name</see>
        /// <param name="args">AutoCAD argument number and value to be send to DLL</param>
        /// </summary>
        [LispFunction("GetCorridor")]
        public static void GetCorridorNamed(ResultBuffer args)
        {
            // Defaults used when arguments are missing: with no name FillCorridorNative finds no
            // corridor, reports progress 100 and, when the document could be opened,
            // PostprocessXml still writes a model without roadways; the database and document are
            // not disposed.
            bool dispose = false;
            string name = null;

            CorridorNative corridorNative = new CorridorNative();

            if (args != null)
            {
                TypedValue[] typedValues = args.AsArray();
                if (typedValues.Length >= 1)
                {
                    TypedValue typedValue0 = typedValues[0];
                    // Position matters: the name must be the first argument and be text, otherwise
                    // it stays null.
                    if (typedValue0.TypeCode == (int)LispDataType.Text)
                    {
                        name = typedValue0.Value.ToString();
                    }
                    if (typedValues.Length > 1)
                    {
                        TypedValue typedValue1 = typedValues[1];
                        if (typedValue1.TypeCode == (int)LispDataType.Int16 || typedValue1.TypeCode == (int)LispDataType.Int32)
                        {
                            // Only the integer 1 requests disposal; 0, 2 or any other value keeps
                            // the database and document.
                            dispose = Convert.ToInt32(typedValue1.Value) == 1;
                        }
                    }
                }
            }
            // CorridorLandXml returns null only when no model was ever created, and PostprocessXml
            // then writes no file.
            PostprocessXml(corridorNative.CorridorLandXml(name, dispose));
        }

        /// <summary>
        /// LISP function directly expressing LandXML by list of corridor names.
        /// <code>(GetCorridors "String1" "String2")
        /// </code><see cref="CorridorsLandXml(List{string}, bool, SetProgressFunc, ExportResultFunc)">LandXML with more specific corridors identified by names</see>
        /// <param name="args">AutoCAD argument number and value to be send to DLL</param>
        /// </summary>
        [LispFunction("GetCorridors")]
        public static void GetCorridorsNamed(ResultBuffer args)
        {
            bool dispose = false;
            List<string> names = new List<string>();

            CorridorNative corridorNative = new CorridorNative();

            if (args != null)
            {
                // Arguments may come in any order: every text argument is appended as a name and
                // every integer sets dispose, the last integer winning, so (GetCorridors "A" "B"
                // 1) exports A and B and disposes afterwards.
                ResultBufferEnumerator rbe = args.GetEnumerator();
                while (rbe.MoveNext())
                {
                    TypedValue typedValue = rbe.Current;
                    if (typedValue.TypeCode == (int)LispDataType.Text)
                    {
                        names.Add(typedValue.Value.ToString());
                    }
                    if (typedValue.TypeCode == (int)LispDataType.Int16 || typedValue.TypeCode == (int)LispDataType.Int32)
                    {
                        dispose = Convert.ToInt32(typedValue.Value) == 1;
                    }
                }
            }
            // An empty name list exports no corridor, because SelectCorridorsNative adds nothing
            // when no names are given.
            PostprocessXml(corridorNative.CorridorsLandXml(names, dispose));
        }

        [LispFunction("PickColor")]
        public void PickColor(ResultBuffer args)
        {
            // The first 32-bit integer argument is the starting colour handed to the picker, and 0
            // is passed when there is none; 16-bit integers are not read here.
            int color = 0;
            if (args != null)
            {
                ResultBufferEnumerator rbe = args.GetEnumerator();
                while (rbe.MoveNext())
                {
                    TypedValue typedValue = rbe.Current;
                    if (typedValue.TypeCode == (int)LispDataType.Int32)
                    {
                        color = (int)typedValue.Value;
                        break;
                    }
                }
            }
            // The picked value is written as its decimal text in UTF-8 to color.txt in the folder
            // of the output LandXML file; FileMode.Create replaces any earlier file.
            color = AutoCadColorToIntConverter.PickColor(color);
            var colorFile = Path.GetDirectoryName(fileName);
            var colorString = color.ToString();
            using (FileStream fs = File.Open(colorFile + "\\color.txt", FileMode.Create, FileAccess.Write))
            {
                var colorbuffer = System.Text.Encoding.UTF8.GetBytes(colorString);
                fs.Write(colorbuffer, 0, colorbuffer.Length);
                fs.Close();
            }
        }

        [CommandMethod("ClearSelection")]
        public void ClearSelection()
        {
            Autodesk.AutoCAD.ApplicationServices.Document dwg = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // With no active document or editor the command does nothing; otherwise the implied
            // selection is replaced by an empty set.
            if (dwg != null && dwg.Editor != null)
            {
                dwg.Editor.SetImpliedSelection(new ObjectId[0]);
            }
        }

        /// <summary>
        /// Serialize the generated LandXML into the output file.
        /// <param name="xml">LandXML that has to be generated</param>
        /// </summary>
        public static void PostprocessXml(Model xml)
        {
            if (xml != null)
            {
                // GetFullPath resolves a relative path set by SetXmlFile against the process's
                // current directory before the model is serialized.
                string filePath = Path.GetFullPath(fileName);
                xml.Serialize(filePath);
            }
        }

        #endregion

        #region Default progress manager

        /// <summary>
        /// Default progress callback used if undefined by user arguments.
        /// <param name="progress">Progress of operations necessary for LandXML export</param><see cref="CorridorLandXml(string, bool, SetProgressFunc, ExportResultFunc)"/>
        /// <return><c>false</c>, no information to be displayed to user</return>
        /// </summary>
        private static bool defaultProgress(double progress)
        {
            return false;
        }

        /// <summary>
        /// Default result callback used if undefined by user arguments.
        /// <param name="model">Result LandXML model</param><see cref="CorridorLandXml(string, bool, SetProgressFunc, ExportResultFunc)"/>
        /// <return><c>false</c>, no information to be displayed to user</return>
        /// </summary>
        private static bool defaultResult(Model model)
        {
            return false;
        }

        #endregion

        #region Main corridor LandXML export method

        /// <summary>
        /// Generic <see cref="FillCorridors(List{string}, bool, SetProgressFunc, ExportResultFunc)">method</see> for generation of LandXML holding corridor names, 
        /// setting progress on export with callback, LandXML result callback and returning reference points.
        /// <param name="corridorNames">List of names of corridor to be exported</param>
        /// <param name="dispose"><c>true</c> if disposing database upon operation</param>
        /// <param name="setProgress">Method setting progress of export</param>
        /// <param name="setResult">Result callback method</param>
        /// <returns><c>LandXML</c></returns>
        /// </summary>
        public Model FullsLandXml(List<string> corridorNames, bool dispose,
            SetProgressFunc setProgress = null, ExportResultFunc setResult = null)
        {
            // Two separate ExecuteNative runs: the first fills corridors and closes the
            // transaction, the second reopens the document and prompts for the reference points,
            // adding them to the same kept model.
            FillCorridors(corridorNames, dispose, setProgress, setResult);
            FillReferencePointsNative(dispose);
            return _landXML;
        }

        public Model CorridorsLandXml(List<string> corridorNames, bool dispose,
            SetProgressFunc setProgress = null, ExportResultFunc setResult = null)
        {
            // The model is returned even after a failed export, so callers get null only when none
            // was ever created; failure is otherwise signalled through setResult(null).
            FillCorridors(corridorNames, dispose, setProgress, setResult);
            return _landXML;
        }

        public Model FullLandXml(string corridorName, bool dispose,
            SetProgressFunc setProgress = null, ExportResultFunc setResult = null)
        {
            // Same two-run sequence as FullsLandXml, but for one corridor chosen by name.
            FillCorridor(dispose, corridorName, setProgress, setResult);
            FillReferencePointsNative(dispose);
            return _landXML;
        }

        public Model CorridorLandXml(string corridorName, bool dispose,
            SetProgressFunc setProgress = null, ExportResultFunc setResult = null)
        {
            FillCorridor(dispose, corridorName, setProgress, setResult);
            return _landXML;
        }

        public Model PointsLandXml(bool dispose)
        {
            // Without an earlier fill the model is created by InitDocumentNative and holds only
            // project data plus the picked points.
            FillReferencePointsNative(dispose);
            return _landXML;
        }

        public bool InitDocumentNative()
        {
            try
            {
                // The Civil document is bound once and kept until CloseDocument clears it.
                if (_doc == null)
                {
                    _doc = CivilApplication.ActiveDocument;
                }
                // The AutoCAD document is refreshed whenever none is held or the held one is no
                // longer active; a found document is also stored in the static _saDoc, and when
                // none is found the static one is used instead.
                if ((_aDoc == null || !_aDoc.IsActive) )
                {
                    _aDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                    if (_aDoc == null)
                    {
                        _aDoc = _saDoc;
                    }
                    else
                    {
                        _saDoc = _aDoc;
                    }
                }
                // Nothing is opened unless the chosen document is the active one, so an inactive
                // fallback document makes the call return false.
                if (_aDoc != null && _aDoc.IsActive)
                {
                    if (_db == null)
                    {
                        _db = _aDoc.Database;
                    }
                    // A transaction is started only when none is held, and newTrans records that
                    // this instance owns it.
                    if (_ts == null)
                    {
                        _ts = _aDoc.Database.TransactionManager.StartTransaction();
                        newTrans = true;
                    }

                    // ProjectName reads _db, so _db must be bound first. The model is kept when it
                    // exists and its project name matches, and rebuilt otherwise; a drawing of
                    // another project therefore recreates it, and a failed CreateLandXmlNative
                    // makes the whole call return false.
                    return (_doc != null) && (_landXML == null || _landXML.Project.Name != ProjectName ? CreateLandXmlNative() : true);
                }
                return false;
            }
            catch (System.Exception)
            {
                // Any exception during binding counts as failure; ExecuteNative then reports a
                // null result, and its finally block closes whatever was opened.
                return false;
            }
        }

        /// <summary>
        /// Attempt to close the running transaction without setting LandXML.
        /// <see cref="ExecuteNative(Action, bool)"/>
        /// </summary>
        public void CloseTransaction()
        {
            if (_ts == null)
            {
                //Transaction was not set and there is no instance to be closed
                return;
            }
            //Actively check to avoid autocad exceptions
            if (newTrans && !_ts.IsDisposed)
            {
                try
                {
                    try
                    {
                        _ts.Abort(); 
                    }
                    catch
                    {}
                    _ts.Dispose();
                }
                catch
                {
                }
                Thread.Sleep(400);
                newTrans = false;
            }
            // The field is cleared in every case, so the next InitDocumentNative starts a fresh
            // transaction; a transaction this instance does not own is only forgotten here, not
            // disposed.
            _ts = null;
        }

        /// <summary>
        /// Attempt to dispose database after LandXML model is build.
        /// <see cref="ExecuteNative(Action, bool)"/>
        /// </summary>
        public void CloseDatabase(bool dispose)
        {
            if (_db != null)
            {
                // The database object is disposed only on request; the field is cleared either way
                // so the next run rebinds it from the active document.
                if (dispose && !_db.IsDisposed)
                {
                    _db.Dispose();
                }
                _db = null;
            }
        }
        
        public void CloseADocument()
        {
            // The AutoCAD document is only released, never closed, and the static _saDoc keeps its
            // reference for later fallback.
            if (_aDoc != null)
            {
                _aDoc = null;
            }
        }

        /// <summary>
        /// Attempt to dispose document having LandXML model computed
        /// <see cref="ExecuteNative(Action, bool)"/>
        /// </summary>
        public void CloseDocument(bool dispose)
        {
            if (_doc != null)
            {
                // The Civil document is disposed only when dispose is true; afterwards
                // InitDocumentNative reads CivilApplication.ActiveDocument again.
                if (dispose && !_doc.IsDisposed)
                {
                    _doc.Dispose();
                }
                _doc = null;
            }
        }

        /// <summary>
        /// Close transaction, database and documents after LandXML model is computed.
        /// <see cref="ExecuteNative(Action, bool)"/>
        /// </summary>
        /// <param name="dispose">true to dispose the document, otherwise document is not to be closed</param>
        public void CloseDocumentNative(bool dispose)
        {
            // The transaction is ended before its database is released, and the documents are
            // released last.
            CloseTransaction();
            CloseDatabase(dispose);
            CloseADocument();
            CloseDocument(dispose);
        }

        /// <summary>
        /// Initialize the document, run the method and close resources afterwards.
        /// <see cref="InitDocumentNative"/>
        /// </summary>
        public void ExecuteNative(Action method,  bool dispose)
        {
            try
            {
                // method runs only when the document, transaction and model are ready; a failed
                // setup reports a null result instead.
                if (InitDocumentNative())
                { 
                    method(); 
                }
                else
                {
                    _exportResult(null);
                }
            }
            catch
            {
                _exportResult(null);
            }
            finally
            {
                // Resources are closed after success and failure alike, so _ts and _db never
                // outlive one run.
                CloseDocumentNative(dispose);
            }
        }

        #endregion

        #region Document properties and LandXML creation

        protected string DocumentName
        {
            get {
                return _aDoc != null ? _aDoc.Name : string.Empty;
            }
        }

        protected string ProjectName
        {
            // ProjectName and FileName read the bound database and give empty strings when none is
            // bound; InitDocumentNative compares ProjectName with the model's project name to
            // decide whether to rebuild.
            get
            {
                return _db != null ? _db.ProjectName : string.Empty;
            }
        }

        protected string FileName
        {
            get
            {
                return _db != null ? _db.Filename : string.Empty;
            }
        }

        public string CorridorName
        {
            get
            {
                return _corridorName;
            }

            set
            {
                // Setting the same name again changes nothing; any different value, null included,
                // replaces slot 0 of the name list, or becomes its only entry when the list is
                // empty, so the single-name and list paths see the same first name.
                if (value != _corridorName)
                {
                    if (_corridorNames.Count > 0)
                    {
                        _corridorNames[0] = value;
                    }
                    else
                    {
                        _corridorNames.Add(value);
                    }
                    _corridorName = value;
                }
            }
        }

        public List<string> CorridorNames
        {
            get
            {
                return _corridorNames;
            }

            set
            {
                if (_corridorNames != value)
                {
                    // A non-null list is stored by reference, so later changes by the caller show
                    // up here; null empties the current list instead of storing null, keeping
                    // _corridorNames usable by SelectCorridorsNative.
                    if (value != null)
                    {
                        _corridorNames = value;
                    }
                    else
                    {
                        _corridorNames.Clear();
                    }
                }
            }
        }

        public ExportResultFunc ExportResult
        {
            get
            {
                return _exportResult;
            }

            set
            {
                if (_exportResult != value)
                {
                    // Null restores the no-op default, so FillCorridors with omitted callbacks
                    // also resets any callback left from an earlier call.
                    if (value != null)
                    {
                        _exportResult = value;
                    }
                    else
                    {
                        _exportResult = defaultResult;
                    }
                }
            }
        }

        public SetProgressFunc SetProgress
        {
            get
            {
                return _setProgress;
            }

            set
            {
                if (_setProgress != value)
                {
                    // Null falls back to defaultProgress, matching the ExportResult setter.
                    if (value != null)
                    {
                        _setProgress = value;
                    }
                    else
                    {
                        _setProgress = defaultProgress;
                    }
                }
            }
        }

        public Model LandXML
        {
            get
            {
                return _landXML;
            }
        }

        /// <summary>
        /// Generate LandXML - create the object with available information inside only.
        /// </summary>
        private bool CreateLandXmlNative()
        {
            try
            {
                //prepare XML
                CorridorModel.Application application = new CorridorModel.Application();
                // The application block records the running AutoCAD version and the current time
                // of the build.
                application.Version = Autodesk.AutoCAD.ApplicationServices.Application.Version.ToString();
                application.TimeStamp = DateTime.Now;
                application.Manufacturer = "Autodesk, Inc.";
                application.ManufacturerURL = "www.autodesk.com/civil";
                application.Description = "Civil 3D";
                // Coordinate system fields are copied only when the drawing's coordinate system
                // code resolves to a definition.
                SettingsDrawing oSettings = _doc.Settings.DrawingSettings;
                SettingsCoordinateSystem cs = SettingsUnitZone.GetCoordinateSystemByCode(oSettings.UnitZoneSettings.CoordinateSystemCode);
                // metricFactor is 1 for a drawing in meters and 0 for any other drawing unit, and
                // is passed to Initialize with the project name and drawing file name.
                int metricFactor = oSettings.UnitZoneSettings.DrawingUnits == DrawingUnitType.Meters ? 1 : 0;
                _landXML = new Model();
                _landXML.Initialize(ProjectName, FileName, application, metricFactor, "1.2");
                if (cs != null)
                {
                    _landXML.CoordinateSystem.Description = cs.Description;
                    _landXML.CoordinateSystem.HorizontalDatum = cs.Datum;
                    _landXML.CoordinateSystem.HorizontalCoordinateSystemName = cs.Code;
                }
                // Units[0] is taken as the unit entry set up by Initialize; the AutoCAD ambient
                // unit settings for angle, direction, distance, dimension, area and volume are
                // stored in it as integers.
                Unit unit = _landXML.Units[0];
                SettingsAmbient setAmb = _doc.Settings.DrawingSettings.AmbientSettings;
                unit.AcadAngularUnit = (int)setAmb.Angle.Unit.Value;
                unit.AcadDirectionUnit = (int)setAmb.Direction.Unit.Value;
                unit.AcadLinearUnit = (int)setAmb.Distance.Unit.Value;
                unit.AcadDiameterUnit = (int)setAmb.Dimension.Unit.Value;
                unit.AcadAreaUnit = (int)setAmb.Area.Unit.Value;
                unit.AcadVolumeUnit = (int)setAmb.Volume.Unit.Value;
                return true;
            }
            catch
            {
                // Any failure returns false, which makes InitDocumentNative fail and ExecuteNative
                // report a null result; _landXML may then hold a partly set model.
                return false;
            }
        }

        #endregion

        #region Object level process methods

        /// <summary>
        /// Appends one link's points to designShape and to the world polyline, in the order given.
        /// i counts points across all links of the shape, edge is the ring number given to new
        /// points and edgeFirst the index where the current ring began; all three carry over
        /// through ref to the caller's next link.
        /// </summary>
        private void ProcessLinkNative(IEnumerable<CalculatedPoint> points, CrossSection crossSect, Baseline baseline, double station, List<Point3d> line, DesignShape designShape, ref int i, ref int edge, ref int edgeFirst, CorridorModel.Alignment alignment)
        {
            try
            {
                foreach (var point in points)
                {
                    // Only the first corridor code of a point is used; a point without codes gets
                    // one later from SeekCode or the fallback "point".
                    var code = point.CorridorCodes.Count > 0 ? point.CorridorCodes[0] : null;
                    // A point is skipped only when it is the very first one counted (i is 0), the
                    // shape already has points and the last one has the same code; i still
                    // advances for skipped points.
                    if (i > 0 || designShape.CrossSectionPoints.Count == 0 || designShape.CrossSectionPoints.Last().Code != code)
                    {
                        // The point is placed at this section's station, keeping its baseline
                        // offset (Y) and elevation (Z), and converted to world XYZ; it goes into
                        // line before any duplicate test, so line keeps every point.
                        var stationdriven = new Point3d(station, point.StationOffsetElevationToBaseline.Y, point.StationOffsetElevationToBaseline.Z);
                        var xyz = baseline.StationOffsetElevationToXYZ(stationdriven);
                        line.Add(xyz);
                        var crossSectionPoint = new CrossSectionPoint
                        {
                            Edge = edge
                        };                                         
                        crossSectionPoint.X = xyz.X;
                        crossSectionPoint.Y = xyz.Y;
                        crossSectionPoint.Z = xyz.Z;

                        // Index is the zero-based position the point takes if it is added.
                        crossSectionPoint.Index = designShape.CrossSectionPoints.Count;
                        // Text holds offset and elevation in invariant-culture form, e.g. offset
                        // 3.5 and elevation -0.25 give "3.5 -0.25"; it is also the key for
                        // dropping repeated points below.
                        crossSectionPoint.Text =
                                point.StationOffsetElevationToBaseline.Y.ToString(CultureInfo.InvariantCulture) + " " +
                                point.StationOffsetElevationToBaseline.Z.ToString(CultureInfo.InvariantCulture);
                        // With rounding on, world coordinates are rounded and Text is rebuilt from
                        // the point's First and Second values rounded to the same digits, e.g.
                        // 3.14159 with precision 2 becomes 3.14.
                        if (RoundDoubles)
                        {
                            crossSectionPoint.X = Math.Round(crossSectionPoint.X, DoublePrecision);
                            crossSectionPoint.Y = Math.Round(crossSectionPoint.Y, DoublePrecision);
                            crossSectionPoint.Z = Math.Round(crossSectionPoint.Z, DoublePrecision);

                            crossSectionPoint.Text =
                                Math.Round(crossSectionPoint.First, DoublePrecision).
                                        ToString(CultureInfo.InvariantCulture) + " " +
                                Math.Round(crossSectionPoint.Second, DoublePrecision).
                                        ToString(CultureInfo.InvariantCulture);
                        };

                        crossSectionPoint.Code = code ?? crossSectionPoint.SeekCode(crossSect) ?? "point";
                        // A point whose Text equals the previous point's is not added, which drops
                        // the shared end point when the next link starts where the last one ended.
                        if (designShape.CrossSectionPoints.Count == 0 || crossSectionPoint.Text != designShape.CrossSectionPoints.Last().Text)
                        {
                            designShape.CrossSectionPoints.Add(crossSectionPoint);
                            var newIndex = designShape.CrossSectionPoints.Count;
                            // From the third point on, the new point is checked for closing a
                            // ring, and the previous point is dropped when the vectors from it to
                            // its two neighbours give equal TanTextAngle values.
                            if (newIndex > 2)
                            {
                                CheckEdge(crossSectionPoint, designShape, newIndex, ref edge, ref edgeFirst);
                                if ((designShape.CrossSectionPoints[newIndex - 1] - designShape.CrossSectionPoints[newIndex - 2]).TanTextAngle
                                  == (designShape.CrossSectionPoints[newIndex - 3] - designShape.CrossSectionPoints[newIndex - 2]).TanTextAngle)
                                {
                                    // Removing the middle point shifts the new point one place
                                    // down, so its Index and, when it lies after the removed
                                    // point, edgeFirst are decremented to stay valid.
                                    crossSectionPoint.Index--;
                                    designShape.CrossSectionPoints.RemoveAt(newIndex - 2);
                                    if (edgeFirst > newIndex - 2)
                                    {
                                        edgeFirst--;
                                    }
                                }
                            }
                        }
                    }
                    ++i;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Detects a closed ring: when the new point repeats the first point of the current ring
        /// (same First and Second) and is not that point itself, the next point starts a new ring.
        /// For points A, B, C, A added one by one, the fourth call has newIndex 4 and edgeFirst 0,
        /// so edgeFirst becomes 4 and edge 1, while the closing A keeps edge 0.
        /// </summary>
        private void CheckEdge(CrossSectionPoint point, DesignShape designShape, int newIndex, ref int edge, ref int edgeFirst)
        {
            var lastP = designShape.CrossSectionPoints[edgeFirst];
            if (point.First == lastP.First && point.Second == lastP.Second && edgeFirst < newIndex - 1)
            {
                edgeFirst = newIndex;
                ++edge;
            }
        }

        /// <summary>
        /// In each assembly there are links that are not contained by shapes. This routine removes them from link collection to avoid multiple occurences in LandXML.
        /// </summary>
        /// <param name="cl">calculated link</param>
        /// <param name="links">list of standalone links</param>
        private void RemoveContainedLinkNative(CalculatedLink cl, List<CalculatedLink> links)
        {
            try
            {
                // Candidates share cl's first corridor code, or, when cl has no code, are the
                // links without any code.
                var linkToRemove = cl.CorridorCodes.Count > 0
                    ? links.Where (item => item.CorridorCodes.Count > 0
                        && item.CorridorCodes[0] == cl.CorridorCodes[0]).ToArray()
                    : links.Where (item => item.CorridorCodes.Count == 0).ToArray();

                if (linkToRemove.Length > 0)
                {
                    foreach (var item in linkToRemove)
                    {
                        bool remove = true;
                        // A candidate counts as contained when each of its points matches some
                        // point of cl exactly in subassembly-relative X, Y and Z; a single
                        // unmatched point keeps it.
                        foreach (var point in item.CalculatedPoints)
                        {
                            if (cl.CalculatedPoints.FirstOrDefault(item1 =>
                            (item1.StationOffsetElevationToSubassembly.X == point.StationOffsetElevationToSubassembly.X
                            && item1.StationOffsetElevationToSubassembly.Y == point.StationOffsetElevationToSubassembly.Y
                            && item1.StationOffsetElevationToSubassembly.Z == point.StationOffsetElevationToSubassembly.Z )) == null)
                            {
                                remove = false;
                                break;
                            }
                        }
                        if (remove)
                        {
                            // Only the first contained candidate is removed; a second identical
                            // link stays in the list.
                            links.Remove(item);
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The colour is resolved from the subassembly, the assembly, the ACI index or the layer.
        /// The resolved colour is stored in _resolvedColor for the caller to read.
        /// </summary>
        private void UpdateColorSource(Color color, CalculatedSubentity entity, Subassembly subassembly, Assembly assembly)
        {
            // Inherited colour is looked up only when a subassembly is given: the subassembly's
            // colour first, then the assembly's; with no subassembly a null colour stays null.
            if (color == null && subassembly != null)
            {
                color = subassembly.Color;
                if (color == null && assembly != null)
                {
                    color = assembly.Color;
                }
            }
            // A true colour (IsByColor) is kept unchanged; an ACI colour is rebuilt from its
            // index; a ByLayer colour takes the subassembly's layer colour, falling back to the
            // assembly's layer. Other colour methods pass through unchanged.
            if (color != null && !color.IsByColor)
            {
                if (color.IsByAci)
                {
                    color = Color.FromColorIndex(ColorMethod.ByAci, color.ColorIndex);
                }
                else if (color.IsByLayer && subassembly != null)
                {
                    var layer = _ts.GetObject(subassembly.LayerId, OpenMode.ForRead) as LayerTableRecord;
                    if (layer != null && layer.Color != null)
                    {
                        color = layer.Color; 
                    }
                    else if (assembly != null)
                    {
                        layer = _ts.GetObject(assembly.LayerId, OpenMode.ForRead) as LayerTableRecord;
                        if (layer != null && layer.Color != null)
                        {
                            color = layer.Color;
                        }
                    }
                }
            }
            _resolvedColor = color;
        }

        private bool ProcessShapeColor(CalculatedShape myShape, ShapeStyle style, IEnumerable<string> codes, ref int bColorARGB, ref int fColorARGB, Subassembly subassembly, Assembly assembly)
        {
            if (style != null)
            {
                // A style applies when any corridor code starts with its name, ignoring case, so a
                // style named "Pave" matches the code "Pave1"; the style's plan area-fill colour
                // is then resolved through UpdateColorSource.
                foreach (var code in codes)
                {
                    if (code.StartsWith(style.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var color = style.GetDisplayStylePlan(ShapeDisplayStyleType.AreaFill).Color;
                        UpdateColorSource(color, myShape, subassembly, assembly);
                        color = _resolvedColor;
                        if (color != null)
                        {
                            // Border and fill receive the same ARGB value, and true ends the
                            // caller's style search; a style whose colour resolves to null lets
                            // the next code be tried.
                            bColorARGB = fColorARGB = color.ColorValue.ToArgb();
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        private void ProcessShapeNative(CalculatedShape myShape, CrossSection crossSect, Baseline baseline, double station, List<Point3d> line, List<CalculatedLink> links, CorridorModel.Alignment alignment, CodeSetStyle corridorCodeSetStyle, Subassembly subassembly, Assembly assembly, CorridorModel.Region region)
        {
            try
            {
                // Both colours start from this fixed ARGB value, which is kept when no style
                // search below succeeds.
                int bColorARGB = 16777215;
                int fColorARGB = 16777215;
                // The shape name joins all corridor codes with "-", e.g. codes Pave1 and Base give
                // "Pave1-Base"; a shape without codes is named "undefined".
                var codes = myShape.CorridorCodes.Count > 0 ? myShape.CorridorCodes.ToArray() : new string[] { "undefined" };
                var string_shape_name = codes[0];
                for (int i = 1; i < codes.Length; i++)
                {
                    string_shape_name += "-" + codes[i];
                }

                bool colorFound = false;
                // The subassembly and assembly are looked up from the shape when the caller did
                // not supply them.
                if (subassembly == null)
                {
                    subassembly = _ts.GetObject(myShape.SubassemblyBelongedTo.SubassemblyId, OpenMode.ForRead) as Subassembly;
                }
                if (subassembly != null)
                {
                    if (assembly == null)
                    {
                        assembly = _ts.GetObject(subassembly.AssemblyId, OpenMode.ForRead) as Assembly;
                    }
                    if (assembly != null)
                    {
                        // Colour search order: shape entries of the assembly's code set style,
                        // then those of the corridor code set style, then every shape style in the
                        // drawing; within an entry the material area-fill style is tried before
                        // the render material style, and the first match wins.
                        var assemblyStyle = _ts.GetObject(assembly.CodeSetStyleId, OpenMode.ForRead) as CodeSetStyle;
                        if (assemblyStyle != null)
                        {
                            foreach (var item in assemblyStyle.Where(item => item.StyleType == SubassemblySubentityStyleType.Shape))
                            {
                                var style = _ts.GetObject(item.MaterialAreaFillStyleId, OpenMode.ForRead) as ShapeStyle;
                                if (ProcessShapeColor(myShape, style, codes, ref bColorARGB, ref fColorARGB, subassembly, assembly)) // myShape (Important for color detection)
                                {
                                    colorFound = true;
                                    break;
                                }
                                style = _ts.GetObject(item.RenderMaterialStyleId, OpenMode.ForRead) as ShapeStyle;
                                if (ProcessShapeColor(myShape, style, codes, ref bColorARGB, ref fColorARGB, subassembly, assembly)) // myShape (Important for color detection)
                                {
                                    colorFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (!colorFound && corridorCodeSetStyle != null)
                {
                    foreach (var item in corridorCodeSetStyle.Where(item => item.StyleType == SubassemblySubentityStyleType.Shape))
                    {
                        var style = _ts.GetObject(item.MaterialAreaFillStyleId, OpenMode.ForRead) as ShapeStyle;
                        if (ProcessShapeColor(myShape, style, codes, ref bColorARGB, ref fColorARGB, subassembly, assembly)) // myShape (Important for color detection)
                        {
                            colorFound = true;
                            break;
                        }
                        style = _ts.GetObject(item.RenderMaterialStyleId, OpenMode.ForRead) as ShapeStyle;
                        if (ProcessShapeColor(myShape, style, codes, ref bColorARGB, ref fColorARGB, subassembly, assembly)) // myShape (Important for color detection)
                        {
                            colorFound = true;
                            break;
                        }
                    }
                }
                if (!colorFound && shapeStyleIDs != null)
                {
                    foreach (var id in shapeStyleIDs)
                    {
                        var style = _ts.GetObject(id, OpenMode.ForRead) as ShapeStyle;
                        if (ProcessShapeColor(myShape, style, codes, ref bColorARGB, ref fColorARGB, subassembly, assembly)) // myShape (Important for color detection)
                        {
                            break;
                        }
                    }
                }

                DesignShape designShape = new DesignShape { Name = string_shape_name, BorderColorARGB = bColorARGB, FillColorARGB = fColorARGB };
                int newIndex = 0;
                int edge = 0;
                int edgeFirst = 0;
                // Links are chained into one outline: each processed link leaves the working copy,
                // and the next is the one whose first point equals the current last point, or,
                // failing that, one whose last point does, which is then walked in reverse.
                var calculatedLinks = myShape.CalculatedLinks.ToList<CalculatedLink>();
                if (calculatedLinks.Count > 0)
                {
                    var myLink = calculatedLinks.First();
                    IEnumerable<CalculatedPoint> points = myLink.CalculatedPoints;
                    do {
                    calculatedLinks.Remove(myLink);
                    ProcessLinkNative(points, crossSect, baseline, station, line, designShape, ref newIndex, ref edge, ref edgeFirst, alignment);
                    // Links belonging to this shape are also struck from the caller's standalone
                    // list so ProcessAppliedAssemblyNative does not export them a second time.
                    RemoveContainedLinkNative(myLink, links);
                    
                    myLink = calculatedLinks.FirstOrDefault(item => item.CalculatedPoints.First().StationOffsetElevationToBaseline ==
                        points.Last().StationOffsetElevationToBaseline);
                    if (myLink == null)
                    {
                        myLink = calculatedLinks.FirstOrDefault(item => item.CalculatedPoints.Last().StationOffsetElevationToBaseline ==
                        points.Last().StationOffsetElevationToBaseline);
                        if (myLink == null)
                        {
                            // The chain stops when no remaining link touches the current end, so
                            // links not connected to it are left out of this shape.
                            break;
                        }
                        points = myLink.CalculatedPoints.Reverse();
                    }
                    else
                    {
                        points = myLink.CalculatedPoints;
                    }
                    } while (calculatedLinks.Count > 0);
                }

                // ReorderEdges expects at least one point; with none, Last throws and the catch
                // below drops the shape.
                ReorderEdges(designShape);
                // The Civil area is copied only when SetClosedArea accepts the outline as closed.
                if (designShape.SetClosedArea())
                {
                    designShape.Area = myShape.Area;
                }
                designShape.SetSide();
                // SetSegment receives the alignment's last stored cross-section, or null when
                // there is none, together with this one.
                designShape.SetSegment(crossSect, alignment.CrossSections.LastOrDefault());
                // The part spans this single station as both start and end.
                region.AddPart(designShape, PartType.Shape, fColorARGB, bColorARGB, true, station, station);
                crossSect.DesignShapes.Add(designShape);
            }
            catch
            {
            }
        }

        private void ReorderEdges(DesignShape designShape)
        {
            // Runs when the first and last points lie in different rings and the last ring has
            // more points than its ring number, e.g. edges 0,0,0,0,1,1,1 give last ring 1 with 3
            // points. The list is then reversed and ring numbers are recomputed from the start
            // with the same CheckEdge rule used while building.
            var lastEdge = designShape.CrossSectionPoints.Last().Edge;
            if (designShape.CrossSectionPoints.First().Edge != lastEdge &&
                designShape.CrossSectionPoints.Count(item => item.Edge == lastEdge) > lastEdge)
            {
                designShape.CrossSectionPoints.Reverse();
                lastEdge = 0;
                var edgeFirst = 0;
                // The first two points go to ring 0 because, as in ProcessLinkNative, CheckEdge is
                // first called once three points exist.
                designShape.CrossSectionPoints[0].Edge = lastEdge;
                designShape.CrossSectionPoints[1].Edge = lastEdge;
                for (int j = 2; j < designShape.CrossSectionPoints.Count; ++j)
                {
                    designShape.CrossSectionPoints[j].Edge = lastEdge;
                    CheckEdge(designShape.CrossSectionPoints[j], designShape, j + 1, ref lastEdge, ref edgeFirst);
                }
            }
        }

        private bool ProcessLinkColor(CalculatedLink myLink, LinkStyle style, IEnumerable<string> codes, ref int colorARGB, Subassembly subassembly, Assembly assembly)
        {
            if (style != null)
            {
                foreach (var code in codes)
                {
                    // Same matching rule as ProcessShapeColor, using the link style's plan display
                    // colour; the single resolved ARGB later serves as both border and fill of the
                    // link part.
                    if (code.StartsWith(style.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var color = style.GetDisplayStylePlan().Color;
                        UpdateColorSource(color, myLink, subassembly, assembly);
                        color = _resolvedColor;
                        if (color != null)
                        {
                            colorARGB = color.ColorValue.ToArgb();
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        private void ProcessStandaloneLinkNative(CalculatedLink myLink, CrossSection crossSect, Baseline baseline, double station, 
            List<Point3d> line, CorridorModel.Alignment alignment, CodeSetStyle corridorCodeSetStyle, Subassembly subassembly, Assembly assembly, 
            CorridorModel.Region region)
        {
            try
            {
                // Name, default colour and style search follow ProcessShapeNative, but over link
                // entries and link styles.
                int colorARGB = 16777215;
                var codes = myLink.CorridorCodes.Count > 0 ? myLink.CorridorCodes.ToArray() : new string[] { "undefined" };
                var string_link_name = codes[0];
                for (int i = 1; i < codes.Length; i++)
                {
                    string_link_name += "-" + codes[i];
                }

                bool colorFound = false;
                if (subassembly == null)
                {
                    subassembly = _ts.GetObject(myLink.SubassemblyBelongedTo.SubassemblyId, OpenMode.ForRead) as Subassembly;
                }
                if (subassembly != null)
                {
                    if (assembly == null)
                    {
                        assembly = _ts.GetObject(subassembly.AssemblyId, OpenMode.ForRead) as Assembly;
                    }
                    if (assembly != null)
                    {
                        var assemblyStyle = _ts.GetObject(assembly.CodeSetStyleId, OpenMode.ForRead) as CodeSetStyle;
                        if (assemblyStyle != null)
                        {
                            foreach (var item in assemblyStyle.Where(item => item.StyleType == SubassemblySubentityStyleType.Link))
                            {
                                var style = _ts.GetObject(item.MaterialAreaFillStyleId, OpenMode.ForRead) as LinkStyle;
                                if (ProcessLinkColor(myLink, style, codes, ref colorARGB, subassembly, assembly))
                                {
                                    colorFound = true;
                                    break;
                                }
                                style = _ts.GetObject(item.RenderMaterialStyleId, OpenMode.ForRead) as LinkStyle;
                                if (ProcessLinkColor(myLink, style, codes, ref colorARGB, subassembly, assembly))
                                {
                                    colorFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (!colorFound && corridorCodeSetStyle != null)
                {
                    foreach (var item in corridorCodeSetStyle.Where(item => item.StyleType == SubassemblySubentityStyleType.Link))
                    {
                        var style = _ts.GetObject(item.MaterialAreaFillStyleId, OpenMode.ForRead) as LinkStyle;
                        if (ProcessLinkColor(myLink, style, codes, ref colorARGB, subassembly, assembly))
                        {
                            colorFound = true;
                            break;
                        }
                        style = _ts.GetObject(item.RenderMaterialStyleId, OpenMode.ForRead) as LinkStyle;
                        if (ProcessLinkColor(myLink, style, codes, ref colorARGB, subassembly, assembly))
                        {
                            colorFound = true;
                            break;
                        }
                    }
                }
                if (!colorFound && linkStyleIDs != null)
                {
                    foreach (var id in linkStyleIDs)
                    {
                        var style = _ts.GetObject(id, OpenMode.ForRead) as LinkStyle;
                        if (ProcessLinkColor(myLink, style, codes, ref colorARGB, subassembly, assembly))
                        {
                            break;
                        }
                    }
                }

                // A standalone link becomes a one-link DesignShape with fresh ring counters; it is
                // marked open, so no area is set.
                DesignShape designShape = new DesignShape { Name = string_link_name, BorderColorARGB = colorARGB, FillColorARGB = colorARGB };
                int newIndex = 0;
                int edge = 0;
                int edgeFirst = 0;
                ProcessLinkNative(myLink.CalculatedPoints, crossSect, baseline, station, line, designShape, ref newIndex, ref edge, ref edgeFirst, alignment);
                designShape.ClosedArea = false;
                designShape.SetSide();
                designShape.SetSegment(crossSect, alignment.CrossSections.LastOrDefault());
                // It is registered as a Link part at this station, with the same colour for fill
                // and border.
                region.AddPart(designShape, PartType.Link, colorARGB, colorARGB, true, station, station);
                crossSect.DesignShapes.Add(designShape);
            }
            catch
            {
            }
        }

        private void ProcessAppliedAssemblyNative(AppliedAssembly myAppliedAssembly, CorridorModel.Region region, Baseline baseline, Autodesk.Civil.DatabaseServices.Alignment oAlign, Profile wayElevation, Profile groundElevation, CorridorModel.Alignment alignment, CrossSection crossSect, double station, List<Point3d> line, CodeSetStyle corridorCodeSetStyle)
        {
            try
            {
                // The section origin is the baseline point at this station with offset 0 and
                // elevation 0; profile elevations default to 0 when the profile is missing.
                Point3d point = new Point3d(station, 0, 0);
                Point3d xyz = baseline.StationOffsetElevationToXYZ(point);
                crossSect.Station = station;
                crossSect.WayElevation = wayElevation != null ? wayElevation.ElevationAt(station) : 0d;
                crossSect.GroundElevation = groundElevation != null ? groundElevation.ElevationAt(station) : 0d;
                crossSect.X = xyz.X;
                crossSect.Y = xyz.Y;
                crossSect.Z = xyz.Z;
                // The section name is the station text with station equations applied by the Civil
                // alignment.
                crossSect.Name = oAlign.GetStationStringWithEquations(station);
                crossSect.Region = region.Id;
                // Per section, all links of the applied subassemblies are collected as standalone
                // candidates and the links inside shapes are counted, so the two totals can be
                // compared.
                _shapesCount = _shapeLinksCount = 0;
                var calculatedLinks = new List<CalculatedLink>();
                foreach (var subAssembly in myAppliedAssembly.GetAppliedSubassemblies())
                {
                    foreach (var link in subAssembly.Links)
                    {
                        calculatedLinks.Add(link);
                    }
                    foreach (var shape in subAssembly.Shapes)
                    {
                        _shapeLinksCount += shape.CalculatedLinks.Count;
                    }
                    _shapesCount += subAssembly.Shapes.Count;
                }
                // When the link total equals the shape-link total, the distinct first codes are
                // compared too: linkCodes gathers those of every subassembly point and pointCodes
                // those of every point on a shape link. Equal counts empty the standalone list;
                // otherwise RemoveContainedLinkNative prunes it while shapes are processed.
                if (calculatedLinks.Count == _shapeLinksCount)
                {
                    var linkCodes = new List<string>();
                    var pointCodes = new List<string>();
                    foreach (var subAssembly in myAppliedAssembly.GetAppliedSubassemblies())
                    {
                        foreach (var p in subAssembly.Points)
                        {
                            if (p.CorridorCodes.Count > 0)
                            {
                                linkCodes.Add(p.CorridorCodes[0]);
                            }
                        }
                        foreach (var shape in subAssembly.Shapes)
                        {
                            foreach (var link in shape.CalculatedLinks)
                            {
                                foreach (var p in link.CalculatedPoints)
                                {
                                    if (p.CorridorCodes.Count > 0)
                                    {
                                        pointCodes.Add(p.CorridorCodes[0]);
                                    }
                                }
                            }
                        }
                    }
                    linkCodes = linkCodes.Distinct().ToList();
                    pointCodes = pointCodes.Distinct().ToList();
                    if (linkCodes.Count == pointCodes.Count)
                    {
                        calculatedLinks.Clear();
                    }
                }
                // Share reported after each shape: e.g. 4 shapes, 10 sections, 1 alignment and 2
                // corridors give 100 / 80 = 1.25. With no shapes the share is infinite but never
                // reported, since the loop below then makes no call.
                var progressPart = 100.0 / (_shapesCount * _sectionsCount * _alignmentsCount * _corridorsCount);
                var assembly = _ts.GetObject(myAppliedAssembly.AssemblyId, OpenMode.ForRead) as Assembly;
                foreach (var subAssembly in myAppliedAssembly.GetAppliedSubassemblies())
                {
                    // Subassembly and assembly are passed on so each shape skips its own lookup.
                    var subassembly = _ts.GetObject(subAssembly.SubassemblyId, OpenMode.ForRead) as Subassembly;
                    foreach (var shape in subAssembly.Shapes)
                    {
                        // Here solving standalone link detection problem
                        ProcessShapeNative(shape, crossSect, baseline, station, line, calculatedLinks, alignment, corridorCodeSetStyle, subassembly, assembly, 
                            region);
                        _setProgress(progressPart);
                    }
                }
                // Links left in the list after all shapes are exported as open parts; their
                // subassembly is looked up per link because null is passed.
                foreach (var link in calculatedLinks)
                {
                    ProcessStandaloneLinkNative(link, crossSect, baseline, station, line, alignment, corridorCodeSetStyle, null, assembly,
                        region);
                }
            }
            catch
            {
            }
        }

        private void ProcessFeaturelineNative(CorridorFeatureLine oLine, CorridorModel.LineType type, CorridorModel.Alignment alignment)
        {
            try
            {
                // Colour and ACI index come from the feature line style's plan display; without a
                // style or colour the fixed ARGB default and index 0 are kept.
                int colorARGB = 16777215;
                short colorIndex = 0;
                var style = _ts.GetObject(oLine.StyleId, OpenMode.ForRead) as FeatureLineStyle;
                if (style != null)
                {
                    var color = style.GetFeatureLineDisplayStylePlan().Color;
                    if (color != null)
                    {
                        colorARGB = color.ColorValue.ToArgb();
                        colorIndex = color.ColorIndex;
                    }
                }
                CorridorModel.FeatureLine featureLine = new CorridorModel.FeatureLine { CodeName = oLine.CodeName, Type = type, ColorARGB = colorARGB, ColorIndex = colorIndex };
                foreach (Autodesk.Civil.DatabaseServices.FeatureLinePoint myPoint in oLine.FeatureLinePoints)
                {
                    // First and Second carry station and offset of each point, beside its world
                    // coordinates and break flag.
                    featureLine.Points.Add(new CorridorModel.FeatureLinePoint { First = myPoint.Station, Second = myPoint.Offset, X = myPoint.XYZ.X, Y = myPoint.XYZ.Y, Z = myPoint.XYZ.Z, IsBreak = myPoint.IsBreak });
                }
                alignment.FeatureLines.Add(featureLine);
            }
            catch
            {
            }
        }

        private void ProcessCorridorNative(Corridor corridor)
        {
            try
            {
                // The roadway's station range is taken from the first baseline only, and is 0 to 0
                // when the corridor has none.
                Baseline baseline = corridor.Baselines.FirstOrDefault();
                CorridorModel.Roadway roadway = new CorridorModel.Roadway
                {
                    Name = corridor.Name,
                    Description = corridor.Description,
                    CorridorID = corridor.ObjectId.ToString(),
                    StationStart = baseline != null ? baseline.StartStation : 0,
                    StationEnd = baseline != null ? baseline.EndStation : 0,
                    Speeds = new List<CorridorModel.DesignSpeed>()
                };

                // The baseline count feeds the progress share; style ids are refreshed only for
                // corridors with baselines, otherwise the previous corridor's arrays stay.
                _alignmentsCount = corridor.Baselines.Count;
                if (_alignmentsCount > 0)
                {
                    codeStyleIDs = _doc.Styles.CodeSetStyles.ToArray();
                    shapeStyleIDs = _doc.Styles.ShapeStyles.ToArray();
                    linkStyleIDs = _doc.Styles.LinkStyles.ToArray();
                }

                foreach (var cBaseline in corridor.Baselines)
                {
                    ProcessBaselineNative(cBaseline, corridor, roadway);
                }
                // The roadway is added after every baseline has been processed; an exception
                // before this point leaves the corridor out of the model.
                _landXML.Roadways.Add(roadway);
            }
            catch
            {
            }
        }

        #endregion

        #region Operation method FillCorridors for each corridor 

        /// <summary>
        /// Generic <see cref="FillCorridorsNative">method</see> for generation of LandXML holding corridor names, setting progress on export with callback and LandXML result callback.
        /// <param name="corridorNames">List of names of corridor to be exported</param>
        /// <param name="dispose"><c>true</c> if disposing database upon operation</param>
        /// <param name="setProgress">Method setting progress of export</param>
        /// <param name="exportResult">Result callback method</param>
        /// </summary>
        public void FillCorridors(List<string> corridorNames, bool dispose,
            SetProgressFunc setProgress = null, ExportResultFunc exportResult = null)
        {
            // Properties are set before ExecuteNative so omitted callbacks fall back to the
            // defaults and the name list is in place when FillCorridorsNative runs.
            CorridorNames = corridorNames;
            SetProgress = setProgress;
            ExportResult = exportResult;
            ExecuteNative(FillCorridorsNative, dispose);
        }

        /// <summary>
        /// Algorithm for assembling the LandXML file by filling the corridors included in name list.
        /// </summary>
        public void FillCorridorsNative()
        {
            try
            {
                // Corridors are chosen by name, those without applied assemblies are dropped, and
                // the remaining count sets the progress share.
                List<Corridor> corridors = new List<Corridor>();
                SelectCorridorsNative(corridors);
                RemoveEmptyCorridorsNative(corridors);
                _corridorsCount = corridors.Count;
                foreach (Corridor corridor in corridors)
                {
                    ProcessCorridorNative(corridor);
                }
                // With nothing to export progress jumps to 100; the result callback runs in both
                // cases, then with a model that has no roadways added by this run.
                if (_corridorsCount == 0)
                {
                    _setProgress(100);
                }
                _exportResult(_landXML);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Generic <see cref="FillAllCorridorsNative">method</see> with no names being applied as static filter lists all the corridor in document.
        /// <param name="dispose"><c>true</c> if disposing database upon operation</param>
        /// <param name="setProgress">Method setting progress of export</param>
        /// <param name="exportResult">Result callback method</param>
        /// </summary>
        public void FillAllCorridors(bool dispose,
            SetProgressFunc setProgress = null, ExportResultFunc exportResult = null)
        {
            // Unlike FillCorridors, the stored name list is left alone because every corridor is
            // taken.
            SetProgress = setProgress;
            ExportResult = exportResult;
            ExecuteNative(FillAllCorridorsNative, dispose);
        }

        /// <summary>
        /// Method respects solution for exporting all the corridors in active document independently of unknown names input. 
        /// </summary>
        public void FillAllCorridorsNative()
        {
            try
            {
                double progress = 1;
                List<Corridor> corridors = new List<Corridor>();
                SelectAllCorridorsNative(corridors);
                RemoveEmptyCorridorsNative(corridors);
                _corridorsCount = corridors.Count;
                // Progress 0 and the model are reported before any corridor is processed, so the
                // callback first sees the model without this run's roadways.
                _setProgress(0);
                _exportResult(_landXML);
                foreach (Corridor corridor in corridors)
                {
                    ProcessCorridorNative(corridor);
                    // Progress here is a fraction of the corridor count: with 4 corridors the
                    // calls report 0.25, 0.5, 0.75 and 1.
                    _setProgress(progress++ / corridors.Count);
                }
                // The filled model is reported a second time only when corridors exist; with none,
                // progress 100 ends the run.
                if (_corridorsCount == 0)
                {
                    _setProgress(100);
                }
                else
                {
                    _exportResult(_landXML);
                }
            }
            catch
            {
                // Any exception escaping the loop reports null as the result.
                _exportResult(null);
            }
        }
        #endregion

        #region Operation method FillCorridor for single or selected corridor 

        /// <summary>
        /// Generic <see cref="FillCorridorNative">method</see> for generation of LandXML containing singe corridor name, setting progress on export with callback and LandXML result callback.
        /// <param name="corridorName">Name of corridor to be exported</param>
        /// <param name="dispose"><c>true</c> if disposing database upon operation</param>
        /// <param name="setProgress">Method setting progress of export</param>
        /// <param name="exportResult">Result callback method</param>
        /// </summary>
        public void FillCorridor(bool dispose, string corridorName = null,
            SetProgressFunc setProgress = null, ExportResultFunc exportResult = null)
        {
            // Any name different from the stored one, null included, replaces it and slot 0 of the
            // name list before the export runs.
            CorridorName = corridorName;
            SetProgress = setProgress;
            ExportResult = exportResult;
            ExecuteNative(FillCorridorNative, dispose);
        }

        /// <summary>
        /// Gets information about document of the corridor name that is to be exported and assembles only that corridor in 
        /// a <see cref="CorridorsLandXml(List{string}, bool, SetProgressFunc, ExportResultFunc)">LandXML file</see> to be imported.
        /// </summary>
        public void FillCorridorNative()
        {
            try
            {
                // _corridorsCount is set to 1 so the progress share covers just this corridor;
                // unlike the list path, the corridor is not checked for applied assemblies, and a
                // missing corridor sets progress to 100.
                Corridor corridor = SelectCorridorNative();
                if (corridor != null)
                {
                    _corridorsCount = 1;
                    ProcessCorridorNative(corridor);
                }
                else
                {
                    _setProgress(100);
                }
                _exportResult(_landXML);
            }
            catch
            {
                _exportResult(null);
            }
        }

        #endregion

        #region Auxiliary functions

        /// <summary>
        /// Names of all corridors in the active document.
        /// <returns>List of names of available corridors</returns><see cref="SelectCorridorsNative(List{Corridor})">Method</see>
        /// </summary>
        public List<string> DocumentCorridorsNames
        {
            get
            {
                // Reads the collection through _doc and _ts, so it yields names only while
                // ExecuteNative has them open; otherwise the exception is caught and the list
                // stays empty or partly filled.
                List<string> corridorNames = new List<string>();
                try
                {
                    foreach (ObjectId id in _doc.CorridorCollection)
                    {
                        Corridor corridor = _ts.GetObject(id, OpenMode.ForRead) as Corridor;
                        corridorNames.Add(corridor.Name);
                    }
                }
                catch
                {
                }
                return corridorNames;
            }
        }

        /// <summary>
        /// LandXML export fills list of corridors selected by user with corridors chosen by names list sent by user.
        /// In the case the names list is empty, no corridor is added.
        /// </summary>
        private void SelectCorridorsNative(List<Corridor> corridors)
        {
            try
            {
                if (_corridorNames.Count > 0)
                {
                    // Matching uses the exact, case-sensitive string equality of List.Contains;
                    // each drawing corridor is checked once, so a name repeated in the list adds
                    // its corridor only once.
                    foreach (ObjectId id in _doc.CorridorCollection)
                    {
                        Corridor corridor = _ts.GetObject(id, OpenMode.ForRead) as Corridor;
                        if (_corridorNames.Contains(corridor.Name))
                        {
                            corridors.Add(corridor);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// LandXML export fills list of all corridors without additional user choice. 
        /// Method traverses the corridor collection to import all available corridors.
        /// </summary>
        private void SelectAllCorridorsNative(List<Corridor> corridors)
        {
            try
            {
                foreach (ObjectId id in _doc.CorridorCollection)
                {
                    // An exception stops collection and leaves the corridors gathered so far.
                    Corridor corridor = _ts.GetObject(id, OpenMode.ForRead) as Corridor;
                    corridors.Add(corridor);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to define <see cref="Corridor">corridor object</see> with name chosen by user and process with the object level 
        /// conversion to LandXML format.
        /// <returns><c>Corridor</c> object for exporting defined by corridor name</returns>
        /// </summary>
        private Corridor SelectCorridorNative()
        {
            try
            {
                if (_corridorName != null)
                {
                    // The first corridor whose name equals the stored name is returned; null comes
                    // back when no name is set, none matches or reading fails.
                    foreach (ObjectId id in _doc.CorridorCollection)
                    {
                        Corridor corridor = _ts.GetObject(id, OpenMode.ForRead) as Corridor;
                        if (corridor != null && corridor.Name == CorridorName)
                        {
                            return corridor;
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        
        /// <summary>
        /// Identification of corridors that do not have any defined region with provided assemblies.
        /// The method identifies by number of baselines with available assemblies and removes corridors of 0 limit.
        /// <param name="corridors">List of all corridors collected for the export</param>
        /// </summary>
        private void RemoveEmptyCorridorsNative(List<Corridor> corridors)
        {
            try
            {
                // Walking backwards lets RemoveAt run without shifting the entries still to be
                // visited.
                for (int i = corridors.Count - 1; i >= 0; --i)
                {
                    Corridor corridor = corridors[i];
                    if (ClearEmptyCorridorNative(corridor))
                    {
                        corridors.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
        }

        private bool ClearEmptyCorridorNative(Corridor corridor)
        {
            try
            {
                // A corridor is empty when no baseline has a region with applied assemblies. For
                // example, one baseline whose regions carry 0 and 3 assemblies and one whose
                // single region carries 0 give region counts 1 and 0, so one baseline remains and
                // the corridor is kept.
                var count = corridor.Baselines.Count;
                for (int j = corridor.Baselines.Count - 1; j >= 0; --j)
                {
                    Baseline baseline = corridor.Baselines[j];
                    var subcount = baseline.BaselineRegions.Count;
                    for (int k = baseline.BaselineRegions.Count - 1; k >= 0; --k)
                    {
                        if (baseline.BaselineRegions[k].AppliedAssemblies.Count <= 0)
                        {
                            --subcount;
                        }
                    }
                    if (subcount <= 0)
                    {
                        --count;
                    }
                }
                return count <= 0;
            }
            catch
            {
                // A corridor that cannot be read is treated as empty and removed.
                return true;
            }
        }
        #endregion

        #region FillReferencePoints operation

        /// <summary> Fill LandXML with two user selected source reference points.</summary>
        /// <param name="dispose"><c>true</c> if disposing database upon operation</param>
        public void FillReferencePointsNative(bool dispose)
        {
            ExecuteNative(() => {
                // The drawing window is made visible before picking; this and the prompts need an
                // active document, and any exception makes ExecuteNative report null.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Window.Visible = true;

                PromptPointResult firstPoint = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetPoint("Select first source reference point.");
                // Cancelling the first prompt leaves the source points unchanged; cancelling the
                // second keeps the newly picked first point.
                if (firstPoint.Status != PromptStatus.OK)
                {
                    return;
                }
                var firstPointRes = firstPoint.Value;
                Point3D firstPointModelPoint = new Point3D { X = firstPointRes.X, Y = firstPointRes.Y, Z = firstPointRes.Z };
                // Slots 0 and 1 are replaced on later runs, so repeated picks never grow the list
                // past two points.
                if (_landXML.SourcePoints.Count < 1)
                {
                    _landXML.SourcePoints.Add(firstPointModelPoint);
                }
                else
                {
                    _landXML.SourcePoints[0] = firstPointModelPoint;
                }
                
                PromptPointResult secondPoint = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetPoint("Select second source reference point.");
                if (secondPoint.Status != PromptStatus.OK)
                {
                    return;
                }
                var secondPointRes = secondPoint.Value;
                Point3D secondPointModelPoint = new Point3D { X = secondPointRes.X, Y = secondPointRes.Y, Z = secondPointRes.Z };
                if (_landXML.SourcePoints.Count < 2)
                {
                    _landXML.SourcePoints.Add(secondPointModelPoint);
                }
                else
                {
                    _landXML.SourcePoints[1] = secondPointModelPoint;
                }

            }, dispose);
        }

        #endregion

        /// <summary>
        /// No setup or teardown is done on load or unload; all state is created when the LISP
        /// functions and commands run.
        /// </summary>
        void IExtensionApplication.Initialize()
        {
        }

        void IExtensionApplication.Terminate()
        {
        }
    }
}
