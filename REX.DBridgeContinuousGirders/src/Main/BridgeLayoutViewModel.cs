/*
 * Edits the plan layout of a bridge along a road part: two abutments, an ordered list of
 * intermediate piers, and the formatted station strings offered for them. Lengths are stored in
 * the road part's model unit (the "Inner" values) and multiplied by scale factors for display. The
 * constructor's order matters: it reads the model unit, sets the length and angle units (which
 * compute the scale factors), generates and formats stations, places default piers, and then sets
 * the default spacing to half the abutment span. The add, remove, clear and arrange commands
 * change the pier list, and pier additions and removals are also passed to the parent view model's
 * parts. A string indexer supplies validation messages for the arrange parameter and the length
 * unit.
 */
using CommonConverters;
using BrinoZa.Core;
using DBridge.Revit;
using REX.DBridgeContinuousGirders.Resources.Strings;
using Strings = REX.DBridgeContinuousGirders.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Abutments are stored as AbutmentLayoutViewModel, which converts to PierLayoutViewModel, so
    /// one selection field and the shared station logic can cover both kinds.
    /// </summary>
    public class BridgeLayoutViewModel : BaseViewModel, IDataErrorInfo
    {
        #region private

        #region Fields

        #region Commands

        /// <summary>
        /// These four start with no action; the private constructor replaces each one with a
        /// command that calls the matching action method.
        /// </summary>
        private CommandHelper _add = new CommandHelper(null, null);

        private CommandHelper _remove = new CommandHelper(null, null);

        private CommandHelper _clear = new CommandHelper(null, null);

        private CommandHelper _arrange = new CommandHelper(null, null);

        #endregion

        private Dispatcher _dispatcher;
        private MainViewModel _parent;

        /// <summary>
        /// One formatted string for each road section, in display length units; FillStations
        /// rebuilds the list.
        /// </summary>
        private ObservableCollection<string> _stations;
        private ObservableCollection<string> _arrangeOptions;
        /// <summary>
        /// Holds the start abutment at index 0 and the end abutment at index 1; several members
        /// index them directly, so the code expects both to exist.
        /// </summary>
        private NotifiableCollection<AbutmentLayoutViewModel> _abutments;
        /// <summary>
        /// Piers lie between the abutments, and their Index values count from 1 in list order.
        /// </summary>
        private NotifiableCollection<PierLayoutViewModel> _piers;
        /// <summary>
        /// Can hold either a pier or an abutment; SelectedPier and SelectedAbutment both read it
        /// and filter it by runtime type.
        /// </summary>
        private PierLayoutViewModel _selectedPier;

        /// <summary>
        /// Fixed +Y direction, exposed read-only through TrueNorth.
        /// </summary>
        private XYZ trueNorth = new XYZ(0.0, 1.0, 0.0);

        private string _lengthUnit;
        private string _angleUnit;
        private string _arrangeLengthUnit;
        /// <summary>
        /// Unit of every stored length; the constructor takes it from the road part, or uses "ft"
        /// when there is no road part.
        /// </summary>
        private string _modelUnit;
        private string _selectedArrangeOption;
        //********DEFAULT VALUE = 32.8ft = 10m**********//
        private double _defaultDistance = 32.808398950131235;
        private string _arrangeParamToolTip;
        private double _baseAngle;
        /// <summary>
        /// Multiplying a stored length by this factor gives its value in _lengthUnit.
        /// </summary>
        private double _lengthScale = 1.0;
        /// <summary>
        /// Scale for the arrange spacing in its own unit; it stays unchanged while count mode
        /// clears the arrange unit.
        /// </summary>
        private double _arrangeScale = 1.0;
        /// <summary>
        /// Factor from the display angle unit to radians.
        /// </summary>
        private double _angleScale = 1.0;
        /// <summary>
        /// Static, so all instances share it; SetStations uses it to bound the section step.
        /// </summary>
        private static UInt32 _minimalStationsCount = 50;
        private static UInt32 _allowedStationsCount = 300;
        private bool _arrangeParamVisibility;
        private RoadPart _roadPart;

        #endregion

        #region  Properties

        /// <summary>
        /// Gives the symbol shown next to the arrange parameter, or null for the existing-piers
        /// option, where the parameter is hidden.
        /// </summary>
        public string ArrangeParamSymbol
        {
            get
            {
                if (_selectedArrangeOption == Strings.Texts.CurvedBridge_Layout_ArrangeByCount)
                {
                    return Strings.Texts.CurvedBridge_Layout_ArrangeCountSymbol;
                }
                else if (_selectedArrangeOption == Strings.Texts.CurvedBridge_Layout_ArrangeByDistance)
                {
                    return Strings.Texts.CurvedBridge_Layout_ArrangeDistanceSymbol;
                }

                return null;

            }
        }

        public string ArrangeParamToolTip
        {
            get
            {
                return _arrangeParamToolTip;
            }
            private set
            {
                if (_arrangeParamToolTip != value)
                {
                    _arrangeParamToolTip = value;
                    OnPropertyChanged("ArrangeParamToolTip");
                }
            }
        }

        public bool ArrangeParamVisibility
        {
            get
            {
                return _arrangeParamVisibility;
            }
            private set
            {
                if (_arrangeParamVisibility != value)
                {
                    _arrangeParamVisibility = value;
                    OnPropertyChanged("ArrangeParamVisibility");
                }
            }
        }

        /// <summary>
        /// The chosen option decides what DefaultDistance means: a spacing in length units, or a
        /// pier count.
        /// </summary>
        public string SelectedArrangeOption
        {
            get
            {
                return _selectedArrangeOption;
            }
            set
            {
                if (_selectedArrangeOption != value)
                {
                    // This assignment must come first, because the ArrangeLengthUnit setter below
                    // checks the current option.
                    _selectedArrangeOption = value;
                    if (_selectedArrangeOption == Strings.Texts.CurvedBridge_Layout_ArrangeExistingPiers)
                    {
                        ArrangeParamVisibility = false;
                    }
                    else if (_selectedArrangeOption == Strings.Texts.CurvedBridge_Layout_ArrangeByDistance)
                    {
                        ArrangeParamToolTip = Strings.Texts.CurvedBridge_Layout_ArrangeDistance;
                        // Brings the arrange unit back from the empty value count mode leaves; the
                        // unit setter ignores a blank _lengthUnit.
                        ArrangeLengthUnit = _lengthUnit;
                        // Needs at least one abutment, because ArrangeRange calls Last() and
                        // First().
                        DefaultDistanceInner = ArrangeRange / 2.0;
                        ArrangeParamVisibility = true;
                    }
                    else if (_selectedArrangeOption == Strings.Texts.CurvedBridge_Layout_ArrangeByCount)
                    {
                        ArrangeParamToolTip = Strings.Texts.CurvedBridge_Layout_ArrangeNumberOfPiers;
                        // In count mode the unit is forced empty and _arrangeScale keeps its old
                        // value.
                        ArrangeLengthUnit = string.Empty;
                        // Stores 1 divided by the current arrange scale, so DefaultDistance reads
                        // back as exactly 1.
                        DefaultDistance = 1;
                        ArrangeParamVisibility = true;
                    }

                    // The symbol is derived from the option, so bindings must be told it changed.
                    OnPropertyChanged("ArrangeParamSymbol");
                }
            }
        }

        public ObservableCollection<string> ArrangeOptions
        {
            get
            {
                return _arrangeOptions;
            }
        }


        /// <summary>
        /// Measures from the first to the last abutment with Use set. When no abutment is used,
        /// both ends fall back to the first pier, which gives 0. Example: used abutments at
        /// stations 100 and 400 give 300; with only one used abutment, first and last are the same
        /// item and the result is 0.
        /// </summary>
        public double BridgeLength
        {
            get
            {
                var last = _abutments.LastOrDefault(item => item.Use) ?? (PierLayoutViewModel)_piers.FirstOrDefault();
                var first = _abutments.FirstOrDefault(item => item.Use) ?? (PierLayoutViewModel)_piers.FirstOrDefault();
                if (last != null && first != null)
                {
                    return last.Station - first.Station;
                }
                return 0.0;
            }
        }

        /// <summary>
        /// Same selection as BridgeLength, but the difference is taken in model units.
        /// </summary>
        public double BridgeLengthInner
        {
            get
            {
                var last = _abutments.LastOrDefault(item => item.Use) ?? (PierLayoutViewModel)_piers.FirstOrDefault();
                var first = _abutments.FirstOrDefault(item => item.Use) ?? (PierLayoutViewModel)_piers.FirstOrDefault();
                if (last != null && first != null)
                {
                    return last.StationInner - first.StationInner;
                }
                return 0.0;
            }
        }
        #region Methods

        /// <summary>
        /// Sets this view model's unit, which also recomputes its scale factor, and pushes the same
        /// unit to every abutment and pier. It then reformats the station strings, because they
        /// depend on the length unit.
        /// </summary>
        public void SetUnits(UnitType type, string unit)
        {
            switch (type)
            {
                case UnitType.Length:
                    LengthUnit = unit;
                    break;
                case UnitType.Angle:
                    AngleUnit = unit;
                    break;
                default:
                    break;
            }

            for (int i = 0; i < Abutments.Count; i++)
            {
                Abutments[i].SetUnit(type, unit);
            }

            for (int i = 0; i < Piers.Count; i++)
            {
                Piers[i].SetUnit(type, unit);
            }

            FillStations();
        }

        public string AngleUnit
        {
            get
            {
                return _angleUnit;
            }
            set
            {
                if (_angleUnit != value)
                {
                    _angleUnit = value;
                    // Recomputed only when the unit actually changes.
                    _angleScale = UnitConverter.AngleScaleFactor(_angleUnit, "rad");
                    OnPropertyChanged("AngleUnit");
                }
            }
        }

        public string LengthUnit
        {
            get
            {
                return _lengthUnit;
            }
            set
            {
                if (_lengthUnit != value)
                {

                    _lengthUnit = value;
                    // Depends on _modelUnit, which the constructor assigns before setting this
                    // property.
                    _lengthScale = UnitConverter.LengthScaleFactor(_lengthUnit, _modelUnit);
                    OnPropertyChanged("LengthUnit");
                }
            }
        }

        public string ArrangeLengthUnit
        {
            get
            {
                return _arrangeLengthUnit;
            }
            set
            {
                if (_arrangeLengthUnit != value)
                {
                    // In count mode any value is replaced by an empty string, so the validation
                    // indexer treats the parameter as a count.
                    if (_selectedArrangeOption == Strings.Texts.CurvedBridge_Layout_ArrangeByCount)
                    {
                        _arrangeLengthUnit = string.Empty;
                    }
                    else
                    {
                        if (_selectedArrangeOption == Strings.Texts.CurvedBridge_Layout_ArrangeByDistance)
                        {
                            // A blank unit is ignored in distance mode, so the spacing always has
                            // a unit to convert with.
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                _arrangeLengthUnit = value;
                            }
                        }
                        else
                        {
                            _arrangeLengthUnit = value;
                        }

                        // Not reached in count mode, so the scale factor from the last length unit
                        // survives there.
                        _arrangeScale = UnitConverter.LengthScaleFactor(_arrangeLengthUnit, _modelUnit);
                    }

                    // Raised whenever the incoming value differs, even when the setter ignored it.
                    OnPropertyChanged("ArrangeLengthUnit");
                }
            }
        }

        /// <summary>
        /// Display value of the spacing or count. Example: with _arrangeScale 2, a stored 10 reads
        /// as 20, and setting 30 stores 15.
        /// </summary>
        public double DefaultDistance
        {
            get
            {
                return _defaultDistance * _arrangeScale;
            }
            set
            {
                // Compares in display units, so writing back the value just read raises no
                // notification.
                if ((DefaultDistance) != value)
                {
                    _defaultDistance = value / _arrangeScale;
                    OnPropertyChanged("DefaultDistance");
                }
            }
        }

        /// <summary>
        /// Model-unit distance between the first and last abutment; First() and Last() throw when
        /// the collection is empty.
        /// </summary>
        public double ArrangeRange
        {
            get
            {
                return Abutments.Last().StationInner - Abutments.First().StationInner;
            }
        }

        /// <summary>
        /// Gives raw access in model units; it raises "DefaultDistance" so bindings to the display
        /// property refresh.
        /// </summary>
        public double DefaultDistanceInner
        {
            get
            {
                return _defaultDistance;
            }
            set
            {
                if (_defaultDistance != value)
                {
                    _defaultDistance = value;
                    OnPropertyChanged("DefaultDistance");
                }
            }
        }

        public RoadPart RoadPartInstance
        {
            get 
            {
                return _roadPart;
            }
            set
            {
                if (value != _roadPart)
                {
                    _roadPart = value;
                    OnPropertyChanged("RoadPartInstance");
                }
            }
        }
        public Dispatcher Dispatcher
        {
            get
            {
                return _dispatcher;
            }
            set
            {
                if (_dispatcher != value)
                {
                    _dispatcher = value;
                }
            }
        }

        #endregion

        public CommandHelper AddCommand
        {
            get
            {
                return _add;
            }
        }

        public CommandHelper RemoveCommand
        {
            get
            {
                return _remove;
            }
        }

        public CommandHelper ClearCommand
        {
            get
            {
                return _clear;
            }
        }

        public CommandHelper ArrangeCommand
        {
            get
            {
                return _arrange;
            }
        }

        public XYZ TrueNorth
        {
            get
            {
                return trueNorth;
            }
        }

        public ObservableCollection<string> Stations
        {
            get
            {
                return _stations;
            }
        }

        public NotifiableCollection<AbutmentLayoutViewModel> Abutments
        {
            get
            {
                return _abutments;
            }

            set
            {
                if (value != _abutments)
                {
                    _abutments = value;
                    OnPropertyChanged("Abutments");
                }
            }
        }

        public NotifiableCollection<PierLayoutViewModel> Piers
        {
            get
            {
                return _piers;
            }
            set
            {
                if (_piers != value)
                {
                    _piers = value;
                    OnPropertyChanged("Piers");
                }
            }
        }

        /// <summary>
        /// Gives null when the selection is an abutment.
        /// </summary>
        public PierLayoutViewModel SelectedPier
        {
            get
            {
                return _selectedPier as AbutmentLayoutViewModel == null ? _selectedPier : null;
            }

            set
            {
                if (value != _selectedPier)
                {
                    _selectedPier = value;
                    OnPropertyChanged("SelectedPier");
                    OnPropertyChanged("SelectedAbutment");
                }
            }
        }

        /// <summary>
        /// Gives null when the selection is a pier; setting either property raises both
        /// notifications.
        /// </summary>
        public PierLayoutViewModel SelectedAbutment
        {
            get
            {
                return _selectedPier as AbutmentLayoutViewModel;
            }

            set
            {
                if (value != _selectedPier)
                {
                    _selectedPier = value;
                    OnPropertyChanged("SelectedPier");
                    OnPropertyChanged("SelectedAbutment");
                }
            }
        }

        public double BaseAngle
        {
            get
            {
                return _baseAngle;
            }

            set
            {
                if (value != _baseAngle)
                {
                    _baseAngle = value;
                    OnPropertyChanged("BaseAngle");
                }
            }
        }

        public MainViewModel Parent
        {
            get
            {
                return _parent;
            }
        }

        public string ModelUnit
        {
            get
            {
                return _modelUnit;
            }
        }

        /// <summary>
        /// Static, so changing it affects every instance's later section generation.
        /// </summary>
        public static UInt32 AllowedStationsCount
        {
            get
            {
                return _allowedStationsCount;
            }
            set
            {
                _allowedStationsCount = value;
            }
        }

        public static UInt32 MinimalStationsCount
        {
            get
            {
                return _minimalStationsCount;
            }
            set
            {
                _minimalStationsCount = value;
            }
        }

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="BridgeLayoutViewModel"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>

        private BridgeLayoutViewModel(MainViewModel parent)
        {
            // The list order sets the default option, because the first entry becomes the
            // selection.
            _arrangeOptions = new ObservableCollection<string>(new[]{Strings.Texts.CurvedBridge_Layout_ArrangeExistingPiers,
                                                                     Strings.Texts.CurvedBridge_Layout_ArrangeByCount,
                                                                     Strings.Texts.CurvedBridge_Layout_ArrangeByDistance});

            // The field is assigned directly, bypassing the setter; the visibility flag's default
            // of false matches the existing-piers option.
            _selectedArrangeOption = _arrangeOptions.FirstOrDefault();
            
            this._parent = parent;

            // Registers this instance as the parent's bridge layout.
            if (_parent != null)
            {
                _parent.Bridge = this;
            }

            _stations = new ObservableCollection<string>();
            _abutments = new NotifiableCollection<AbutmentLayoutViewModel>();

            _piers = new NotifiableCollection<PierLayoutViewModel>();
            
            _add = new CommandHelper(arg =>
            {
                AddAction();
            }, null);

            _remove = new CommandHelper(arg =>
            {
                RemoveAction();
            }, null);

            _clear = new CommandHelper(arg =>
            {
                ClearAction();
            }, null);

            _arrange = new CommandHelper(arg =>
            {
                ArrangeAction();
            }, null);

            if (_parent != null)
            {
                _parent.Bridge = this;
            }
        }

        /// <summary>
        /// Any exception during setup is caught and ignored, which can leave the instance partly
        /// initialised.
        /// </summary>
        public BridgeLayoutViewModel(Dispatcher dispatcher, MainViewModel parent, RoadPart roadPart, string lengthUnit, string angleUnit)
            : this(parent)
        {
            try
            {
                _dispatcher = dispatcher;

                RoadPartInstance = roadPart;

                // Must be set before the unit properties below, because their scale factors
                // convert into this unit.
                _modelUnit = roadPart != null ? roadPart.ModelUnit : "ft";

                // The option is still existing-piers here, so the arrange unit accepts the length
                // unit as given.
                ArrangeLengthUnit = LengthUnit = lengthUnit;
                AngleUnit = angleUnit;

                SetStations();

                // Uses the 10 m default spacing, because the spacing is only reset to half the
                // range on the next line.
                PlaceDefaultPiers();

                // Half the span between the freshly placed abutments, in model units.
                DefaultDistanceInner = ArrangeRange / 2.0;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Asks the first deck part and the first barrier part to recompute their layout-dependent
        /// parameters; a part of another type is skipped.
        /// </summary>
        internal void SetPartsDefaults()
        {
            DeckShapeViewModel deck = Parent.Parts.FirstOrDefault(item => item.MenuName == Strings.Texts.Menu_Decks).Parts.FirstOrDefault() as DeckShapeViewModel;
            if (deck != null)
            {
                deck.UpdateLayoutDependentParameters(null);
            }

            BarrierShapeViewModel barrier = Parent.Parts.FirstOrDefault(item => item.MenuName == Strings.Texts.Menu_Barriers).Parts.FirstOrDefault() as BarrierShapeViewModel;
            if (barrier != null)
            {
                barrier.UpdateLayoutDependentParameters(null);
            }
        }

        public void SetDescriptors(BridgeDescriptor bridgeDescriptor)
        {
            if (bridgeDescriptor != null)
            {
                SetDescriptors(bridgeDescriptor.SubStructure);
            }
        }

        internal void SetDescriptors(SubStructureDescriptor subStructure)
        {
            if (subStructure != null)
            {
                SetDescriptors(subStructure.Piers, subStructure.Spans);
            }
        }

        /// <summary>
        /// The nodes list includes both abutments as its first and last entries, so it describes
        /// piers.Count - 2 intermediate piers. Example: 5 nodes with 1 current pier. The removal
        /// loop does nothing, and the add loop adds at i = 2 and i = 3, giving 3 piers. The list is
        /// expected to hold at least the two abutment nodes.
        /// </summary>
        internal void SetDescriptors(List<SubStructureDescriptor.PierNode> piers, List<SubStructureDescriptor.SpanNode> spans)
        {
            if (piers != null)
            {
                int i = 1;
                while (_piers.Count > piers.Count - 2)
                {
                    // Points the selection at the last pier so RemoveAction deletes it; the field
                    // is set directly, so no change is raised.
                    _selectedPier = _piers.LastOrDefault();
                    RemoveAction();
                }
                for (; i < piers.Count - 1; i++)
                {
                    // Adds only while the pier list is shorter than the nodes handled so far.
                    if (_piers.Count <= i - 1)
                    {
                        AddAction();
                    }
                }

                i = 0;
                // The first node goes to the start abutment, the middle nodes to piers in order,
                // and the last node (i is piers.Count - 1 after the loop) to the end abutment.
                _abutments[i].PierNode = piers[i];
                i = 1;
                for (; i < piers.Count - 1; i++)
                {
                    _piers[i - 1].PierNode = piers[i];
                }
                _abutments[1].PierNode = piers[i];
            }
        }

        /// <summary>
        /// Sets the stations.
        /// </summary>
        private void SetStations()
        {
            // Sections are generated only when the road part has none. The step is max(min(2,
            // L/_minimalStationsCount), L/_allowedStationsCount). Example: L = 1000 gives
            // max(min(2, 20), 3.33) = 3.33, about 300 sections; L = 50 gives max(min(2, 1), 0.17)
            // = 1.
            if (_roadPart.RoadSections.Count <= 0)
            {
                _roadPart.GenerateSections(Math.Max(Math.Min(2.0, _roadPart.Length / _minimalStationsCount),_roadPart.Length / _allowedStationsCount), _roadPart.StartSection, _roadPart.EndSection);
                // The road part's section list changed, so dependants of RoadPartInstance are
                // notified.
                OnPropertyChanged("RoadPartInstance");
            }
            FillStations();

        }

        public void FillStations()
        {
            // Cleared first so repeated calls, for example after a unit change, do not duplicate
            // entries.
            _stations.Clear();
            FormatConverter converter = new FormatConverter();
            foreach (RoadSection section in _roadPart.RoadSections)
            {
                // Formats the unit together with the station converted to display units.
                string text = converter.Convert(new object[] { _lengthUnit, section.Station * _lengthScale }, null, null, System.Globalization.CultureInfo.CurrentUICulture) as string;
                CheckStationString(ref text, converter);
                _stations.Add(text);
            }
            OnPropertyChanged("Stations");
        }

        /// <summary>
        /// Formatting can round a station outside the road part's section range. The string is
        /// parsed back ([0] is the unit, [1] the value), converted to model units, and moved one
        /// smallest displayed step inward if it falls outside. Example, with scale 1: start 100.004
        /// shown with two decimals reads back as 100.00, which is below the start, so 0.01 is added
        /// and the string becomes 100.01.
        /// </summary>
        private void CheckStationString(ref string stationString, FormatConverter converter)
        {
            bool isOutOfRange = false;
            object[] splitConverted = converter.ConvertBack(stationString, null, null, System.Globalization.CultureInfo.CurrentUICulture);
            double sectionStations = (double)(splitConverted[1]) / _lengthScale;
            // The assignment records whether this branch applied, so the reformat below runs only
            // for a corrected value.
            if (isOutOfRange = (sectionStations < _roadPart.StartSection))
            {
                sectionStations += StationDelta(splitConverted[0] as string);
            }
            else if (isOutOfRange = (sectionStations > _roadPart.EndSection))
            {
                sectionStations -= StationDelta(splitConverted[0] as string);
            }
            if (isOutOfRange)
            {
                stationString = converter.Convert(new object[] { _lengthUnit, sectionStations * _lengthScale }, null, null, System.Globalization.CultureInfo.CurrentUICulture) as string;
            }
        }

        /// <summary>
        /// Reduces a compound unit to its smallest sub-unit by calling GetSplitSubUnit until it
        /// returns its input. The step is then 1/denominator for fractional units, or 10^-digits
        /// otherwise; for example, denominator 16 gives 0.0625 and three decimals give 0.001. The
        /// result is divided by the scale factor to convert it to model units.
        /// </summary>
        private double StationDelta(string minUnit)
        {
            string sub = null;
            while((sub = FormatConverter.GetSplitSubUnit(minUnit)) != minUnit)
            {
                minUnit = sub;
            }
            int unit = FormatConverter.Denominator(minUnit);
            double result = 0.0;
            if (unit > 1)
            {
                result = 1.0 / unit;
            }
            else
            {
                result = Math.Pow(10.0, -FormatConverter.DigitsAfterDot(minUnit));
            }

            return result / UnitConverter.LengthScaleFactor(minUnit, _modelUnit);
        }

        /// <summary>
        /// Places the default piers.
        /// </summary>
        private void PlaceDefaultPiers()
        {
            // The generated bents include both abutments as their first and last entries.
            // bentsCount is the index of the last bent, and piers come from bents 1 to bentsCount
            // - 1. Example: 4 bents give abutments from bents[0] and bents[3] and piers 1 and 2
            // from bents[1] and bents[2].
            _piers.Clear();
            // The spacing is capped at the abutment distance, so a spacing larger than the span
            // still yields a valid layout.
            List<BentSection> bents = _roadPart.GenerateDefaultPiersSectionsDistance(Math.Min(DefaultDistanceInner, _roadPart.AbutmentDistance), _roadPart.AbutmentDistance, _roadPart.StartAbutmentStation, 0.0);
            int bentsCount = bents.Count - 1;
            Abutments.Clear();

            // With fewer than two bents no abutments are created, and later members that index the
            // abutments fail.
            if (bentsCount > 0)
            {
                Abutments.Add(new AbutmentLayoutViewModel(this, bents.FirstOrDefault(), 1, _lengthUnit, _angleUnit));
                Abutments.Add(new AbutmentLayoutViewModel(this, bents.LastOrDefault(), 2, _lengthUnit, _angleUnit));
            }
            // Called even when no abutment was created, so the argument can be null.
            Parent.UpdateParts(Abutments.LastOrDefault(), _lengthUnit, _angleUnit);

            List<PierLayoutViewModel> newPiers = new List<PierLayoutViewModel>();
            for (int i = 1; i < bentsCount; i++)
            {
                newPiers.Add(new PierLayoutViewModel(this, bents[i], i, _lengthUnit, _angleUnit));
            }
            // Replacing the collection through the setter raises the "Piers" notification once,
            // rather than once for each item.
            Piers = new NotifiableCollection<PierLayoutViewModel>(newPiers);
            Parent.UpdateParts(Piers.LastOrDefault(), _lengthUnit, _angleUnit);
        }

        private void ReindexPiers()
        {
            // Renumbers from 1 in current list order.
            int i = 1;
            foreach (var item in _piers.ToList())
            {
                item.Index = i++;
            }
        }
        /// <summary>
        /// Renumbers from the given list position to the end, so Index stays equal to position + 1.
        /// </summary>
        private void ReindexPiers(int position)
        {
            for (int i = position; i < _piers.Count; i++)
            {
                _piers[i].Index = i + 1;
            }
        }


        #region IDataErrorInfo - Validation Implementation

        public string Error
        {
            get
            {
                // No object-level error; validation runs per property through the indexer.
                return null;
            }
        }

        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified column name.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "DefaultDistance":
                    case "ArrangeLengthUnit":
                        // A blank arrange unit means count mode: the raw value must be at least 0,
                        // with scale 1 and no unit. Otherwise the spacing must be above zero and
                        // no more than ArrangeRange, and it is checked and shown using the arrange
                        // scale and unit.
                        if (string.IsNullOrWhiteSpace(_arrangeLengthUnit))
                            return PropertyValidationHelper.ValidateRange(_defaultDistance, 25, 0.0, Double.PositiveInfinity, 1.0, string.Empty, Strings.Texts.CurvedBridge_Layout_NumberOfPiers);
                        else
                            return PropertyValidationHelper.ValidateRange(_defaultDistance, 25, PropertyValidationHelper.DoubleNonZero, ArrangeRange, _arrangeScale, _arrangeLengthUnit, Strings.Texts.CurvedBridge_Layout_DefaultDistance);

                    case "LengthUnit":
                        return PropertyValidationHelper.ValidateUnit(_lengthUnit, new[] { UnitConverter.LengthUnits });
                    default:
                        // Any other property name gets a non-null message, which IDataErrorInfo
                        // consumers read as an error.
                        return "Wrong Property";
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds the action.
        /// </summary>
        private void AddAction()
        {
            // Places a new pier at the midpoint of a gap, and only if that midpoint lies inside
            // the road part's section range. When a middle pier or the start abutment is selected,
            // the pier goes after the selection. With nothing selected, the last pier selected or
            // the end abutment selected, it goes before the end abutment. With no piers, it goes
            // between the abutments.
            PierLayoutViewModel pier = null;
            if (_piers.LastOrDefault() != null)
            {
                // The end abutment is excluded here, so only the start abutment can trigger an
                // insertion in the middle.
                if (_selectedPier != null && _selectedPier != _piers.LastOrDefault()
                    && _selectedPier != _abutments.LastOrDefault())
                {
                    //insert in the middle
                    var shiftedPier = _piers[_selectedPier is AbutmentLayoutViewModel ? 0 : _piers.IndexOf(_selectedPier) + 1];
                    // Example: piers 1, 2, 3 with pier 1 selected. shiftedPier is old pier 2,
                    // indices 2 and 3 become 3 and 4, and the new pier gets Index 2 at list
                    // position 1.
                    foreach (var item in _piers.Where(item => item.Index >= shiftedPier.Index).ToList())
                    {
                        item.Index++;
                    }

                    var newStation = (_selectedPier.StationInner + shiftedPier.StationInner) * 0.5;
                    if (newStation >= _roadPart.StartSection && newStation <= _roadPart.EndSection)
                    {
                        var newBentSection = _roadPart.GetBentSection(newStation, 0.0, shiftedPier.Index - 1);

                        pier = new PierLayoutViewModel(this, newBentSection, shiftedPier.Index - 1, _lengthUnit, _angleUnit);
                        _piers.Insert(shiftedPier.Index - 2, pier);
                    }
                }
                else
                {
                    // Midpoint between the last pier and the end abutment; the new pier is
                    // numbered Count + 1.
                    var newStation = (_piers.Last().StationInner + _abutments[1].StationInner) * 0.5;
                    if (newStation >= _roadPart.StartSection && newStation <= _roadPart.EndSection)
                    {
                        var newBentSection = _roadPart.GetBentSection(newStation, 0.0, Piers.Count);

                        pier = new PierLayoutViewModel(this, newBentSection, Piers.Count + 1, _lengthUnit, _angleUnit);
                        _piers.Add(pier);
                    }
                }
            }
            else
            {
                //there're no piers
                var optimalStation = (_abutments[0].StationInner + _abutments[1].StationInner) * 0.5;
                if (optimalStation >= _roadPart.StartSection && optimalStation <= _roadPart.EndSection)
                {
                    var newBentSection = _roadPart.GetBentSection(optimalStation, 0.0, 1);

                    pier = new PierLayoutViewModel(this, newBentSection, 1, _lengthUnit, _angleUnit);
                    _piers.Add(pier);
                }
            }
            // Stays null when the midpoint lay outside the section range, so no part is updated.
            if (pier != null)
            {
                Parent.UpdateParts(pier, _lengthUnit, _angleUnit);
            }
        }

        /// <summary>
        /// Removes the action.
        /// </summary>
        private void RemoveAction()
        {
            // Only piers in the list can be removed, so a selected abutment is left alone.
            if (_selectedPier != null && _piers.Contains(_selectedPier))
            {
                // The bent and the zero-based position are captured before removal, because both
                // are needed afterwards.
                BentSection section = _selectedPier.PierNode.Bent;
                int index = _selectedPier.Index - 1;
                Parent.RemoveParts(_selectedPier);
               _selectedPier.RemoveDescriptor(_parent.Descriptor);
               _piers.Remove(_selectedPier);
                // Selects the pier that moved into the freed position, or the first pier if the
                // removed one was last; this is null when no piers remain.
                if (_piers.Count > index)
                {
                    SelectedPier = _piers[index];
                }
                else
                {
                    SelectedPier = _piers.FirstOrDefault();
                }
                // Example: removing Index 2 from 1..4 gives position 1, so old indices 3 and 4
                // become 2 and 3.
                foreach (var item in _piers.Where(item => item.Index > index).ToList())
                {
                    item.Index--;
                }
                
                // Keeps the road part's bent list in line with the pier list.
                RoadPartInstance.Piers.Remove(section);
            }
        }

        /// <summary>
        /// Also empties the road part's entire bent list, including the abutment bents, so callers
        /// must follow it with RestoreAbutments.
        /// </summary>
        private void Clear()
        {
            foreach (PierLayoutViewModel pier in _piers)
            {
                 pier.RemoveDescriptor(_parent.Descriptor);
            }
            // The descriptor is fully cleared after each pier's own entries have been removed.
            _parent.Descriptor.Clear();
            _piers.Clear();
            
            Parent.RemoveParts(_lengthUnit, _angleUnit);
            RoadPartInstance.Piers.Clear();

            SelectedPier = null;
        }
        /// <summary>
        /// Clears the action.
        /// </summary>
        private void ClearAction()
        {
            Clear();
            RestoreAbutments();
        }

        /// <summary>
        /// Makes the abutments' bents the first and last entries of the road part's bent list,
        /// overwriting them if present and appending them if not. After Clear the list is empty:
        /// the start bent is appended, then Count is 1, so the end bent is appended too.
        /// </summary>
        private void RestoreAbutments()
        {
            if (_roadPart.Piers.Count > 0)
            {
                _roadPart.Piers[0] = Abutments.First().PierNode.Bent;
            }
            else
            {
                _roadPart.Piers.Add(Abutments.First().PierNode.Bent);
            }
            if (_roadPart.Piers.Count > 1)
            {
                _roadPart.Piers[_roadPart.Piers.Count - 1] = Abutments.Last().PierNode.Bent;
            }
            else
            {
                _roadPart.Piers.Add(Abutments.Last().PierNode.Bent);
            }

        }

        /// <summary>
        /// Runs only when the end abutment lies beyond the start abutment; otherwise all piers are
        /// cleared.
        /// </summary>
        private void ArrangeAction()
        {
            if (((AbutmentLayoutViewModel)(Abutments.Last())).StationInner > ((AbutmentLayoutViewModel)(Abutments.First())).StationInner)
            {
                List<BentSection> bents = null;

                if (Strings.Texts.CurvedBridge_Layout_ArrangeExistingPiers == _selectedArrangeOption)
                {
                    ArrangeExistingPiers();
                    return;
                }
                else if (Strings.Texts.CurvedBridge_Layout_ArrangeByCount == _selectedArrangeOption)
                {
                    // In count mode the display value is the pier count, rounded to the nearest
                    // integer.
                    var newCount = (int)Math.Round(DefaultDistance, 0);
                    // When the count is unchanged, the existing piers are only respaced, which
                    // keeps their objects.
                    if (newCount != Piers.Count)
                    {
                        Clear();
                        bents = _roadPart.GenerateDefaultPiersSectionsCount(newCount + 1, ArrangeRange, ((AbutmentLayoutViewModel)(Abutments.First())).StationInner, 0.0);
                        RestoreAbutments();
                    }
                    else
                    {
                        ArrangeExistingPiers();
                        return;
                    }
                }
                else if (Strings.Texts.CurvedBridge_Layout_ArrangeByDistance == _selectedArrangeOption)
                {
                    // The spacing is capped at the road part length.
                    var newDist = Math.Min(DefaultDistanceInner, _roadPart.Length);
                    Clear();
                    bents = _roadPart.GenerateDefaultPiersSectionsDistance(newDist, ArrangeRange, ((AbutmentLayoutViewModel)(Abutments.First())).StationInner, 0);
                    RestoreAbutments();
                }

                // As in PlaceDefaultPiers, the first and last bents are the abutments, so only the
                // inner bents become piers.
                var bentsCount = bents.Count - 1;
                var newPiers = new List<PierLayoutViewModel>();
                for (int i = 1; i < bentsCount; i++)
                {
                    newPiers.Add(new PierLayoutViewModel(this, bents[i], i, _lengthUnit, _angleUnit));
                }
                Piers = new NotifiableCollection<PierLayoutViewModel>(newPiers);

                Parent.UpdateParts(Piers.LastOrDefault(), _lengthUnit, _angleUnit);

                for (int i = 0; i < Abutments.Count; i++)
                {
                    // Tells bindings to re-read each abutment's station after the layout was
                    // rebuilt.
                    Abutments[i].OnPropertyChanged("Station");
                }

            }
            else
            {
                ClearAction();
            }
        }

        /// <summary>
        /// Returns true as soon as any gap differs exactly from distance, and false only when every
        /// gap matches. The gaps run from the start abutment to the first pier, between consecutive
        /// piers, and from the last pier to the end abutment. It needs at least one pier, and the
        /// doubles are compared for exact equality.
        /// </summary>
        protected bool CheckEqualDistances(double distance)
        {
            var index = 0;
            if ((Piers[index].Station - Abutments[0].Station) != distance)
            {
                return true;//start
            }
            index = 1;
            for (; index < Piers.Count; index++)
            {
                if ((Piers[index].Station - Piers[index - 1].Station) != distance)
                {
                    return true;//middle
                }
            }
            // The loop leaves index equal to Piers.Count, so index - 1 is the last pier.
            if ((Abutments[1].Station - Piers[index - 1].Station) != distance)
            {
                return true;//end
            }
            return false;
        }

        /// <summary>
        /// Splits the abutment range into Piers.Count + 1 equal gaps and places the piers in list
        /// order. Example: abutments at 0 and 300 with 2 piers give a gap of 100, so the piers sit
        /// at 100 and 200. With no piers nothing changes.
        /// </summary>
        public void ArrangeExistingPiers()
        {
            var count = Piers.Count + 1;
            var dist = ArrangeRange / count;
            var currentStation = _abutments.First().StationInner;
            for (int i = 0; i < _piers.Count; i++)
            {
                currentStation += dist;
                _piers[i].StationInner = currentStation;

            }

        }

        public void SetPiersInOrder()
        {
            // OrderBy is stable, so piers at equal stations keep their relative order.
            var tmpPiers = new NotifiableCollection<PierLayoutViewModel>(_piers.OrderBy<PierLayoutViewModel, double>(item => item.StationInner));
            // A new collection is always a different reference, so the field is replaced and
            // renumbered on every call.
            if (tmpPiers != _piers)
            {
                _piers = tmpPiers;
                ReindexPiers();
            }
            // The field was assigned directly, bypassing the setter, so the notification is raised
            // here.
            OnPropertyChanged("Piers");
        }

        /// <summary>
        /// Reports only the first error of each item, abutments before piers, each labelled with
        /// its kind and Index.
        /// </summary>
        public IList<string> Validate()
        {
            IList<string> result = new List<string>();

            foreach (var item in Abutments)
            {
                if (item.Errors.Count > 0)
                {
                    result.Add(string.Format(Strings.Texts.CurvedBridge_ValidateErrors_Layout, Strings.Texts.CurvedBridge_Abutment, item.Index.ToString(), item.Errors[0]));
                }
            }
            foreach (var item in Piers)
            {
                if (item.Errors.Count > 0)
                {
                    result.Add(string.Format(Strings.Texts.CurvedBridge_ValidateErrors_Layout, Strings.Texts.CurvedBridge_Pier, item.Index.ToString(), item.Errors[0]));
                }
            }

            return result;
        }

        public void ShowErrors()
        {
            var errors = Validate();
            if (errors.Count > 0)
            {
                if (errors.Count > 0)
                {
                    // Uses the singular or plural heading; each message then follows on its own
                    // paragraph after "- ".
                    string errorText = errors.Count == 1 ? Strings.Texts.CurvedBridge_ValidateErrors_Error : Strings.Texts.CurvedBridge_ValidateErrors_Errors;
                    for (int i = 0; i < errors.Count; i++)
                    {
                        errorText += Environment.NewLine + Environment.NewLine + "- " + errors[i];
                    }
                    
                    // Modal and owned by the extension's window; nothing is shown when there are
                    // no errors.
                    MessageBox.Show(Parent.Extension.GetWindow(), errorText, Strings.Texts.CurvedBridge_ValidateErrors_Warning, MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Asks every abutment and pier to refresh its Errors list, which Validate reads.
        /// </summary>
        public void UpdateErrors()
        {
            foreach (var item in Abutments)
            {
                item.UpdateErrors();
            }
            foreach (var item in Piers)
            {
                item.UpdateErrors();
            }
        }
        #endregion
    }
}
