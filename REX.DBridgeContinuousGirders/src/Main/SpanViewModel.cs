/*
 * Models one bridge span bounded by two pier layouts and derives its stations, lengths, unit
 * labels, end kinds and display names from them. Setting either pier refreshes the
 * parent-dependent parameters, then raises change notifications for that pier and every property
 * derived from that end, so bound views re-read them. Each derived getter reads the pier fields
 * directly, so both piers must be assigned before any of them is read.
 */
using Autodesk.REX.Framework;
using REX.DBridgesBeamsGirder;

namespace REX.DBridgeContinuousGirders.Main
{
    public abstract class SpanViewModel : BridgePartViewModel
    {
        protected PierLayoutViewModel _startPier;
        protected PierLayoutViewModel _endPier;

        public bool ActiveStart => _activeStart;
        public bool ActiveEnd => _activeEnd;

        public PierLayoutViewModel StartPier
        {
            get => _startPier;
            set
            {
                // Assigning the same instance again skips the update and all notifications.
                if (value != _startPier)
                {
                    _startPier = value;
                    // Runs before the notifications, so the update is done by the time listeners
                    // re-read the derived values.
                    UpdateParentDependentParameters();
                    OnPropertyChanged(nameof(StartPier));
                    OnPropertyChanged(nameof(StartStation));
                    OnPropertyChanged(nameof(StartLengthUnit));
                    OnPropertyChanged(nameof(StartType));
                }
            }
        }

        public PierLayoutViewModel EndPier
        {
            get => _endPier;
            set
            {
                if (value != _endPier)
                {
                    _endPier = value;
                    UpdateParentDependentParameters();
                    OnPropertyChanged(nameof(EndPier));
                    OnPropertyChanged(nameof(EndStation));
                    OnPropertyChanged(nameof(EndLengthUnit));
                    OnPropertyChanged(nameof(EndType));
                }
            }
        }

        /// <summary>
        /// For example, a start station of 10.0 and an end station of 35.5 give 25.5; the result is
        /// negative if the end pier lies before the start pier.
        /// </summary>
        public double Length => EndStation - StartStation;

        public double LengthInner => EndStationInner - StartStationInner;

        public double StartStation => _startPier.Station;

        public double StartStationInner => _startPier.StationInner;

        public string StartLengthUnit => _startPier.LengthUnit;

        /// <summary>
        /// Abutment layouts are labelled as abutments; any other pier layout is labelled as a pier.
        /// </summary>
        public string StartType => _startPier is AbutmentLayoutViewModel ? Resources.Strings.Texts.CurvedBridge_Abutment : Resources.Strings.Texts.CurvedBridge_Pier;

        public double EndStation => _endPier.Station;

        public double EndStationInner => _endPier.StationInner;

        public string EndLengthUnit => _endPier.LengthUnit;

        public string EndType => _endPier is AbutmentLayoutViewModel ? Resources.Strings.Texts.CurvedBridge_Abutment : Resources.Strings.Texts.CurvedBridge_Pier;

        /// <summary>
        /// Both ends begin active, and only derived classes can change them.
        /// </summary>
        protected bool _activeStart = true;
        protected bool _activeEnd = true;

        #region Construktors

        protected SpanViewModel()
        {
        }

        #endregion Construktors

        #region Properties

        /// <summary>
        /// The long name keeps two to five decimals (12.3 gives "12.30"), while the short name
        /// keeps one or two ("12.3").
        /// </summary>
        public override string NameSpecific => Resources.Strings.Texts.CurvedBridge_Part_Span + ": " + StartType + " " + StartStation.ToString("0.00###") + " " + StartLengthUnit + " - " + EndType + " " + EndStation.ToString("0.00###") + " " + EndLengthUnit;

        public override string NameSpecificShort => Resources.Strings.Texts.CurvedBridge_Part_Span + ": " + StartType + " " + StartStation.ToString("0.0#") + " " + StartLengthUnit + " - " + EndType + " " + EndStation.ToString("0.0#") + " " + EndLengthUnit;

        #endregion Properties

        public override void SetParametersVisibility(bool[] values)
        {
            base.SetParametersVisibility(values);
        }

        public override bool IsPier(PierLayoutViewModel pier)
        {
            // A pier counts as part of this span only when its inner station exactly equals the
            // inner station at either end.
            return StartStationInner == pier.StationInner || EndStationInner == pier.StationInner;
        }
    }
}
