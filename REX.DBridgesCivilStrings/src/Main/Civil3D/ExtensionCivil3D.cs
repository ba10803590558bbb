/*
 * Turns the strings of a bridge, picked from the drawing's corridors, into Civil 3D alignments,
 * each with an optional surface profile and a layout profile built from the string's elevations.
 * OnInitialize lets the user pick the bridge, reads the AlignmentInfo records that earlier runs
 * stored on alignments, and builds one StringDataCreationInfo per bridge string through
 * CreateInfo, which reuses a matching record's settings. OnCanRun validates the infos in
 * StringsToBeCreated. OnRun then removes stored alignments whose bridge element is gone, and
 * creates each string's alignment or, when one of that name exists, builds a temporary alignment
 * and moves its geometry and profiles into the existing one. Drawing objects are read and written
 * in short AutoCAD transactions, and the lookup lists of sites, styles, label sets, surfaces and
 * layers are filled lazily, all in one pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.CivilSupport;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Extension.Common;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs.Bridge;
using REX.Bridges.Common.Resources.Strings;
using REX.DBridgesCivilStrings.Resources.Strings;
using REX.DBridgesCivilStrings.Strings;
using RoadDataModel;
using RoadDataModel.Common;

namespace REX.DBridgesCivilStrings.Main.Civil3D
{
    /// <summary>
    /// Holds the drawing lookup lists and the per-string creation infos that initialization,
    /// validation and run share. AcadDocumentRef, CivilDocumentRef and the Extension whose Errors
    /// list collects every problem are not declared in this class and are used as inherited.
    /// </summary>
    class ExtensionCivil3D : BExtensionCivil3D
    {
        /// <summary>
        /// Sites in current Civil 3D Project
        /// </summary>
        private BindingList<DBObjectInfo> _sites;

        /// <summary>
        /// Alignment styles in current Civil 3D Project
        /// </summary>
        private BindingList<DBObjectInfo> _styles;

        /// <summary>
        /// LabelSets of all alignments, extracted from the current Civil 3D Project
        /// </summary>
        private BindingList<DBObjectInfo> _labelSets;

        /// <summary>
        /// Surfaces, extracted from current Civil 3D Project.
        /// </summary>
        private BindingList<DBObjectInfo> _surfaces;

        /// <summary>
        /// Profile styles from the current Civil 3D Project
        /// </summary>
        private BindingList<DBObjectInfo> _profileStyles;

        /// <summary>
        /// Profile label sets from the current Civil 3D Project
        /// </summary>
        private BindingList<DBObjectInfo> _profileLabelSets;

        /// <summary>
        /// List of all Alignments, existing in the current Civil 3D Project
        /// </summary>
        private List<DBObjectInfo> _existingAlignments;

        /// <summary>
        /// Layers, extracted from the current Civil 3D Project.
        /// </summary>
        private List<DBObjectInfo> _layers;

        /// <summary>
        /// List with all existing StringData objects in the current Bridge
        /// </summary>
        internal List<StringDataCreationInfo> AllBridgeStrings = new List<StringDataCreationInfo>();

        /// <summary>
        /// Stores all alignmentinfo objects. Used for Retrieving alignment info before init of list of StringDataCreationInfo objects
        /// </summary>
        private List<AlignmentInfo> _deserializedAlignments = new List<AlignmentInfo>();

        /// <summary>
        /// List of StringDataCreationInfo that reflect which strings to be created
        /// </summary>
        private BindingList<StringDataCreationInfo> _stringsToBeCreated = new BindingList<StringDataCreationInfo>();

        /// <summary>
        /// Only hands the extension to the base. The lists are filled later, either lazily or
        /// during OnInitialize.
        /// </summary>
        public ExtensionCivil3D(Extension extension) : base(extension)
        {
        }

        /// <summary>
        /// Explicit cast of the base ThisExtension, so it throws InvalidCastException if that
        /// object is not an Extension. Its Bridge is checked after the bridge selection dialog in
        /// OnInitialize.
        /// </summary>
        internal Extension ThisMainExtension => (Extension) ThisExtension;

        public override void OnRun()
        {
            // The base run goes first, then one transaction deletes stale alignments. Any
            // exception inside it aborts the whole cleanup, so none of the removals is kept.
            base.OnRun();
            using (Transaction ts = AcadDocumentRef.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    // An alignment is stale when a stored AlignmentInfo is tied to it by ObjectId
                    // and the bridge no longer has the element id that record names. Alignments
                    // without a record are left alone.
                    foreach (DBObjectInfo info in ExistingAlignments)
                    {
                        AlignmentInfo alInfo = DeseriaizedAlignments.Where(i => i.AlignmentId == info.ObjectId)
                            .FirstOrDefault();
                        if (alInfo != null)
                        {
                            if (ThisMainExtension.Bridge.GetElementByID(alInfo.BSpannedElementId) == null)
                            {
                                RemoveAlignment(info.ObjectId, ts);
                            }
                        }
                    }

                    ts.Commit();
                }
                catch
                {
                    ts.Abort();
                }
            }

            // Each info the user left in StringsToBeCreated yields one alignment, in list order.
            // Every CreateAlignment call runs its own transactions, so a failure in one string
            // does not undo the strings before it.
            foreach (StringDataCreationInfo creationInfo in StringsToBeCreated)
            {
                // An existing name reaches this branch, once ValidateStrings has passed, only for
                // infos marked CanUpdate, because ValidateStrings reports a name clash for every
                // other info.
                if (AlignmentExists(creationInfo.AlignmentName))
                {
                    ObjectId alignmentId = ObjectId.Null;
                    // Takes the ObjectId of the first cached alignment whose name matches exactly
                    // (ordinal, case-sensitive), the same test AlignmentExists used.
                    foreach (DBObjectInfo info in ExistingAlignments)
                    {
                        if (info.Name.Equals(creationInfo.AlignmentName))
                        {
                            alignmentId = info.ObjectId;
                            break;
                        }
                    }

                    // The info's name is overwritten before the temporary alignment is built.
                    // UpdateAlignment then moves that alignment's lines, style, layer, labels and
                    // profiles into the existing alignment found above and deletes the temporary
                    // one, so the existing alignment keeps its own name and ObjectId.
                    creationInfo.AlignmentName = new Guid().ToString();
                    ObjectId newAlId = CreateAlignment(creationInfo);
                    UpdateAlignment(newAlId, alignmentId, creationInfo);
                }
                else
                {
                    // No alignment has this name, so the new alignment is created directly under
                    // the info's name.
                    CreateAlignment(creationInfo);
                }
            }
        }

        /// <summary>
        /// Returns false, after an error box and an error entry, when the drawing has no corridors
        /// or the dialog yields no bridge. Otherwise it loads the stored alignment records, builds
        /// the string infos and then hands over to the base initialization.
        /// </summary>
        public override bool OnInitialize()
        {
            List<ObjectId> corridors = new List<ObjectId>();
            // Collects every corridor id in the drawing for the bridge selection dialog.
            foreach (ObjectId corridor in CivilDocumentRef.CorridorCollection)
            {
                corridors.Add(corridor);
            }

            if (corridors.Count != 0)
            {
                BCivilRoadDefinitionForm dialog = new BCivilRoadDefinitionForm(Extension, corridors);
                // The dialog reads the drawing inside this transaction. If it throws, the
                // transaction is aborted and the exception is not rethrown, so the Bridge check
                // below decides the outcome either way.
                using (Transaction ts = AcadDocument.TransactionManager.StartTransaction())
                {
                    try
                    {
                        dialog.GetBridge(AcadDocument.Editor, ts, out bool _);
                        ts.Commit();
                    }
                    catch
                    {
                        ts.Abort();
                    }
                }

                dialog.Dispose();

                // Without a bridge there are no strings to extract: the user sees an error box, a
                // default error entry is recorded and initialization reports failure.
                if (ThisMainExtension.Bridge == null)
                {
                    MessageBox.Show(BCivilIntegration.noBridgeSelected,
                        BCivilIntegration.errorMessageBoxHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Extension.Errors.Add(default(BExtensionError));
                    corridors.Clear();
                    return false;
                }
            }
            else
            {
                // A drawing without corridors gives the dialog nothing to choose from, so
                // initialization stops here with the same error handling.
                MessageBox.Show(BCivilIntegration.noCorridors, BCivilIntegration.errorMessageBoxHeader,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Extension.Errors.Add(default(BExtensionError));
                corridors.Clear();

                return false;
            }

            // DeserializeAllAlignments must run before InitAllBridgeStrings, because CreateInfo
            // matches each string against DeseriaizedAlignments to reuse a previous run's
            // settings. In the reverse order every string would get the default settings and none
            // would be marked CanUpdate.
            if (ThisMainExtension.Bridge != null)
            {
                DeserializeAllAlignments();
                InitAllBridgeStrings();
            }

            corridors.Clear();
            // Errors collected while initializing are cleared once a bridge and its strings are
            // ready, so base.OnInitialize starts with an empty list.
            Extension.Errors.Clear();
            return base.OnInitialize();
        }

        /// <summary>
        /// Nothing happens at this stage; alignments are built in OnRun.
        /// </summary>
        public override void OnCreate()
        {
        }

        /// <summary>
        /// Gets the bridge strings. Fills AllBridgeStrings with processed data
        /// </summary>
        private void InitAllBridgeStrings()
        {
            // Rebuilds AllBridgeStrings from scratch, one creation info per available string, in
            // the order the bridge returns them. Each CreateInfo call may open a transaction to
            // read a previously created alignment.
            BindingList<StringData> stringList = ThisMainExtension.Bridge.GetAllAvailableStrings();
            AllBridgeStrings = new List<StringDataCreationInfo>();
            foreach (StringData sd in stringList)
            {
                AllBridgeStrings.Add(CreateInfo(sd));
            }
        }

        /// <summary>
        /// Property to get the DeserializedAlignments
        /// </summary>
        public List<AlignmentInfo> DeseriaizedAlignments
        {
            get => _deserializedAlignments;
            set => _deserializedAlignments = value;
        }

        /// <summary>
        /// Gets the current AutoCAD document
        /// </summary>
        private Document AcadDocument => ThisMainExtension.ExtensionCivil.AcadDocumentRef;

        public override bool OnCanRun()
        {
            // The non-short-circuit & makes ValidateStrings run, and add its errors to
            // Extension.Errors, even when the base check already fails.
            return base.OnCanRun() & ValidateStrings();
        }

        #region operations with Alignments

        /// <summary>
        /// Removes an existing Alignment with it's Profiles
        /// </summary>
        /// <param name="alId">ObjectId of Alignment</param>
        /// <param name="ts">Transaction used to open the Alignment</param>
        public void RemoveAlignment(ObjectId alId, Transaction ts)
        {
            // Precondition: alId must refer to an alignment opened through the caller's
            // transaction ts. The erasures take effect only when the caller commits ts.
            Alignment alignment = ts.GetObject(alId, OpenMode.ForWrite) as Alignment;
            // Entities are removed one at a time from index 0 until none remain, before the
            // alignment itself is erased.
            while (alignment.Entities.Count > 0)
            {
                alignment.Entities.RemoveAt(0);
            }

            // Each profile of the alignment is emptied and erased first, so no profile is left
            // attached to the erased alignment.
            foreach (ObjectId pId in alignment.GetProfileIds())
            {
                Profile profile = ts.GetObject(pId, OpenMode.ForWrite) as Profile;
                while (profile.Entities.Count > 0)
                {
                    profile.Entities.RemoveAt(0);
                }

                profile.Erase();
                // Dispose after Erase releases only the managed wrapper; the erase itself becomes
                // permanent when ts commits.
                profile.Dispose();
            }

            alignment.Erase();
            alignment.Dispose();
        }

        /// <summary>
        /// Updates all StringDataCreationInfo properties from existing alignment
        /// </summary>
        /// <param name="sdci"></param>
        /// <param name="alignment"></param>
        /// <param name="alInfo"></param>
        /// <param name="ts"></param>
        public void UpdateSDCIFromAlignment(StringDataCreationInfo sdci, Alignment alignment, AlignmentInfo alInfo,
            Transaction ts)
        {
            sdci.StyleId = alignment.StyleId;
            // Siteless alignments give ObjectId.Null here. CreateInfo afterwards overwrites SiteId
            // from the stored record or from the first site.
            if (!alignment.IsSiteless)
            {
                sdci.SiteId = alignment.SiteId;
            }
            else
            {
                sdci.SiteId = ObjectId.Null;
            }

            // ProfileStyleId comes from the first profile, in GetProfileIds order, whose type is
            // not FinishedGround. If there are no profiles, or all of them are FinishedGround,
            // ProfileStyleId keeps its earlier value.
            foreach (ObjectId pId in alignment.GetProfileIds())
            {
                Profile profile = ts.GetObject(pId, OpenMode.ForRead) as Profile;
                if (profile.ProfileType != ProfileType.FinishedGround)
                {
                    sdci.ProfileStyleId = profile.StyleId;
                    profile.Dispose();
                    break;
                }
                else
                {
                    profile.Dispose();
                }
            }
        }

        /// <summary>
        /// Checks whether alignment with this name exists in the current document
        /// </summary>
        /// <param name="alName"></param>
        /// <returns></returns>
        private bool AlignmentExists(string alName)
        {
            // Compares against the cached ExistingAlignments names using ordinal, case-sensitive
            // string equality, so "Road" and "road" are different names. The cache is filled on
            // first use and is not refreshed afterwards.
            IEnumerable<string> names = ExistingAlignments.Select(alInfo => alInfo.Name);
            return names.Contains(alName);
        }

        /// <summary>
        /// Validates all StringDataCreationInfo objects
        /// </summary>
        /// <returns></returns>
        private bool ValidateStrings()
        {
            // Every problem found becomes a REX_FATAL error in Extension.Errors. All infos are
            // checked rather than stopping at the first problem, so the user sees every issue at
            // once.
            List<string> duplicateMsgs = new List<string>();
            bool stringProblemExists = false;
            foreach (StringDataCreationInfo sdci in _stringsToBeCreated)
            {
                // Counts the infos that share this name; a name used by several infos is recorded
                // only once. Example: the names A, A, B give duplicateMsgs = [A] and exactly one
                // duplicate error.
                if (_stringsToBeCreated.Where(sd => sd.AlignmentName.Equals(sdci.AlignmentName)).Count() > 1)
                {
                    if (!duplicateMsgs.Contains(sdci.AlignmentName))
                    {
                        duplicateMsgs.Add(sdci.AlignmentName);
                    }
                }
            }

            if (duplicateMsgs.Count > 0)
            {
                stringProblemExists = true;
                foreach (string errMsg in duplicateMsgs)
                {
                    string message = Texts.ErrorText_MoreThanOneAlignmentWithTheSameName + ": " + errMsg;
                    Extension.Errors.Add(Texts.ErrorText_DuplicateFound, message, null,
                        Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                }
            }

            foreach (StringDataCreationInfo sdci in StringsToBeCreated)
            {
                // Only infos not marked CanUpdate must use a new name. Infos marked CanUpdate are
                // expected to match an alignment from an earlier run, which OnRun updates in
                // place.
                if (!sdci.CanUpdate)
                {
                    if (AlignmentExists(sdci.AlignmentName))
                    {
                        stringProblemExists = true;
                        string message = Texts.ErrorText_AlitgnmentExists + " " + sdci.AlignmentName;
                        Extension.Errors.Add(Texts.ErrorName_AlignmentExists, message, null,
                            Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                    }
                }

                // Each of the four style and label set ids is checked separately, so a single info
                // can add up to four errors, each naming its StringFullName.
                if (sdci.StyleId.Equals(ObjectId.Null))
                {
                    stringProblemExists = true;
                    string message = Texts.ErrorText_MissingStyleId + ": " + sdci.StringFullName;
                    Extension.Errors.Add(Texts.ErrorName_MissingStyleId, message, null,
                        Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                }

                if (sdci.LabelSetId.Equals(ObjectId.Null))
                {
                    stringProblemExists = true;
                    string message = Texts.ErrorText_MissingLabelSetId + ": " + sdci.StringFullName;
                    Extension.Errors.Add(Texts.ErrorName_MissingLabelSetId, message, null,
                        Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                }

                if (sdci.ProfileStyleId.Equals(ObjectId.Null))
                {
                    stringProblemExists = true;
                    string message = Texts.ErrorText_MissingProfileStyleId + ": " + sdci.StringFullName;
                    Extension.Errors.Add(Texts.ErrorName_MissingProfileStyleId, message, null,
                        Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                }

                if (sdci.ProfileLabelSetId.Equals(ObjectId.Null))
                {
                    stringProblemExists = true;
                    string message = Texts.ErrorText_MissingProfileLabelSetId + ": " + sdci.StringFullName;
                    Extension.Errors.Add(Texts.ErrorName_MissingProfileLabelSetId, message, null,
                        Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                }

            }

            // Returns true only when no duplicate name, name clash or missing id was found.
            return !stringProblemExists;
        }

        /// <summary>
        /// This property contains StringDataCreationInfo objects that reflect strings that need to be created
        /// </summary>
        public BindingList<StringDataCreationInfo> StringsToBeCreated => _stringsToBeCreated;

        #endregion


        #region Object Info Lists

        /// <summary>
        /// Profile label sets from the current Civil 3D Project
        /// </summary>
        public BindingList<DBObjectInfo> ProfileLabelSets
        {
            get
            {
                // Any missing list triggers FillDocumentInfo, which rebuilds all seven lookup
                // lists at once as new instances. After that first fill, each getter returns the
                // same list object until a later fill replaces it.
                if (_profileLabelSets == null)
                {
                    FillDocumentInfo();
                }

                return _profileLabelSets;
            }
        }

        /// <summary>
        /// Profile styles from the current Civil 3D Project
        /// </summary>
        public BindingList<DBObjectInfo> ProfileStyles
        {
            get
            {
                if (_profileStyles == null)
                {
                    FillDocumentInfo();
                }

                return _profileStyles;
            }
        }

        /// <summary>
        /// Surfaces, extracted from current Civil 3D Project.
        /// </summary>
        public BindingList<DBObjectInfo> Surfaces
        {
            get
            {
                if (_surfaces == null)
                {
                    FillDocumentInfo();
                }

                return _surfaces;
            }
        }

        /// <summary>
        /// Sites in current Civil 3D Project
        /// </summary>
        public BindingList<DBObjectInfo> Sites
        {
            get
            {
                if (_sites == null)
                {
                    FillDocumentInfo();
                }

                return _sites;
            }
        }

        /// <summary>
        /// Alignment styles in current Civil 3D Project
        /// </summary>
        public BindingList<DBObjectInfo> Styles
        {
            get
            {
                if (_styles == null)
                {
                    FillDocumentInfo();
                }

                return _styles;
            }
        }

        /// <summary>
        /// LabelSets of all alignments, extracted from the current Civil 3D Project
        /// </summary>
        public BindingList<DBObjectInfo> LabelSets
        {
            get
            {
                if (_labelSets == null)
                {
                    FillDocumentInfo();
                }

                return _labelSets;
            }
        }

        /// <summary>
        /// List of all Alignments, existing in the current Civil 3D Project
        /// </summary>
        public List<DBObjectInfo> ExistingAlignments
        {
            get
            {
                // Filled once from CivilDocumentRef.GetAlignmentIds and then cached. Alignments
                // that OnRun later creates or removes do not change this list.
                if (_existingAlignments == null)
                {
                    _existingAlignments = new List<DBObjectInfo>();
                    // A failure while reading aborts the transaction; the names read up to that
                    // point stay in the list, and the list stays cached.
                    using (Transaction ts = AcadDocumentRef.Database.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            foreach (ObjectId id in CivilDocumentRef.GetAlignmentIds())
                            {
                                Alignment alignment = ts.GetObject(id, OpenMode.ForRead) as Alignment;
                                _existingAlignments.Add(new DBObjectInfo(alignment.Name, id));
                                alignment.Dispose();
                            }

                            ts.Commit();
                        }
                        catch
                        {
                            ts.Abort();
                        }
                    }
                }

                return _existingAlignments;
            }
        }

        public List<DBObjectInfo> Layers
        {
            get
            {
                if (_layers == null)
                {
                    FillDocumentInfo();
                }

                return _layers;
            }
        }

        /// <summary>
        /// Reads the drawing's sites, alignment styles and label sets, surfaces, profile styles and
        /// label sets, and layers into the lists above, each object by its name and id, in the
        /// drawing's order (CreateInfo takes the first of a list as the default).
        /// </summary>
        private void FillDocumentInfo()
        {
            // Every list is replaced before reading, so a repeated call discards the earlier
            // contents instead of appending to them.
            CivilDocument cDoc = CivilDocumentRef;
            _sites = new BindingList<DBObjectInfo>();
            _styles = new BindingList<DBObjectInfo>();
            _labelSets = new BindingList<DBObjectInfo>();
            _surfaces = new BindingList<DBObjectInfo>();
            _profileStyles = new BindingList<DBObjectInfo>();
            _profileLabelSets = new BindingList<DBObjectInfo>();
            _layers = new List<DBObjectInfo>();
            // There is no catch here: a failed read or cast throws to the caller, and disposing
            // the uncommitted transaction aborts it.
            using (Transaction ts = AcadDocumentRef.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in cDoc.GetSiteIds())
                {
                    _sites.Add(new DBObjectInfo(((Site) ts.GetObject(id, OpenMode.ForRead)).Name, id));
                }

                foreach (ObjectId id in cDoc.Styles.AlignmentStyles)
                {
                    _styles.Add(new DBObjectInfo(((Autodesk.Civil.DatabaseServices.Styles.StyleBase) ts.GetObject(id, OpenMode.ForRead)).Name, id));
                }

                foreach (ObjectId id in cDoc.Styles.LabelSetStyles.AlignmentLabelSetStyles)
                {
                    _labelSets.Add(new DBObjectInfo(((Autodesk.Civil.DatabaseServices.Styles.StyleBase) ts.GetObject(id, OpenMode.ForRead)).Name, id));
                }

                foreach (ObjectId id in cDoc.GetSurfaceIds())
                {
                    _surfaces.Add(new DBObjectInfo(((Autodesk.Civil.DatabaseServices.Surface) ts.GetObject(id, OpenMode.ForRead)).Name, id));
                }

                foreach (ObjectId id in cDoc.Styles.ProfileStyles)
                {
                    _profileStyles.Add(new DBObjectInfo(((Autodesk.Civil.DatabaseServices.Styles.StyleBase) ts.GetObject(id, OpenMode.ForRead)).Name, id));
                }

                foreach (ObjectId id in cDoc.Styles.LabelSetStyles.ProfileLabelSetStyles)
                {
                    _profileLabelSets.Add(new DBObjectInfo(((Autodesk.Civil.DatabaseServices.Styles.StyleBase) ts.GetObject(id, OpenMode.ForRead)).Name, id));
                }

                // Layers are listed in layer-table order. CreateInfo's fallbacks read _layers[0],
                // which has an entry because AutoCAD drawings always contain layer 0.
                LayerTable layerTable = (LayerTable) ts.GetObject(AcadDocumentRef.Database.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId id in layerTable)
                {
                    _layers.Add(new DBObjectInfo(((LayerTableRecord) ts.GetObject(id, OpenMode.ForRead)).Name, id));
                }

                ts.Commit();
            }
        }

        #endregion

        #region Creation of the Alignment, Profiles and Polylines

        /// <summary>
        /// Creates StringDataCreationInfo object from StringData object, will take required info from existing Alignment, if one exists
        /// </summary>
        /// <param name="sd">StringData object</param>
        /// <returns></returns>
        public StringDataCreationInfo CreateInfo(StringData sd)
        {
            // Only _sites is tested, but FillDocumentInfo fills every list, so the _layers,
            // _surfaces and _labelSets reads below have data.
            if (_sites == null)
            {
                FillDocumentInfo();
            }

            StringDataCreationInfo sdci = new StringDataCreationInfo(sd);
            // The drawing-wide alignment and profile settings supply the default style and label
            // set ids for new alignments.
            SettingsAlignment sa = CivilDocumentRef.Settings.GetSettings<SettingsAlignment>();
            SettingsProfile sp = CivilDocumentRef.Settings.GetSettings<SettingsProfile>();
            
            // A stored record matches when the bridge id, the spanned element id and the string
            // short name are all equal; the first such record is used.
            AlignmentInfo alInfo = DeseriaizedAlignments.Where(e =>
                e.BridgeId == sd.Element.Bridge.Id && e.BSpannedElementId == sd.Element.ID &&
                e.StringName == sd.ShortName
            ).FirstOrDefault();

            if (alInfo != null)
            {
                // The label set ids get the settings defaults before the transaction, so they stay
                // set even if reading the old alignment fails. CanUpdate marks the info as
                // refreshing an existing alignment, which lets ValidateStrings accept the existing
                // name.
                sdci.ProfileLabelSetId = sp.StyleSettings.ProfileLabelSetId.Value;
                sdci.LabelSetId = sa.StyleSettings.AlignmentLabelSetId.Value;
                sdci.CanUpdate = true;

                using (Transaction ts = AcadDocumentRef.Database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        Alignment al = ts.GetObject(alInfo.AlignmentId, OpenMode.ForRead) as Alignment;
                        UpdateSDCIFromAlignment(sdci, al, alInfo, ts);
                        // Stored ids are strings and are compared with ObjectId.ToString() of the
                        // current lists. Without a match, the first layer, surface and site of the
                        // drawing are used, and the label set falls back to the settings default.
                        // Example: a stored SurfaceId that matches no surface sets SurfaceId to
                        // _surfaces[0].
                        DBObjectInfo layer = _layers.Where(e => e.ObjectId.ToString() == alInfo.LayerId)
                            .FirstOrDefault();
                        sdci.LayerId = layer != null ? layer.ObjectId : _layers[0].ObjectId;

                        DBObjectInfo surface = _surfaces.Where(e => e.ObjectId.ToString() == alInfo.SurfaceId)
                            .FirstOrDefault();
                        // The _surfaces[0] and _sites[0] fallbacks need at least one surface and
                        // one site. An empty list throws, the catch aborts, and the fields after
                        // that point keep their earlier values.
                        sdci.SurfaceId = surface != null ? surface.ObjectId : _surfaces[0].ObjectId;

                        DBObjectInfo site = _sites.Where(e => e.ObjectId.ToString() == alInfo.SiteId)
                            .FirstOrDefault();
                        sdci.SiteId = site != null ? site.ObjectId : _sites[0].ObjectId;

                        DBObjectInfo labelSet = _labelSets.Where(e => e.ObjectId.ToString() == alInfo.LabelSetId)
                            .FirstOrDefault();
                        sdci.LabelSetId = labelSet != null ? labelSet.ObjectId : sa.StyleSettings.AlignmentLabelSetId.Value;

                        al.Dispose();
                        ts.Commit();
                    }
                    catch
                    {
                        ts.Abort();
                    }
                }
            }
            else
            {
                // Without a record the info gets the first site if any, the first layer, the first
                // surface if any, and style and label set ids from the drawing settings. SiteId
                // and SurfaceId keep their constructed values when the drawing has no sites or
                // surfaces.
                if (_sites.Count > 0)
                {
                    sdci.SiteId = _sites[0].ObjectId;
                }

                sdci.LayerId = _layers[0].ObjectId;
                sdci.LabelSetId = sa.StyleSettings.AlignmentLabelSetId.Value;
                sdci.StyleId = sa.StyleSettings.AlignmentStyleId.Value;
                if (_surfaces.Count > 0)
                {
                    sdci.SurfaceId = _surfaces[0].ObjectId;
                }

                sdci.ProfileLabelSetId = sp.StyleSettings.ProfileLabelSetId.Value;
                sdci.ProfileStyleId = sp.StyleSettings.ProfileStyleId.Value;
            }

            return sdci;
        }

        public ObjectId CreatePolyline(StringDataCreationInfo sdci)
        {
            // Reads the string's 3D points from its bridge element by short name and appends a
            // simple, open 3D polyline through them to model space.
            StringData sd = sdci.StringData;
            IList<BXyz> points = sd.Element.AsISupportsStringsBElement.GetStringPoints(sd.ShortName);
            Database adb = AcadDocumentRef.Database;
            // new ObjectId() equals ObjectId.Null, and callers get that value back if anything in
            // the transaction throws.
            ObjectId polylineId = new ObjectId();
            using (Transaction tx = adb.TransactionManager.StartTransaction())
            {
                try
                {
                    Point3dCollection vertices = new Point3dCollection();
                    foreach (BXyz pt in points)
                    {
                        // AsPoint3d converts each bridge point into drawing coordinates; the
                        // vertex order follows GetStringPoints.
                        vertices.Add(Extension.ExtensionCivil.AsPoint3d(pt));
                    }

                    using (Polyline3d pline = new Polyline3d(Poly3dType.SimplePoly, vertices, false))
                    using (BlockTable acBlkTbl = tx.GetObject(adb.BlockTableId, OpenMode.ForRead) as BlockTable)
                    using (BlockTableRecord acBlkTblRec =
                        tx.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord)
                    {
                        acBlkTblRec.AppendEntity(pline);
                        // AddNewlyCreatedDBObject registers the polyline with the transaction, and
                        // pline.Id is valid once AppendEntity has run, so the id is read after
                        // both calls.
                        tx.AddNewlyCreatedDBObject(pline, true);
                        polylineId = pline.Id;
                        tx.Commit();
                    }
                }
                catch
                {
                    tx.Abort();
                }
            }

            return polylineId;
        }

        private void UpdateAlignment(ObjectId newId, ObjectId oldId, StringDataCreationInfo sdci)
        {
            // Runs in one transaction without a catch: an exception propagates, and the
            // uncommitted transaction is aborted on dispose, leaving both alignments as they were.
            Database db = AcadDocumentRef.Database;

            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                Alignment existingAlignment = ts.GetObject(oldId, OpenMode.ForWrite) as Alignment;

                // The old geometry is removed first, so SwepEntities rebuilds the chain of lines
                // starting from an empty entity list.
                while (existingAlignment.Entities.Count > 0)
                {
                    existingAlignment.Entities.RemoveAt(0);
                }

                Alignment newAlignment = ts.GetObject(newId, OpenMode.ForWrite) as Alignment;

                // The order is: copy the lines, style and layer, replace the label ids, then the
                // two profiles, and finally remove the temporary alignment. Its profiles must be
                // read before RemoveAlignment erases them.
                SwepEntities(existingAlignment, newAlignment);
                existingAlignment.StyleId = newAlignment.StyleId;
                existingAlignment.LayerId = newAlignment.LayerId;

                existingAlignment.GetAlignmentLabelIds().Clear();
                foreach (ObjectId id in newAlignment.GetAlignmentLabelIds())
                {
                    existingAlignment.GetAlignmentLabelIds().Add(id);
                }

                SwepExistingGroundProfile(existingAlignment, newAlignment, ts, sdci);
                SwepLayoutProfile(existingAlignment, newAlignment, ts);

                RemoveAlignment(newAlignment.Id, ts);

                // Disposing after the commit releases only the wrappers.
                ts.Commit();

                existingAlignment.Dispose();
                newAlignment.Dispose();
            }

        }

        private void SwepLayoutProfile(Alignment oldAlignment, Alignment newAlignment, Transaction ts)
        {
            // Copies the layout profile, found by the name Texts.LayoutProfile, from the temporary
            // alignment to the existing one. Only tangent entities are copied, each as a fixed
            // tangent through its two through points.
            ObjectIdCollection oldProfiles = oldAlignment.GetProfileIds();
            ObjectIdCollection newProfiles = newAlignment.GetProfileIds();

            Profile fromP = null;
            Profile toP = null;
            foreach (ObjectId profileId in newProfiles)
            {
                fromP = ts.GetObject(profileId, OpenMode.ForRead) as Profile;
                if (fromP.Name.Equals(GetLayoutProfileName()))
                {
                    foreach (ObjectId id in oldProfiles)
                    {
                        // If several old profiles carry the layout name, the last one in
                        // GetProfileIds order becomes the target.
                        Profile toPp = ts.GetObject(id, OpenMode.ForWrite) as Profile;
                        if (toPp.Name.Equals(GetLayoutProfileName()))
                        {
                            toPp.Dispose();
                            toP = ts.GetObject(id, OpenMode.ForWrite) as Profile;
                        }
                    }

                    // When the existing alignment has no layout profile, one is created for it.
                    if (toP == null)
                    {
                        // The new profile gets the old alignment's layer, the source profile's
                        // style and the drawing's default profile label set.
                        ObjectId newPId = Profile.CreateByLayout(GetLayoutProfileName(), oldAlignment.Id,
                            oldAlignment.LayerId, fromP.StyleId,
                            CivilDocumentRef.Settings.GetSettings<SettingsProfile>().StyleSettings.ProfileLabelSetId.Value);
                        toP = ts.GetObject(newPId, OpenMode.ForWrite) as Profile;
                    }

                    // The target's entities are cleared before copying, so it ends up with exactly
                    // the source's tangents. Other entity types, such as curves, are not copied.
                    toP.Entities.Clear();
                    foreach (ProfileEntity pe in fromP.Entities)
                    {
                        if (pe.EntityType == ProfileEntityType.Tangent)
                        {
                            ProfileTangent pt = pe as ProfileTangent;
                            toP.Entities.AddFixedTangent(new Point2d(pt.ThroughPoint1Station, pt.ThroughPoint1Elevation),
                                new Point2d(pt.ThroughPoint2Station, pt.ThroughPoint2Elevation));
                            pt.Dispose();
                        }
                    }
                }

                // Once a target exists, its style and layer are set from the profile read in the
                // current iteration.
                if (toP != null)
                {
                    toP.StyleId = fromP.StyleId;
                    toP.LayerId = fromP.LayerId;
                }
            }

            if (fromP != null)
            {
                fromP.Dispose();
            }

            if (toP != null)
            {
                toP.Dispose();
            }
        }

        private void SwepExistingGroundProfile(Alignment oldAlignment, Alignment newAlignment, Transaction ts, StringDataCreationInfo sdci)
        {
            ObjectId id;
            // The expected name is the surface name, a space and Texts.Profile, the same name
            // CreateExistingGroundProfile uses. id receives the info's surface.
            string pName = GetExistingProfileName(sdci, out id);
            ObjectIdCollection oldProfiles = oldAlignment.GetProfileIds();

            bool hasProfile = false;
            Profile toP = null;
            // Looks for an old profile with exactly that name. After a miss, toP holds the last
            // profile checked, which is only disposed and not changed.
            foreach (ObjectId profileId in oldProfiles)
            {
                toP = ts.GetObject(profileId, OpenMode.ForWrite) as Profile;
                if (toP.Name.Equals(pName))
                {
                    hasProfile = true;
                    break;
                }
            }

            // A matching profile keeps its geometry and takes the alignment's layer and the info's
            // profile style. Otherwise a new surface profile is created on the old alignment from
            // the info's surface, style and label set.
            if (hasProfile)
            {
                toP.LayerId = oldAlignment.LayerId;
                toP.StyleId = sdci.ProfileStyleId;
            }
            else
            {
                Profile.CreateFromSurface(pName, oldAlignment.Id, id, oldAlignment.LayerId, sdci.ProfileStyleId, sdci.ProfileLabelSetId);
            }

            oldProfiles.Dispose();
            // toP is null when the alignment has no profiles.
            if (toP != null)
            {
                toP.Dispose();
            }
        }

        private static void SwepEntities(Alignment oldAlignment, Alignment newAlignment)
        {
            // firstEntityId holds the entity id of the line added last; -1 marks that no line has
            // been added yet.
            int firstEntityId = -1;
            foreach (AlignmentEntity ae in newAlignment.Entities)
            {
                if (ae.EntityType == AlignmentEntityType.Line)
                {
                    Point2d startPt = ((ae as AlignmentLine).StartPoint);
                    Point2d endPt = ((ae as AlignmentLine).EndPoint);

                    if (firstEntityId == -1)
                    {
                        // The first line is added free, and each later line is attached after the
                        // previous one by its id, so the old alignment gets the same chain of
                        // lines in the same order. Z is set to 0 because only the plan points are
                        // copied.
                        AlignmentLine ael = oldAlignment.Entities.AddFixedLine(new Point3d(startPt.X, startPt.Y, 0.0), new Point3d(endPt.X, endPt.Y, 0.0));
                        firstEntityId = ael.EntityId;
                        ael.Dispose();
                    }
                    else
                    {
                        var es2 = oldAlignment.Entities.AddFixedLine(firstEntityId, new Point3d(startPt.X, startPt.Y, 0.0), new Point3d(endPt.X, endPt.Y, 0.0));
                        firstEntityId = es2.EntityId;
                        es2.Dispose();
                    }
                }
                else
                {
                    // Any entity that is not a line stops the copy with an exception, and
                    // UpdateAlignment's transaction is then not committed. CreateAlignment builds
                    // from a polyline without curves between tangents, which is the case this
                    // method handles.
                    throw new Exception(String.Format("Not implemented entity type: {0}", ae.EntityType.ToString()));
                }
            }
        }

        /// <summary>
        /// Creates an Alignment, containing the string.
        /// </summary>
        /// <param name="sdci"></param>
        /// <returns></returns>
        public ObjectId CreateAlignment(StringDataCreationInfo sdci)
        {
            ObjectId alignmentId = ObjectId.Null;
            StringData sd = sdci.StringData;
            // These points are used for the layout profile; CreatePolyline reads them again for
            // the polyline itself.
            IList<BXyz> points = sd.Element.AsISupportsStringsBElement.GetStringPoints(sd.ShortName);
            Database db = AcadDocumentRef.Database;


            // The polyline is created and committed in its own transaction before this one starts,
            // since Alignment.Create takes its id through PlineId.
            ObjectId plId = CreatePolyline(sdci);

            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                CivilDocument cDoc = CivilDocumentRef;
                ObjectId siteId = sdci.SiteId;
                string alName = sdci.AlignmentName;
                // With AddCurvesBetweenTangents false, the alignment gets only straight lines
                // between the polyline vertices. EraseExistingEntities has Civil 3D erase the
                // source polyline.
                PolylineOptions plOpt = new PolylineOptions
                {
                    PlineId = plId, AddCurvesBetweenTangents = false, EraseExistingEntities = true
                };
                ObjectId aId = sdci.StyleId;
                ObjectId alsId = sdci.LabelSetId;
                // The layer comes from the first alignment in the drawing, not from sdci.LayerId,
                // so at least one alignment must already exist; with none, the [0] index throws.
                Alignment al = ts.GetObject(cDoc.GetAlignmentIds()[0], OpenMode.ForWrite) as Alignment;
                ObjectId layerId = al.LayerId;
                al.Dispose();

                ObjectId newAlignmentId = Alignment.Create(cDoc, plOpt, alName, siteId, layerId, aId, alsId);


                Alignment newAlignment = ts.GetObject(newAlignmentId, OpenMode.ForWrite) as Alignment;

                // Move Polyline to required position
                TemporaryXYZ txyz = GetCenterPoint(sd.Element.Bridge.RoadWrapper.Road);
                // The shift is the center point of the first road's first alignment in the road
                // data model, converted from the LandXML project's linear unit to the drawing's
                // distance unit. A missing Z shifts by 0.
                if (txyz != null)
                {
                    CivilDocument document = CivilApplication.ActiveDocument;
                    LandXMLParser parser = new LandXMLParser(Extension);
                    var cup = new CivilUnitsProviderNET(Extension);

                    LandXMLProject lxmlProj = CivilRoadBuilder.CreateLandXMLProject();
                    // targetDocUnitsMultiplier is the base length of one project unit divided by
                    // the base length of one drawing unit. Example: a project in metres and a
                    // drawing in feet give 1 / 0.3048 ≈ 3.2808, so a center X of 100 moves the
                    // alignment by about 328.08.
                    double targetDocUnitsMultiplier = parser.ConvertLengthToBaseUnit(1,
                                                          lxmlProj.LinearUnit) /
                                                      parser.ConvertLengthToBaseUnit(1,
                                                          LandXMLParser.LandXMLUnitsHepler.SetLengthUnitTypeStatic(document
                                                              .Settings.DrawingSettings.AmbientSettings.Distance.Unit
                                                              .Value.ToString().ToLowerInvariant()));

                    Matrix3d mtrx = Matrix3d.Displacement(new Vector3d(txyz.X * targetDocUnitsMultiplier,
                        txyz.Y * targetDocUnitsMultiplier, txyz.Z == null ? 0 : txyz.Z.Value * targetDocUnitsMultiplier));
                    newAlignment.TransformBy(mtrx);
                }

                alignmentId = newAlignmentId;

                // Profiles are made only on request: the surface profile first, then the layout
                // profile, both on the layer read from the first alignment. The returned objects
                // are only disposed here.
                if (sdci.CreateProfileAndProfileView)
                {
                    ObjectId profileId = CreateExistingGroundProfile(sdci, ref layerId, ref newAlignmentId, ts);
                    Profile ep = ts.GetObject(profileId, OpenMode.ForRead) as Profile;
                    Profile p = CreateLayoutProfile(sdci, points, db, ts, ref layerId, ref newAlignmentId);
                    p.Dispose();
                    ep.Dispose();
                }

                // The record keeps the bridge id, the element id and the string short name, which
                // CreateInfo matches on later, plus the layer, surface, site and label set ids as
                // ObjectId strings.
                AlignmentInfo alInfo = new AlignmentInfo(newAlignment.Name,
                    sdci.StringData.Element.Bridge.Id,
                    sdci.StringData.Element.ID,
                    sdci.StringData.ShortName,
                    sdci.LayerId.ToString(),
                    sdci.SurfaceId.ToString(),
                    sdci.SiteId.ToString(),
                    sdci.LabelSetId.ToString());

                // Stored on the alignment before the commit, so a later OnInitialize can find this
                // alignment again through DeserializeAllAlignments.
                SerializeSingleAlignment(newAlignment, alInfo);

                ts.Commit();
                newAlignment.Dispose();
            }

            return alignmentId;
        }

        public TemporaryXYZ GetCenterPoint(RoadDataModel.Road.RoadPart road)
        {
            // Goes from the passed road part to its parent project and returns the center point of
            // the first road's first alignment, so both collections need at least one entry.
            return road.ParentProject.Roads[0].Alignments[0].GetCenterPoint();
        }

        private void SerializeSingleAlignment(Alignment alignment, AlignmentInfo alignmentInfo)
        {
            // Attaches two items to the alignment under CivilSerializerHelper.StringKey: a
            // description holding the bridge name, bridge id, alignment name and alignment id, and
            // the AlignmentInfo file contents.
            CivilSerializerNET serializer = new CivilSerializerNET();
            using (Transaction ts = AcadDocumentRef.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    // GetTempFileName returns a full path and creates an empty file there.
                    // Path.Combine returns its second argument when that argument is rooted, so
                    // path is that file.
                    string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetTempFileName());
                    BSerializationHelper.SaveObjectToFile(alignmentInfo, path);

                    // Each failed save adds a REX_FATAL serialization error, but neither failure
                    // stops the other save or the commit.
                    if (!serializer.SaveDescription(alignment,
                            Extension.Data.Bridge.Name,
                            Extension.Data.Bridge.Id,
                            ts,
                            CivilSerializerHelper.StringKey,
                            alignment.Name,
                            alignment.Id.ToString(),
                            CivilSerializerHelper.BridgeSourceCivil
                        ))
                    {
                        Extension.Errors.Add(null, Texts.ErrorSerialization, null,
                            Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                    }

                    if (!serializer.Save(path, alignment, ts, CivilSerializerHelper.StringKey))
                    {
                        Extension.Errors.Add(null, Texts.ErrorSerialization, null,
                            Autodesk.REX.Framework.REXErrorLevel.REX_FATAL);
                    }

                    // After Save the temporary file is not used again here, so it is deleted right
                    // away and a failed delete is ignored.
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                        //ignored
                    }

                    ts.Commit();
                }
                catch
                {
                    // Any exception aborts this transaction, so nothing is stored on the alignment
                    // and no error entry is added.
                    ts.Abort();
                }
            }
        }

        private void DeserializeAllAlignments()
        {
            // Reads back every AlignmentInfo written by SerializeSingleAlignment. Only alignments
            // with a description under StringKey are loaded, and the records are appended to
            // DeseriaizedAlignments, not replacing its contents.
            using (Transaction ts = AcadDocumentRef.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    foreach (ObjectId id in this.CivilDocumentRef.GetAlignmentIds())
                    {
                        string bridgeName, bridgeId;
                        Alignment alignment = ts.GetObject(id,
                                OpenMode.ForRead) as
                            Alignment;
                        CivilSerializerNET serializer = new CivilSerializerNET();
                        if (serializer.GetDescription(alignment, ts, CivilSerializerHelper.StringKey, out bridgeName,
                                out bridgeId))
                        {
                            AlignmentInfo alInfo = BSerializationHelper.LoadObjectFromFile
                                    (serializer.GetData(alignment, ts, CivilSerializerHelper.StringKey)) as
                                AlignmentInfo;
                            // The record's AlignmentId is set to the alignment it was read from,
                            // which is how OnRun and CreateInfo tie records to drawing objects.
                            alInfo.AlignmentId = id;
                            DeseriaizedAlignments.Add(alInfo);
                        }
                    }

                    ts.Commit();
                }
                catch
                {
                    // One failing alignment aborts the loop, so the alignments after it in
                    // GetAlignmentIds order get no record; records already added stay in the list.
                    ts.Abort();
                }
            }
        }

        /// <summary>
        /// Creates layout profile for the alignment
        /// </summary>
        /// <param name="sdci"></param>
        /// <param name="points"></param>
        /// <param name="database"></param>
        /// <param name="ts"></param>
        /// <param name="layerId"></param>
        /// <param name="alignmentId"></param>
        /// <returns></returns>
        private Profile CreateLayoutProfile(StringDataCreationInfo sdci, IList<BXyz> points, Database database,
            Transaction ts, ref ObjectId layerId, ref ObjectId alignmentId)
        {
            // The profile starts empty on the alignment, and the stations written below start at
            // 0.
            ObjectId plId = Profile.CreateByLayout(GetLayoutProfileName(), alignmentId, layerId, sdci.ProfileStyleId,
                sdci.ProfileLabelSetId);
            Profile profile = ts.GetObject(plId, OpenMode.ForWrite) as Profile;
            // Elements without special profiles get one straight tangent per pair of consecutive
            // cross sections. Each uses the section's station relative to the first section and
            // the elevation of the string point with the same index, so at least two cross
            // sections, and at least as many points as sections, are needed.
            if (!sdci.StringData.Element.AsISupportsStringsBElement.SupportsSpecialProfiles)
            {
                BCrossSection start, end;
                start = sdci.StringData.Element.CrossSections[0];
                double refStation = start.Station;
                end = sdci.StringData.Element.CrossSections[1];


                // Example: stations 100, 120, 150 with point elevations 5, 6, 4 give tangents (0,
                // 5)–(20, 6) and (20, 6)–(50, 4), as passed through AsPoint3d.
                Point3d p3d1 = Extension.ExtensionCivil.AsPoint3d(new BXyz(start.Station - refStation,
                    points[0].Z, 0.0));
                int profileEntityId;
                Point2d p2dStart = new Point2d(p3d1.X, p3d1.Y);
                Point3d p3d2 = Extension.ExtensionCivil.AsPoint3d(new BXyz(end.Station - refStation,
                    points[1].Z, 0.0));
                Point2d p2dTmp, p2dEnd = new Point2d(p3d2.X, p3d2.Y);

                profileEntityId = profile.Entities.AddFixedTangent(p2dStart,
                    p2dEnd).EntityId;

                p2dTmp = p2dEnd;

                // i counts sections from 0. The first two were used above, so the loop adds
                // tangents only from index 2 on, each starting where the previous one ended.
                int i = -1;
                foreach (BCrossSection crSection in sdci.StringData.Element.CrossSections)
                {
                    i++;
                    if (i >= 2)
                    {
                        Point3d pd = Extension.ExtensionCivil.AsPoint3d(new BXyz(crSection.Station - refStation,
                            points[i].Z, 0.0));
                        p2dEnd = new Point2d(pd.X, pd.Y);

                        profile.Entities.AddFixedTangent(p2dTmp,
                            p2dEnd);

                        p2dTmp = p2dEnd;
                    }
                }
            }
            else
            {
                // Elements with special profiles supply curves. Each straight curve becomes one
                // tangent and each arc is approximated by ten chords, all chained with
                // AddFixedTangentWithPreviousEntity.
                IList<BCurve> curves = sdci.StringData.Element.AsISupportsStringsBElement.GetProfileCurves(sdci.StringData.ShortName);
                double xPos = 0;
                double nextXPos = 0;
                ProfileTangent next = null;

                // The first curve must be straight, because arcs attach to next, which stays null
                // until a straight curve has been added.
                foreach (BCurve curve in curves)
                {
                    if (curve is BArcFragment)
                    {
                        int numFragments = 10;
                        BArcFragment arcFragment = curve as BArcFragment;
                        BPlane plane = new BPlane(arcFragment.Start, arcFragment.End,
                            new BXyz(arcFragment.Start.X, arcFragment.Start.Y, 0));
                        Vector3d vec = -Extension.ExtensionCivil.AsVector3d(plane.Normal);
                        double startAngle = Math.PI - arcFragment.StartAngleRad;
                        double endAngle = Math.PI - arcFragment.EndAngleRad;

                        // An AutoCAD arc is rebuilt so its length can be sampled: arcFragment.Mid
                        // is passed as the center, the radius is converted to interface length,
                        // the start and end angles are taken as π minus the fragment's angles and
                        // swapped, and the normal is the reversed normal of the plane through the
                        // fragment's ends.
                        Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc(
                            Extension.ExtensionCivil.AsPoint3d(
                                arcFragment.Mid),
                            vec,
                            this.Extension.UnitsBridge.AsInterfaceLength(arcFragment.Radius),
                            endAngle,
                            startAngle);

                        Autodesk.AutoCAD.Geometry.Point3d pt = Extension.ExtensionCivil.AsPoint3d(
                            arcFragment.Start);
                        // Samples at arc distances 0.9L, 0.8L, … 0.1L, walking from the arc's end
                        // toward its start. Starting from arcFragment.Start, the loop adds nine
                        // chords and a tenth chord closes to arcFragment.End.
                        for (int i = 1; i < numFragments; i++)
                        {
                            Autodesk.AutoCAD.Geometry.Point3d pt2 =
                                arc.GetPointAtDist(arc.Length - arc.Length / numFragments * i);
                            double length = (pt2 - pt).Length;
                            double h = pt.Z - pt2.Z;
                            // The station advances by the chord's horizontal length, √(length² −
                            // h²). Example: a chord 5 long that drops 3 advances the station by 4.
                            nextXPos += Math.Sqrt(length * length - h * h);

                            next = profile.Entities.AddFixedTangentWithPreviousEntity(next.EntityId,
                                new Point2d(xPos, pt.Z), new Point2d(nextXPos, pt2.Z));
                            pt = pt2;
                            xPos = nextXPos;
                        }

                        var pt3 = Extension.ExtensionCivil.AsPoint3d(
                            arcFragment.End);
                        double length2 = (pt3 - pt).Length;
                        double h2 = pt.Z - pt3.Z;
                        nextXPos += Math.Sqrt(length2 * length2 - h2 * h2);

                        next = profile.Entities.AddFixedTangentWithPreviousEntity(next.EntityId,
                            new Point2d(xPos, pt.Z), new Point2d(nextXPos, pt3.Z));
                        pt = pt3;
                        xPos = nextXPos;

                        arc.Dispose();
                    }
                    else
                    {
                        Point3d p1 = Extension.ExtensionCivil.AsPoint3d(curve.Start);
                        Point3d p2 = Extension.ExtensionCivil.AsPoint3d(curve.End);
                        double length = (p2 - p1).Length;
                        double h = p1.Z - p2.Z;
                        nextXPos += Math.Sqrt(length * length - h * h);
                        // The very first tangent is added free; all later ones attach after the
                        // previous tangent, so the profile stays one connected chain.
                        if (next == null)
                        {
                            next = profile.Entities.AddFixedTangent(new Point2d(xPos, p1.Z),
                                new Point2d(nextXPos, p2.Z));
                        }
                        else
                        {
                            next = profile.Entities.AddFixedTangentWithPreviousEntity(next.EntityId,
                                new Point2d(xPos, p1.Z), new Point2d(nextXPos, p2.Z));
                        }

                        xPos = nextXPos;
                    }
                }

                // Only the last tangent's wrapper is disposed. curves must not be empty, since
                // next would still be null here.
                next.Dispose();
            }

            // The profile is returned open for write in ts, and CreateAlignment disposes it.
            return profile;
        }

        /// <summary>
        /// Creates the existing ground profile
        /// </summary>
        /// <param name="sdci"></param>
        /// <param name="layerId"></param>
        /// <param name="alignmentId"></param>
        /// <param name="ts"></param>
        /// <returns>New PRofile ObjectId</returns>
        private ObjectId CreateExistingGroundProfile(StringDataCreationInfo sdci, ref ObjectId layerId,
            ref ObjectId alignmentId, Transaction ts)
        {
            var surfaceId = ObjectId.Null;
            string profileName = GetExistingProfileName(sdci, out surfaceId);
            // Samples the info's surface along the alignment. UpdateMode Active makes the profile
            // follow later edits to the surface.
            ObjectId id = Profile.CreateFromSurface(profileName, alignmentId, surfaceId, layerId,
                sdci.ProfileStyleId, sdci.ProfileLabelSetId);
            Profile profile = ts.GetObject(id, OpenMode.ForWrite) as Profile;
            profile.UpdateMode = ProfileUpdateType.Active;
            return id;
        }

        /// <summary>
        /// Gets existing profileName from the StringDataCreationInfo object
        /// </summary>
        /// <param name="sdci"></param>
        /// <param name="surfaceId">output, id of the surface</param>
        /// <returns></returns>
        private string GetExistingProfileName(StringDataCreationInfo sdci, out ObjectId surfaceId)
        {
            surfaceId = sdci.SurfaceId;
            // Example: a surface named EG gives "EG", a space and Texts.Profile.
            // SwepExistingGroundProfile rebuilds the same name to find this profile again.
            return GetSurfaceNameFromId(sdci.SurfaceId) + " " + Texts.Profile;
        }

        /// <summary>
        /// Creates the name for the layout profile
        /// </summary>
        /// <returns></returns>
        private string GetLayoutProfileName()
        {
            // The same name is used for every alignment, both when creating layout profiles and
            // when SwepLayoutProfile matches them.
            return Texts.LayoutProfile;
        }

        private string GetSurfaceNameFromId(ObjectId surfaceId)
        {
            // Looks the name up through Surfaces, which fills the lookup lists if needed; the
            // first match by ObjectId wins.
            foreach (DBObjectInfo info in Surfaces)
            {
                if (info.ObjectId.Equals(surfaceId))
                {
                    return info.Name;
                }
            }

            return "";
        }

        #endregion
    }
}
