/*
 * Holds a LandXML corridor model and exposes a chain of dependent selections for the UI: corridor
 * name, corridor, baseline alignment, region, and left and right point codes. Each setter in the
 * chain clears and rebuilds the lists below it. SetResultAll or SetResultSingle receives a
 * deserialized model, fills the corridor lists on the window dispatcher, and then hides the
 * progress display through EndLoadAction. ShowProgress, UnknownProgress, Progress and ProgressText
 * drive the progress display and share the _progress field with the counter kept by
 * SetProgressSingle. DoWorkSingle, LoadCorridorInner and OnCorridorChanged are empty here and
 * DeserializeDescriptor only stores the descriptor, all left for derived classes to extend.
 */
using BrinoZa.Civil3D;
using BrinoZa.Core;
using DBridge.Revit;
using BridgeGenerator = BrinoZa.Civil3D.BridgeGenerator;
using Forms = System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Threading;
using System.Linq;
using CorridorModel;
using System.IO;
using Strings = REX.DBridgeContinuousGirders.Resources.Strings.Texts;
using Colors = System.Windows.Media.Colors;
using System.Threading;
using REX.DBridgeContinuousGirders.Resources.Strings;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using REX.DBridgesBeamsGirder.Main.ViewModel;

namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    public class LoadCorridorViewModel : BaseViewModel
    {
        /// <summary>
        /// Dispatcher of the owning window; the load and progress methods marshal their UI updates
        /// through it, and when it is null (parameterless constructor) those updates and the hiding
        /// of progress are skipped.
        /// </summary>
        protected Dispatcher _windowDispatcher;
        
        protected bool _showProgress;
        protected bool _unknownProgress;
        /// <summary>
        /// Shared by two uses: the Progress property stores a fraction here, while DisplayProgress
        /// and SetProgressSingle reset and count it directly, with no change notification.
        /// </summary>
        protected double _progress;
        protected string _progressText;
        
        protected Model _landXml;

        protected BridgeDescriptor _bridgeDescriptor;
        
        protected ObservableCollection<string> _corridorNames;
        protected ObservableCollection<Roadway> _corridors;
        protected ObservableCollection<AlignmentViewModel> _baselines;
        protected ObservableCollection<RegionViewModel> _regions;
        protected ObservableCollection<ProfAlign> _profiles;

        protected ObservableCollection<string> _pointCodesLeft;
        protected ObservableCollection<string> _pointCodesRight;
        
        /// <summary>
        /// Cache of alignments taken from the LandXML model over successive corridor selections;
        /// nothing in this class clears it, so entries stay after another model is loaded.
        /// </summary>
        protected List<Alignment> _loadedAlignments;

        protected List<string> _names;
        /// <summary>
        /// Project names seen by SetResultAll; see the rule there for when the list is cleared.
        /// </summary>
        protected List<string> _landXmlProjects;


        protected string _selectedCorridorName;
        protected Roadway _selectedCorridor;
        protected AlignmentViewModel _selectedBaseline;
        protected RegionViewModel _selectedRegion;

        protected ProfAlign _selectedTerrainProfile;
        protected ProfAlign _selectedRoadProfile;

        protected string _roadEndCodeLeft;
        protected string _roadEndCodeRight;

        protected ParameterUIntViewModel _expectedRoadParts;

        private string _alignmentName;

        public ParameterUIntViewModel ExpectedRoadParts
        {
            get { return _expectedRoadParts; }
            set
            {
                if (_expectedRoadParts != value)
                {
                    _expectedRoadParts = value;
                    OnPropertyChanged("ExpectedRoadParts");
                }
            }
        }

        public string RoadEndCodeLeft
        {
            get
            {
                return _roadEndCodeLeft;
            }
            set
            {
                if (_roadEndCodeLeft != value)
                {
                    _roadEndCodeLeft = value;
                    OnPropertyChanged("RoadEndCodeLeft");
                }
            }
        }

        public string RoadEndCodeRight
        {
            get
            {
                return _roadEndCodeRight;
            }
            set
            {
                if (_roadEndCodeRight != value)
                {
                    _roadEndCodeRight = value;
                    OnPropertyChanged("RoadEndCodeRight");
                }
            }
        }

        public LoadCorridorViewModel()
        {
            // No dispatcher is stored here, so the load and progress methods leave the UI
            // collections and the progress display untouched.
            Init();
        }

        public LoadCorridorViewModel(Dispatcher windowDispatcher)
        {
            // Exceptions from Init are swallowed; if Init throws, the dispatcher is never stored
            // and the instance stays without one.
            try
            {
                Init();

                _windowDispatcher = windowDispatcher;
            }
            catch
            {
            }
        }

        public LoadCorridorViewModel(Model model, Dispatcher windowDispatcher)
            : this(windowDispatcher)
        {
            // Runs after the chained constructor has stored the dispatcher, so the model's
            // corridors reach the UI collections at once.
            SetResultAll(model);
        }

        protected void Init()
        {
            // Replaces the placeholder command from the field initializer, which runs before this,
            // with one bound to EditBridgeAction.
            _editBridge = new CommandHelper(arg => EditBridgeAction());

            _corridorNames = new ObservableCollection<string>();
            _corridors = new ObservableCollection<Roadway>();
            _baselines = new ObservableCollection<AlignmentViewModel>();
            _regions = new ObservableCollection<RegionViewModel>();
            _profiles = new ObservableCollection<ProfAlign>();

            _pointCodesLeft = new ObservableCollection<string>();
            _pointCodesRight = new ObservableCollection<string>();

            _expectedRoadParts = new ParameterUIntViewModel(null, Texts.CurvedBridge_LoadCorridor_RoadParts, string.Empty,
                BridgeLayoutViewModel.AllowedStationsCount, 5, uint.MaxValue, true, true);

            _names = new List<string>();
            _landXmlProjects = new List<string>();

            _loadedAlignments = new List<Alignment>();
        }

        /// <summary>
        /// Wraps LandXML text in a stream for Model.Deserialize: the text is written, flushed so
        /// buffered characters reach the MemoryStream, and the stream is rewound, since reading
        /// from the end position would find nothing.
        /// </summary>
        protected void SetResult(string landXml)
        {
            using (Stream stream = new MemoryStream())
            using (var writer = new StreamWriter(stream))
            {
                writer.Write(landXml);
                writer.Flush();

                stream.Seek(0, SeekOrigin.Begin);

                SetResultAll(Model.Deserialize(stream));
            }
        }

        /// <summary>
        /// Returns false only when there is no selection, no descriptor is chosen, and the user
        /// answers No to loading the sample corridor. With no selection SelectedFullName yields the
        /// literal "Sample_Alignment", so a descriptor is requested and deserialized with
        /// setSelections true; otherwise the bridge stored under the corridor, baseline and region
        /// name is loaded with setSelections false.
        /// </summary>
        public bool EditBridgeAction()
        {
            string xml;

            if (SelectedFullName == "Sample_Alignment")
            {
                xml = BridgeGenerator.LoadDescriptor(Texts.SelectBridge);

                if (string.IsNullOrWhiteSpace(xml))
                {
                    if (Forms.MessageBox.Show(Texts.NoBridgeToEdit, Texts.CurvedBridge_LoadCorridor_Warning, Forms.MessageBoxButtons.YesNo) == Forms.DialogResult.Yes)
                    {
                        // Yes loads the bundled sample corridor text through SetResult, replacing
                        // the current corridor lists.
                        SetResult(Texts.SampleCorridor);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    DeserializeDescriptor(xml, true);
                }
            }
            else
            {
                xml = BridgeGenerator.LoadBridge(SelectedFullName);

                DeserializeDescriptor(xml, false);
            }

            return true;
        }

        /// <summary>
        /// The base version only parses and stores the descriptor; setSelections is ignored here
        /// and left to overrides.
        /// </summary>
        protected virtual void DeserializeDescriptor(string xml, bool setSelections)
        {
            _bridgeDescriptor = BridgeDescriptor.Deserialize(xml);
        }

        protected void DisplayProgress()
        {
            try
            {
                // Resets the counter through the field, not the Progress setter, so no percentage
                // text is produced and the reading message below is kept.
                _progress = 0;

                ProgressText = Resources.Strings.Texts.CurvedBridge_LoadCorridor_ReadingCorridors;

                UnknownProgress = true;
                ShowProgress = true;
            }
            catch
            {
            }
        }

        protected void HideProgress()
        {
            try
            {
                ShowProgress = false;
                // The Progress setter writes a percentage into ProgressText when the value
                // changes, so ProgressText has to be cleared after it, not before.
                Progress = 0;
                
                ProgressText = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores one freshly loaded model and adds its last roadway to the corridor list as the
        /// selection; with no roadways, null is selected and added. The progress display is hidden
        /// in every case, exceptions are swallowed, and the result only tells whether a model was
        /// given.
        /// </summary>
        public bool SetResultSingle(Model landXml)
        {
            try
            {
                LandXml = landXml;

                if (LandXml != null
                    && _windowDispatcher != null)
                {
                    _windowDispatcher.Invoke(() =>
                        {
                            // The assignment runs before Add, so the SelectedCorridor setter
                            // builds the baselines before the roadway is in _corridors.
                            _corridors.Add(SelectedCorridor = LandXml.Roadways.LastOrDefault());
                        });
                }
            }
            catch
            {
            }
            finally
            {
                EndLoadAction();
            }

            return LandXml != null;
        }

        /// <summary>
        /// Replaces both corridor lists with the roadways of the given model on the dispatcher
        /// thread, then hides progress; exceptions are swallowed, and the result only tells whether
        /// a model was given.
        /// </summary>
        public bool SetResultAll(Model landXml)
        {
            try
            {
                LandXml = landXml;

                if (LandXml != null)
                {
                    // Project names accumulate while each model brings a new one, and a blank or
                    // repeated name clears the list; loading projects A, B, then A again gives
                    // [A], then [A, B], then an empty list.
                    if (string.IsNullOrWhiteSpace(LandXml.Project.Name) || _landXmlProjects.Contains(LandXml.Project.Name))
                    {
                        _landXmlProjects.Clear();
                    }
                    else
                    {
                        _landXmlProjects.Add(LandXml.Project.Name);
                    }

                    if (_windowDispatcher != null)
                    {
                        _windowDispatcher.Invoke(() =>
                            {
                                // Corridors is assigned before CorridorNames because the
                                // CorridorNames setter may select a roadway name, which
                                // SelectedCorridorName looks up in _corridors; against the old
                                // list the lookup could miss and start DoWorkSingle.
                                Corridors = new ObservableCollection<Roadway>(_landXml.Roadways);
                                CorridorNames = new ObservableCollection<string>(_landXml.Roadways.Select(item => item.Name));
                            });
                    }
                }
            }
            catch
            {
            }
            finally
            {
                EndLoadAction();
            }

            return LandXml != null;
        }

        /// <summary>
        /// Reports indeterminate progress: it posts the reading-corridors text to ProgressText on
        /// the dispatcher, bumps the _progress counter and gives up the rest of the time slice with
        /// Thread.Sleep(0). Returns true only when the argument equals 1, and exceptions are
        /// swallowed.
        /// </summary>
        public bool SetProgressSingle(double progress)
        {
            try
            {
                string text = Strings.CurvedBridge_LoadCorridor_ReadingCorridors;

                for (int i = 0; i <= _progress % 3; i++)
                {
                    text.Insert(text.Length - 3, " ");
                }

                if (_windowDispatcher != null)
                {
                    _windowDispatcher.Invoke<string>(() => ProgressText = text);
                }

                _progress++;

                Thread.Sleep(0);
            }
            catch
            {
            }

            return progress == 1;
        }

        /// <summary>
        /// Adds progressStep to Progress on the dispatcher, which also refreshes ProgressText as a
        /// percentage; returns true only when the step equals 1, and exceptions are swallowed.
        /// </summary>
        public bool SetProgressAll(double progressStep)
        {
            try
            {
                if (_windowDispatcher != null)
                {
                    _windowDispatcher.Invoke<double>(() => Progress = Progress + progressStep);
                }

                // Yields roughly every 100 steps, the step count being _progress divided by the
                // step, truncated: with a step of 0.001, a Progress of 0.2 gives 200, and 200 %
                // 100 == 0. Floating-point rounding can leave the quotient just below a multiple
                // of 100, in which case that yield is skipped.
                if ((int)(_progress / progressStep) % 100 == 0)
                {
                    Thread.Yield();
                }
            }
            catch
            {
            }

            return progressStep == 1;
        }

        public ObservableCollection<string> PointCodesLeft
        {
            get
            {
                return _pointCodesLeft;
            }
        }

        public ObservableCollection<string> PointCodesRight
        {
            get
            {
                return _pointCodesRight;
            }
        }

        /// <summary>
        /// Fraction of the work done; each change also rewrites ProgressText with the P2 format, so
        /// 0.25 becomes 25.00 % in the style of the current culture.
        /// </summary>
        public double Progress
        {
            get
            {
                return _progress;
            }
            private set
            {
                if (_progress != value)
                {
                    _progress = value;
                    OnPropertyChanged("Progress");

                    ProgressText = _progress.ToString("P2");
                }
            }
        }

        public string ProgressText
        {
            get
            {
                return _progressText;
            }
            private set
            {
                if (_progressText != value)
                {
                    _progressText = value;
                    OnPropertyChanged("ProgressText");
                }
            }
        }

        public bool ShowProgress
        {
            get
            {
                return _showProgress;
            }
            private set
            {
                if (_showProgress != value)
                {
                    _showProgress = value;
                    OnShowProgressChanged();
                }
            }
        }

        /// <summary>
        /// Raises both ShowProgress and NoProgress because NoProgress is computed from the same
        /// field; overrides need to call this base version to keep the pair in step.
        /// </summary>
        protected virtual void OnShowProgressChanged()
        {
            OnPropertyChanged("ShowProgress");
            OnPropertyChanged("NoProgress");
        }

        public bool NoProgress
        {
            get
            {
                return !_showProgress;
            }
        }

        public bool UnknownProgress
        {
            get
            {
                return _unknownProgress;
            }
            private set
            {
                if (_unknownProgress != value)
                {
                    _unknownProgress = value;
                    OnPropertyChanged("UnknownProgress");
                }
            }
        }

        public string SelectedCorridorName
        {
            get
            {
                return _selectedCorridorName;
            }
            set
            {
                try
                {
                    if (_selectedCorridorName != value)
                    {
                        _selectedCorridorName = value;

                        OnPropertyChanged("SelectedCorridorName");

                        // Everything below the corridor is reset first: the baselines are cleared,
                        // and setting SelectedBaseline to null in turn clears the regions, the
                        // profiles and the point codes.
                        _baselines.Clear();
                        OnPropertyChanged("Baselines");

                        SelectedBaseline = null;
                        // Cleared through the field rather than the setter, so the lookup below
                        // always counts as a change to SelectedCorridor and rebuilds the
                        // baselines, even when the same roadway is found again.
                        _selectedCorridor = null;

                        OnPropertyChanged("BaselinesEnabled");

                        // The placeholder entry that CorridorNames inserts stands for no choice,
                        // so it leaves the corridor unset.
                        if (!string.IsNullOrWhiteSpace(_selectedCorridorName)
                            && _selectedCorridorName != Texts.CurvedBridge_LoadCorridor_SelectCorridor)
                        {
                            // A name with no roadway in _corridors shows indeterminate progress
                            // and starts a load through DoWorkSingle with null arguments; the base
                            // DoWorkSingle does nothing.
                            if ((SelectedCorridor = _corridors.FirstOrDefault(item => item.Name == _selectedCorridorName)) == null)
                            {
                                DisplayProgress();
                                DoWorkSingle(null, null);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public Roadway SelectedCorridor
        {
            get
            {
                return _selectedCorridor;
            }
            set
            {
                try
                {
                    if (_selectedCorridor != value)
                    {
                        _selectedCorridor = value;
                        OnPropertyChanged("SelectedCorridor");

                        _baselines.Clear();

                        SelectedBaseline = null;

                        if (value != null)
                        {
                            // Alignments read earlier are reused; those not yet cached are
                            // taken from the LandXML model and cached in _loadedAlignments.
                            if (LandXml != null)
                            {
                                _loadedAlignments.AddRange(LandXml.Alignments.CoreCollection.Where(item => value.AlignmentIDs.Contains(item.ID)
                                    && !_loadedAlignments.Select(loaded => loaded.ID).Contains(item.ID)).ToList());
                            }

                            // Baselines follow the order of the cache, not of AlignmentIDs, and
                            // IDs with no alignment in the model are skipped; AlignmentIDs {7, 3}
                            // with 3 cached earlier and 7 added just now give baselines 3, then 7.
                            var alignments = _loadedAlignments.Where(item => value.AlignmentIDs.Contains(item.ID));

                            foreach (Alignment alignment in alignments)
                            {
                                _baselines.Add(new AlignmentViewModel(alignment));
                            }
                        }

                        OnPropertyChanged("Baselines");
                        OnPropertyChanged("BaselinesEnabled");

                        // Picks the first baseline, or null when the corridor has none, which
                        // cascades into the regions, the profiles and the point codes.
                        SelectedBaseline = _baselines.FirstOrDefault();

                        OnCorridorChanged();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Called after each corridor change, once the baselines and the first baseline are set;
        /// empty here.
        /// </summary>
        protected virtual void OnCorridorChanged()
        {
        }

        public AlignmentViewModel SelectedBaseline
        {
            get
            {
                return _selectedBaseline;
            }
            set
            {
                try
                {
                    if (_selectedBaseline != value)
                    {
                        _selectedBaseline = value;

                        if (_selectedBaseline != null)
                        {
                            _profiles.Clear();

                            foreach (ProfAlign profile in _selectedBaseline.Model.Profile.CoreCollection)
                            {
                                _profiles.Add(profile);
                            }

                            _regions.Clear();
                            // Cleared through the field, with no notification, because the old
                            // region is not in the rebuilt list; the SelectedRegion assignment
                            // below then counts as a change whenever the baseline has a region.
                            _selectedRegion = null;

                            foreach (Region region in _selectedBaseline.Model.Regions)
                            {
                                _regions.Add(new RegionViewModel(region));
                            }

                            // AlignmentName is taken from the name of the baseline's profile
                            // container, not from the baseline itself.
                            AlignmentName = _selectedBaseline.Model.Profile.Name;
                            SelectedRegion = _regions.FirstOrDefault();

                            SelectedRoadProfile = _selectedBaseline.Model.WayProfile;
                            SelectedTerrainProfile = _selectedBaseline.Model.GroundProfile;
                        }
                        else
                        {
                            _regions.Clear();
                            _profiles.Clear();

                            AlignmentName = null;

                            SelectedRegion = null;

                            SelectedRoadProfile = null;
                            SelectedTerrainProfile = null;
                        }

                        // Change notifications for the baseline and its dependent lists are raised
                        // only after all of them have been rebuilt.
                        OnPropertyChanged("SelectedBaseline");
                        OnPropertyChanged("Regions");
                        OnPropertyChanged("RegionsEnabled");
                        OnPropertyChanged("Profiles");
                        OnPropertyChanged("RoadProfilesEnabled");
                        OnPropertyChanged("TerrainProfilesEnabled");
                    }
                }
                catch
                {
                }
            }
        }

        public RegionViewModel SelectedRegion
        {
            get
            {
                return _selectedRegion;
            }
            set
            {
                try
                {
                    if (_selectedRegion != value)
                    {
                        _selectedRegion = value;
                        OnPropertyChanged("SelectedRegion");

                        // Left and right sides are filled in separate try blocks, so a failure on
                        // the left still lets the right side update.
                        try
                        {
                            _pointCodesLeft.Clear();

                            // With no baseline or region the list stays empty.
                            if (_selectedBaseline != null && _selectedRegion != null)
                            {
                                foreach (string code in SelectedBaseline.Model.GetPointCodes(CorridorModel.Side.Left, _selectedRegion.Model.Id))
                                {
                                    _pointCodesLeft.Add(code);
                                }
                            }

                            OnPropertyChanged("PointCodesLeft");
                            OnPropertyChanged("PointCodesLeftEnabled");

                            // The road end code is reset from the refreshed list through
                            // DefaultCode, replacing any earlier choice.
                            RoadEndCodeLeft = _pointCodesLeft.DefaultCode();
                        }
                        catch
                        {
                        }

                        try
                        {
                            _pointCodesRight.Clear();

                            if (_selectedBaseline != null && _selectedRegion != null)
                            {
                                foreach (string code in SelectedBaseline.Model.GetPointCodes(CorridorModel.Side.Right, _selectedRegion.Model.Id))
                                {
                                    _pointCodesRight.Add(code);
                                }
                            }

                            OnPropertyChanged("PointCodesRight");
                            OnPropertyChanged("PointCodesRightEnabled");

                            RoadEndCodeRight = _pointCodesRight.DefaultCode();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        public ProfAlign SelectedTerrainProfile
        {
            get
            {
                return _selectedTerrainProfile;
            }
            set
            {
                if (_selectedTerrainProfile != value)
                {
                    _selectedTerrainProfile = value;
                    OnPropertyChanged("SelectedTerrainProfile");
                }
            }
        }

        public ObservableCollection<string> CorridorNames
        {
            get
            {
                return _corridorNames;
            }
            internal set
            {
                if (_corridorNames != value)
                {
                    _corridorNames = value;

                    // With more than one name, a placeholder is put in front, in the given
                    // collection itself, and then selected, so nothing is loaded until the user
                    // chooses; a single name gets no placeholder and is selected at once. For
                    // example [C1, C2] becomes [placeholder, C1, C2] with no corridor set, while
                    // [C1] selects C1 and builds its baselines.
                    if (_corridorNames.Count > 1
                        && _corridorNames[0] != Strings.CurvedBridge_LoadCorridor_SelectCorridor)
                    {
                        _corridorNames.Insert(0, Strings.CurvedBridge_LoadCorridor_SelectCorridor);
                    }

                    OnPropertyChanged("CorridorNames");
                    OnPropertyChanged("CorridorNamesEnabled");

                    SelectedCorridorName = _corridorNames.FirstOrDefault();
                }
            }
        }

        public ObservableCollection<Roadway> Corridors
        {
            get
            {
                return _corridors;
            }
            internal set
            {
                if (_corridors != value)
                {
                    _corridors = value;

                    OnPropertyChanged("Corridors");
                    OnPropertyChanged("CorridorsEnabled");
                }
            }
        }

        public ObservableCollection<AlignmentViewModel> Baselines
        {
            get
            {
                return _baselines;
            }
        }

        public ObservableCollection<RegionViewModel> Regions
        {
            get
            {
                return _regions;
            }
        }

        public ObservableCollection<ProfAlign> Profiles
        {
            get
            {
                return _profiles;
            }
        }

        public string AlignmentName
        {
            get
            {
                return _alignmentName;
            }
            set
            {
                if (_alignmentName != value)
                {
                    _alignmentName = value;
                    OnPropertyChanged("AlignmentName");
                }
            }
        }

        public ProfAlign SelectedRoadProfile
        {
            get 
            {
                return _selectedRoadProfile;
            }
            set
            {
                if (_selectedRoadProfile != value)
                {
                    _selectedRoadProfile = value;
                    OnPropertyChanged("SelectedRoadProfile");
                }
            }
        }

        public Model LandXml
        {
            get
            {
                return _landXml;
            }
            internal set
            {
                _landXml = value;
            }
        }

        public BridgeDescriptor BridgeDescriptor
        {
            get
            {
                return _bridgeDescriptor;
            }
            internal set
            {
                _bridgeDescriptor = value;
            }
        }

        /// <summary>
        /// Each list is enabled only when it offers more than one entry; for corridor names that
        /// means the placeholder plus at least two roadways.
        /// </summary>
        public bool CorridorNamesEnabled
        {
            get
            {
                return _corridorNames.Count > 1;
            }
        }

        public bool CorridorsEnabled
        {
            get
            {
                return _corridors.Count > 1;
            }
        }

        public bool BaselinesEnabled
        {
            get
            {
                return _baselines.Count > 1;
            }
        }

        public bool RegionsEnabled
        {
            get
            {
                return _regions.Count > 1;
            }
        }

        /// <summary>
        /// Both profile lists stay disabled whatever they hold; the selected profiles come from the
        /// baseline's WayProfile and GroundProfile.
        /// </summary>
        public bool RoadProfilesEnabled
        {
            get
            {
                return false;
            }
        }

        public bool TerrainProfilesEnabled
        {
            get
            {
                return false;
            }
        }

        public bool PointCodesLeftEnabled
        {
            get
            {
                return _pointCodesLeft.Count > 1;
            }
        }

        public bool PointCodesRightEnabled
        {
            get
            {
                return _pointCodesRight.Count > 1;
            }
        }

        /// <summary>
        /// Placeholder command; Init replaces it with one bound to EditBridgeAction.
        /// </summary>
        protected CommandHelper _editBridge = new CommandHelper(null, null);

        public CommandHelper EditBridgeCommand
        {
            get
            {
                return _editBridge;
            }
            set
            {
                _editBridge = value;
            }
        }

        /// <summary>
        /// Key of the current selection: corridor name, baseline name and region NameRange joined
        /// by single spaces. The literal "Sample_Alignment" is returned whenever the baseline or
        /// region is missing, and EditBridgeAction treats exactly that value as no selection.
        /// </summary>
        public string SelectedFullName
        {
            get
            {
                if (_selectedBaseline == null || _selectedRegion == null)
                {
                    return "Sample_Alignment";
                }

                return _selectedCorridorName + " "
                    + _selectedBaseline.Name + " "
                    + SelectedRegion.NameRange;
            }
        }

        protected virtual void LoadCorridorInner()
        {
        }

        /// <summary>
        /// Receives the load request from SelectedCorridorName with both arguments null; empty
        /// here.
        /// </summary>
        protected virtual void DoWorkSingle(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Hides the progress display on the dispatcher thread; without a dispatcher nothing
        /// happens, and exceptions are swallowed.
        /// </summary>
        protected virtual void EndLoadAction()
        {
            try
            {
                if (_windowDispatcher != null)
                {
                    _windowDispatcher.Invoke(() =>
                        {
                            HideProgress();
                        });
                }
            }
            catch
            {
            }
        }
    }
}
