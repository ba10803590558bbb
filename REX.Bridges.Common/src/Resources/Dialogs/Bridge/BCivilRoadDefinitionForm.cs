/*
 * Lets the user pick a Civil 3D corridor, one of its baselines, a region on that baseline and a
 * topology profile, then builds a road part from those choices and loads it into the extension's
 * data. The constructor fills the corridor list inside a transaction, and selecting a corridor
 * fires a chain of handlers: FillBaseLines builds ExtendedBaseline items in its own transaction,
 * and choosing a baseline rebinds the region and topology profile lists from that baseline.
 * ExistingProjectDescription, set when the Edit button reads an existing bridge from the drawing,
 * steers each fill step to preselect entries that match the saved road. OK passes the selections
 * to the factory's PrepareRoad and reloads the result into the extension's data through a
 * temporary file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.REX.Framework;
using CivilDB = Autodesk.Civil.DatabaseServices;
using Exceptions = System.Exception;
using RoadDM = RoadDataModel.Road;
using System.IO;
using RoadDataModel.Common;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.CivilSupport;
using Autodesk.AutoCAD.ApplicationServices;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public partial class BCivilRoadDefinitionForm : BExtensionForm
    {
        #region Properties

        /// <summary>
        /// Snapshot of an existing road part: road, alignment and topology profile names plus trim
        /// start and end. It is built once in SetAppropriateValues and only read afterwards by the
        /// fill methods, which compare against it to preselect items.
        /// </summary>
        private class Descriptor
        {
            private string _RoadName;
            private string _AlignmentName;
            private string _TopoProfileName;
            private double _TrimStart;
            private double _TrimEnd;
            

            public string RoadName
            {
                get
                {
                    return _RoadName;
                }
            }

            public string AlignmentName
            {
                get
                {
                    return _AlignmentName;
                }
            }

            public string TopoProfileName
            {
                get
                {
                    return _TopoProfileName;
                }
            }

            public double TrimStart
            {
                get
                {
                    return _TrimStart;
                }
            }

            public double TrimEnd
            {
                get
                {
                    return _TrimEnd;
                }
            }

            public Descriptor(string road, string alignment, string topology,
                double start, double end)
            {
                _RoadName = road;
                _AlignmentName = alignment;
                _TopoProfileName = topology;
                _TrimStart = start;
                _TrimEnd = end;
            }

            
        }

        /// <summary>
        /// Stays null until SetAppropriateValues runs. While it is null, the fill methods fall back
        /// to defaults: the first baseline, and the first profile that is not the design profile.
        /// </summary>
        Descriptor ExistingProjectDescription;

        /// <summary>
        /// Both document properties are read through ThisMainExtension.ExtensionCivil on every
        /// access; nothing here caches them.
        /// </summary>
        private Document AcadDocument
        {
            get
            {
                return this.ThisMainExtension.ExtensionCivil.AcadDocumentRef;
            }
        }

        private CivilDocument CivilDocument
        {
            get
            {
                return this.ThisMainExtension.ExtensionCivil.CivilDocumentRef;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public BCivilRoadDefinitionForm()
        {
        }

        #endregion

        #region Constructors

        public BCivilRoadDefinitionForm(Bridges.Common.Extension.BExtension Ext, List<ObjectId> corridorIds)
            : base(Ext)
        {
            // Must run first, because it creates the labels and combo boxes that the following
            // lines use.
            this.InitializeComponent();
            this.Icon = Resources.Images.BCivilRoadDefinitionForm.Civil3D;
            // Both labels stay empty until a baseline is selected and its handler writes the
            // alignment and profile names.
            AlignmentName.Text = string.Empty;
            ProfileName.Text = string.Empty;
            
            // Replaces the units format provider on the extension's units bridge with one
            // initialised from the current Civil document. This has to happen before
            // FillCorridors, because selecting the first corridor runs the handlers that build
            // regions and convert stations through UnitsBridge.
            BExtensionCivilUnitsBridge ECivil = (this.Extension.UnitsBridge as BExtensionCivilUnitsBridge);
            CivilUnitsProviderNET civUnitsProviderNet = new CivilUnitsProviderNET(this.Extension);
            civUnitsProviderNet.InitializeProvider(this.CivilDocument);
            ECivil.UnitsFormatProvider = civUnitsProviderNet;

            // Display members and disabled states are set before any items are added, so the first
            // selection shows formatted names.
            this.FormatComboBoxes();

            // Corridor objects opened through this transaction are valid only while it is open.
            // FillBaseLines, reached through the selection event, starts its own transaction while
            // this one is still active.
            using (Transaction ts = this.AcadDocument.Database.TransactionManager.StartTransaction())
            {
                BFactoryCivil3D factory = this.Extension.Factory as BFactoryCivil3D;

                // Setting SelectedIndex inside FillCorridors fires
                // corridorCombo_SelectedIndexChanged at once. So baselines, regions and topology
                // profiles are all filled before the constructor returns.
                FillCorridors(corridorIds, ts);

                this.Text = REX.Bridges.Common.Resources.Strings.BCivilIntegration.windowTitle;

                ts.Commit();
            }
        }

        /// <summary>
        /// Casts the base class's ThisExtension to the bridge extension type that was passed to the
        /// base constructor.
        /// </summary>
        internal Bridges.Common.Extension.BExtension ThisMainExtension
        {
            get
            {
                return (Bridges.Common.Extension.BExtension)base.ThisExtension;
            }
        }

        #endregion

        #region Fillers for combo boxes

        /// <summary>
        /// Each DisplayMember names the property the combo shows for its items. The baseline and
        /// region combos start disabled and are enabled once a corridor is chosen.
        /// </summary>
        private void FormatComboBoxes()
        {

            this.corridorCombo.DisplayMember = "DisplayName";
            this.corridorBaseLineCombo.DisplayMember = "DisplayName";
            this.corridorRegionCombo.DisplayMember = "Name";
            this.topologyProfileCombo.DisplayMember = "DisplayName";

            this.EnableCombo(this.corridorBaseLineCombo, false);
            this.EnableCombo(this.corridorRegionCombo, false);
        }

        private void EnableCombo(ComboBox combo, bool value)
        {
            combo.Enabled = value;
        }

        /// <summary>
        /// This method fills combobox items with all corridors.
        /// </summary>
        /// <param name="ts"> This transaction obejct and the objects represented by corridor ids are valid only for the transaction is active</param>
        private void FillCorridors(List<ObjectId> corridorIds, Transaction ts)
        {
            // Ids that do not open as a Corridor are skipped without notice, so the combo can hold
            // fewer items than corridorIds.
            foreach (ObjectId id in corridorIds)
            {
                Corridor corr = ts.GetObject(id, OpenMode.ForRead) as Corridor;
                if (corr != null)
                {
                    this.corridorCombo.Items.Add(new ComboItem(corr.ObjectId, corr.Name));
                }
            }

            // With no corridors, nothing is selected, no handler runs, and the dependent combos
            // stay disabled.
            if (this.corridorCombo.Items.Count > 0)
            {
                this.corridorCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// This menthod fills combobox items with all topology profiles.
        /// </summary>
        private void FillTopoProfiles(ObjectId mainProfileId, List<ComboItem> allProfiles)
        {
            // Binding replaces the previous baseline's profile list. A saved topology profile name
            // is matched first, but the baseline's design profile is never chosen, even if its
            // name matches.
            this.topologyProfileCombo.DataSource = allProfiles;
            if (ExistingProjectDescription != null)
            {
                foreach (ComboItem item in this.topologyProfileCombo.Items)
                {
                    if (mainProfileId != item.ObjectId && item.DisplayName == ExistingProjectDescription.TopoProfileName)
                    {
                        this.topologyProfileCombo.SelectedItem = item;
                        return;
                    }
                }
            }

            // Otherwise, the first profile whose id differs from the baseline's design profile is
            // selected. The design profile itself is never picked here, and if it is the only
            // profile, nothing from this loop is selected.
            if (this.topologyProfileCombo.Items.Count > 0)
            {
                foreach (ComboItem item in allProfiles)
                {
                    if (mainProfileId != item.ObjectId)
                    {
                        this.topologyProfileCombo.SelectedItem = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This method fills combobox items with all extended regions with valid sorted string data.
        /// </summary>
        /// <param name="regions"></param>
        private void FillRegions(List<ExtendedRegion> regions)
        {
            // Binding replaces the previous baseline's regions. If no region matches the saved
            // trims, the selection is left as data binding set it.
            this.corridorRegionCombo.DataSource = regions;
            if (ExistingProjectDescription != null)
            {
                foreach (ExtendedRegion item in this.corridorRegionCombo.Items)
                {
                    // The saved trims are converted with AsDisplayStation before comparison. A
                    // region matches only when both its start and end lie within
                    // Constants.DeltaInDoubleComparsion of the converted trims; for example,
                    // converted trims of 100 and 250 select the region spanning 100 to 250.
                    double startStation = Extension.UnitsBridge.AsDisplayStation(ExistingProjectDescription.TrimStart);
                    double endStation = Extension.UnitsBridge.AsDisplayStation(ExistingProjectDescription.TrimEnd);
                    if (Math.Abs(item.StartStation - startStation) < Constants.DeltaInDoubleComparsion
                        && Math.Abs(item.EndStation - endStation) < Constants.DeltaInDoubleComparsion)
                    {
                        this.corridorRegionCombo.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This method fills combobox items with all extended baselines with alignments and profiles. 
        /// </summary>
        /// <param name="item">Corridor comboitem is neccessary for access other information and to open corridor object.</param>
        private void FillBaseLines(ComboItem item)
        {
            // Runs in its own transaction, because it is called from the corridor handler, which
            // can fire outside the constructor's transaction.
            using (Transaction ts = this.AcadDocument.Database.TransactionManager.StartTransaction())
            {
                IEnumerator iE = (ts.GetObject(item.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor).Baselines.GetEnumerator();
                // Only the baseline list is cleared here. The region and topology combos keep
                // their old lists until a new baseline is selected and rebinds them.
                this.corridorBaseLineCombo.Items.Clear();
                // Baselines are numbered from 1 in the corridor's enumeration order, counting only
                // entries that are Baseline objects.
                int i = 1;
                while (iE.MoveNext())
                {
                    Baseline baseline = iE.Current as Baseline;
                    if (baseline != null)
                    {
                        CivilDB.Alignment alignment = ts.GetObject(baseline.AlignmentId, OpenMode.ForRead) as CivilDB.Alignment;
                        Profile profile = null;
                        // Any failure while opening the design profile is swallowed and treated as
                        // a baseline without a profile.
                        try
                        {
                            profile = ts.GetObject(baseline.ProfileId, OpenMode.ForRead) as Profile;
                        }
                        catch
                        {
                            profile = null;
                        }
                        IEnumerator iEnum = baseline.BaselineRegions.GetEnumerator();
                        List<ExtendedRegion> regions = new List<ExtendedRegion>();

                        while (iEnum.MoveNext())
                        {
                            BaselineRegion bRegion = iEnum.Current as BaselineRegion;
                            if (bRegion != null)
                            {
                                // Each baseline region keeps its start and end stations and its
                                // sorted station list for later selection and road preparation.
                                regions.Add(new ExtendedRegion(bRegion.StartStation, bRegion.EndStation, bRegion.SortedStations(), ThisMainExtension));
                            }
                        }
                        List<ComboItem> alignmentProfiles = new List<ComboItem>();
                        // Every profile on the alignment becomes a topology candidate, including
                        // the design profile. FillTopoProfiles filters out the design profile by
                        // id.
                        foreach (ObjectId profId in alignment.GetProfileIds())
                        {
                            Profile prof = ts.GetObject(profId, OpenMode.ForRead) as Profile;
                            alignmentProfiles.Add(new ComboItem(prof.ObjectId, prof.Name));
                        }

                        // Without a design profile, the profile item carries the alignment's id
                        // and an empty name. FillTopoProfiles then finds no profile id equal to it
                        // and excludes nothing.
                        ExtendedBaseline extended_Baseline = new ExtendedBaseline(i++, new ComboItem(alignment.ObjectId, alignment.Name),
                            alignment.StartingStation, alignment.EndingStation,
                            item, new ComboItem(profile != null ? profile.ObjectId : alignment.ObjectId, profile != null ? profile.Name : string.Empty),
                            alignmentProfiles, regions);

                        this.corridorBaseLineCombo.Items.Add(extended_Baseline);
                    }
                }

                ts.Commit();
            }

            // With a saved description, the baseline whose alignment name matches is selected.
            // Otherwise the first baseline is used. Either assignment fires the baseline handler,
            // which fills regions and profiles.
            bool Flag = false;
            if (this.ExistingProjectDescription != null)
            {
                foreach (ExtendedBaseline o in this.corridorBaseLineCombo.Items)
                {
                    if (o.AlignmentName == this.ExistingProjectDescription.AlignmentName)
                    {
                        this.corridorBaseLineCombo.SelectedItem = o;
                        Flag = true;
                        break;
                    }
                }
            }
            if (!Flag && this.corridorBaseLineCombo.Items.Count > 0)
            {
                this.corridorBaseLineCombo.SelectedIndex = 0;
                this.EnableCombo(this.corridorBaseLineCombo, true);
            }
        }

        #endregion

        #region Events Handlers

        /// <summary>
        /// The region combo is enabled only after baselines have been filled for the chosen
        /// corridor.
        /// </summary>
        private void corridorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem item = this.corridorCombo.SelectedItem as ComboItem;

            if (item != null)
            {
                this.FillBaseLines(item);
                this.EnableCombo(this.corridorRegionCombo, true);
                this.EnableCombo(this.corridorBaseLineCombo, true);
            }
        }

        /// <summary>
        /// Shows the alignment and design profile names, then rebinds regions and topology
        /// profiles. FillTopoProfiles receives the design profile id so it can skip that profile.
        /// </summary>
        private void corridorBaseLineCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExtendedBaseline item = this.corridorBaseLineCombo.SelectedItem as ExtendedBaseline;
            if (item != null)
            {
                AlignmentName.Text = item.AlignmentName;
                ProfileName.Text = item.ProfileName;
                this.FillRegions(item.Regions);
                this.FillTopoProfiles(item.ProfileObjectId, item.Profiles);
            }
        }

        private void corridorRegionCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the extension before closing the form.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Extension.Close();
            this.Close();

        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {

            // The form is hidden before road preparation and closed in the finally block, whether
            // preparation succeeds, fails or throws.
            this.Hide();

            try
            {
                ExtendedRegion selectedRegion = this.corridorRegionCombo.SelectedItem as ExtendedRegion;

                // A missing region or baseline is reported through AddErrorAndClose, which records
                // a fatal error and closes the extension.
                if (selectedRegion == null)
                    AddErrorAndClose(Resources.Strings.BCivilIntegration.errorRegionNotSelected);

                ExtendedBaseline baseline = this.corridorBaseLineCombo.SelectedItem as ExtendedBaseline;

                if (baseline == null)
                    AddErrorAndClose(Resources.Strings.BCivilIntegration.errorBaseLine);

                ComboItem topoItem = this.topologyProfileCombo.SelectedItem as ComboItem;

                ComboItem corridorItem = this.corridorCombo.SelectedItem as ComboItem;


                // The corridor is passed by display name, together with the chosen baseline,
                // region and topology profile item.
                RoadDM.RoadPart result = this.ThisMainExtension.ExtensionCivil.Factory.PrepareRoad(baseline, selectedRegion,
                     topoItem, corridorItem.DisplayName);

                // A null result leaves the extension data unchanged.
                if (result != null)
                {
                    this.ThisMainExtension.Data.Road = result;
                    string tempFilePath = this.ThisMainExtension.Data.FilePath;
                    // GetTempFileName creates the file and returns a full path, so Path.Combine
                    // returns that path unchanged.
                    string newFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetTempFileName());

                    // FilePath is swapped only for the serialize/deserialize pair, so Data is
                    // reloaded from its own written form, and the original path is restored
                    // afterwards.
                    this.ThisMainExtension.Data.FilePath = newFilePath;

                    this.ThisMainExtension.Data.Serialize(Bridges.Common.Extension.BDataSerializationType.RoadAndBridgeFile);

                    this.ThisMainExtension.Data.Deserialize(Bridges.Common.Extension.BDataSerializationType.RoadAndBridgeFile);

                    this.ThisMainExtension.Data.FilePath = tempFilePath;
                    try
                    {
                        // A failed delete of the temporary file is ignored.
                        System.IO.File.Delete(newFilePath);
                    }
                    catch
                    {

                    }
                }

            }
            catch (Exceptions)
            {
                // Any exception ends the method silently; the finally block still closes the form.
                return;
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// Records a fatal error under the Civil integration header and closes the extension, but
        /// not the form.
        /// </summary>
        private void AddErrorAndClose(string errorText)
        {
            this.ThisMainExtension.System.SystemBase.Errors.AddError(Resources.Strings.BCivilIntegration.errorMessageADSKControlHeader,
                        errorText, null, REXErrorLevel.FATALERROR);
            this.Extension.Close();
        }

        private void ButtonEdit_Click(object sender, System.EventArgs e)
        {
            // The transaction stays open across GetBridge and the OK handler. GetBridge preselects
            // the combos from the saved road, and OK then prepares the road from those selections.
            using (Transaction tr = this.AcadDocument.Database.TransactionManager.StartTransaction())
            {
                bool bridgeFound = false;
                this.GetBridge(this.AcadDocument.Editor, tr, out bridgeFound);

                if (bridgeFound)
                {
                    //if typed right results will be updating options
                    this.ButtonOK_Click(sender, e);
                }
                else
                {
                    MessageBox.Show(Resources.Strings.BCivilRoadDefinitionForm.SelectionContainsNoBridgePleaseSelectAnother, Resources.Strings.BCivilRoadDefinitionForm.CaptionNoBridgeSelected);
                }
            }

        }

        /// <summary>
        /// Reads the saved names through the road data model. The topology profile name is chosen
        /// by TopologyGroupIndex and then TopologyProfileIndex.
        /// </summary>
        private void SetAppropriateValues(RoadDM.RoadPart roadPart)
        {
            string road = roadPart.ParentAlignment.ParentAlignment.ParentRoad.Name;
            string align = roadPart.ParentAlignment.ParentAlignment.Name;
            string topo = roadPart.ParentAlignment.ParentAlignment.VerticalProfile[roadPart.ParentAlignment.TopologyGroupIndex].ProfileAlignments[roadPart.ParentAlignment.TopologyProfileIndex].Name;
            double start = roadPart.Start;
            double end = roadPart.End;
            // The descriptor is stored before the corridor is reselected, so every fill step
            // triggered below sees it.
            this.ExistingProjectDescription = new Descriptor(road, align, topo, start, end);

            if (road != null && road != string.Empty)
            {
                foreach (ComboItem item in this.corridorCombo.Items)
                {
                    if (item.DisplayName == road)
                    {
                        // Reassigning the same item would not raise SelectedIndexChanged, so the
                        // loop leaves it alone and relies on the explicit call below.
                        if (this.corridorCombo.SelectedItem == item)
                        {
                            break;
                            //if road is selected and the same, we dont want to dublicate information
                        }
                        else
                        {
                            this.corridorCombo.SelectedItem = item;
                            break;
                        }
                    }
                }

                // The explicit call refills baselines even when the selection did not change or no
                // corridor matched the road name. When the selection did change, the handler has
                // already run once from the assignment and runs again here.
                this.corridorCombo_SelectedIndexChanged(this.corridorCombo, null);
                //because of region selection needs baselines be selected

            }
        }

        /// <summary>
        /// Always returns null; callers read bridgeFound instead. Any exception in the prompt, the
        /// lookups or deserialization is swallowed, leaving bridgeFound false.
        /// </summary>
        public BlockReference GetBridge(Editor editor, Transaction transaction, out bool bridgeFound)
        {
            bridgeFound = false;
            var extensioncivil = this.Extension.ExtensionCivil;
            try
            {
                PromptSelectionOptions pso = new PromptSelectionOptions();
                // Limits the prompt to a single selection pass.
                pso.SingleOnly = true;

                DBObject obj = null;
                var response = editor.GetSelection(pso).Value;
                IEnumerator iEnum = response.GetEnumerator();

                bool chosed = false;
                // The loop does not stop at the first match, so if several block references are
                // selected, the last one is used.
                while (iEnum.MoveNext())
                {
                    SelectedObject e = iEnum.Current as SelectedObject;
                    if (e != null)
                    {
                        DBObject ent;
                        ent = transaction.GetObject(e.ObjectId, OpenMode.ForRead);

                        if (ent is BlockReference)
                        {
                            obj = ent;
                            chosed = true;
                        }
                    }
                }

                // When no block reference was selected, the first selected object is looked up
                // among the drawing's groups. The first group, in dictionary order, that contains
                // it is used in its place.
                if (!chosed)
                {
                    iEnum.Reset();
                    ObjectId objRef = new ObjectId(new IntPtr(-1));

                    while (iEnum.MoveNext())
                    {
                        SelectedObject e = iEnum.Current as SelectedObject;
                        if (e != null)
                        {
                            objRef = e.ObjectId;
                            break;
                        }
                    }

                    var group = (DBDictionary)transaction.GetObject(this.AcadDocument.Database.GroupDictionaryId, OpenMode.ForRead);
                    IEnumerator gE = group.GetEnumerator();

                    while (gE.MoveNext())
                    {
                        var item = ((DictionaryEntry)gE.Current);
                        var obj1 = (Group)transaction.GetObject((ObjectId)item.Value, OpenMode.ForRead);

                        if (obj1 != null)
                        {
                            var enIDs = obj1.GetAllEntityIds();

                            foreach (var id in enIDs)
                            {
                                if (id == objRef)
                                {
                                    obj = obj1;
                                    break;
                                }
                            }

                            // Stops scanning groups once a containing group has been found.
                            if (obj != null)
                            {
                                break;
                            }
                        }
                    }
                }

                if (obj != null)
                {
                    CivilSerializerNET serializerNet = new CivilSerializerNET();
                    // The bridge data attached to the chosen object is written to a file whose
                    // path is returned here.
                    var serializeFilePath = serializerNet.GetBridgeData(obj, transaction);

                    // The element id is recorded as soon as an object is found, even if no data
                    // file exists or it holds no road.
                    extensioncivil.CivilElementId = obj.ObjectId;
                    if (File.Exists(serializeFilePath))
                    {
                        // FilePath is swapped only for the deserialization and then restored, the
                        // same pattern as in the OK handler.
                        string tempFilePath = this.ThisMainExtension.Data.FilePath;
                        this.ThisMainExtension.Data.FilePath = serializeFilePath;
                        this.ThisMainExtension.Data.Deserialize(Bridges.Common.Extension.BDataSerializationType.RoadAndBridgeFile);
                        this.ThisMainExtension.Data.FilePath = tempFilePath;

                        // Only a deserialized road marks the bridge as found and drives the combo
                        // preselection.
                        if (this.ThisMainExtension.Data.Road != null)
                        {
                            this.SetAppropriateValues(this.ThisMainExtension.Data.Road);
                            bridgeFound = true;
                        }

                        try
                        {
                            // Failures deleting the data file are ignored.
                            File.Delete(serializeFilePath);
                        }
                        catch (Exceptions err)
                        {
                            err.ToString();
                        }
                    }
                }
            }
            catch (Exceptions e)
            {
                e.ToString();
            }
            return null;
        }

        private void ButtonOptions_Click(object sender, EventArgs e)
        {
            // Opens the user preferences form through the extension's controls bridge.
            this.ThisMainExtension.ControlsBridge.ShowUserPreferencesForm();
        }

        #endregion
    }
}
