/*
 * Holds one corridor baseline's choices for a combo box: the alignment with its station range, the
 * corridor, the main profile, all candidate profiles and the regions along it. The constructor
 * stores these values once, and every property then reads them back; only DisplayName is rebuilt
 * on each read.
 */
namespace REX.Bridges.Common.CivilSupport
{
    using System.Collections.Generic;
    using System.Text;

    using Autodesk.AutoCAD.DatabaseServices;

    using Extension;

    using Resources.Strings;

    /// <summary>
    /// Used for comboboxes.
    /// </summary>
    public class ExtendedBaseline
    {
        #region Constructors

        public ExtendedBaseline(int index, ComboItem alignment, double alignmentStartingStation, double alignmentEndingStation, ComboItem corridor, ComboItem mainProfile, List<ComboItem> allProfiles, List<ExtendedRegion> regions)
        {
            _index = index;

            // Only the ObjectId and DisplayName of the alignment and main profile are kept, so
            // both items must be non-null, and later changes to those items do not show here.
            _AlignmentObjectId = alignment.ObjectId;
            _ProfileObjectId = mainProfile.ObjectId;
            // The regions and profiles lists are stored by reference, not copied, so changes the
            // caller makes to them show through the properties.
            _Regions = regions;
            _AlignmentName = alignment.DisplayName;
            _ProfileName = mainProfile.DisplayName;
            _Profiles = allProfiles;
            _Corridor = corridor;
            _AlignmentEndingStation = alignmentEndingStation;
            _AlignmentStartingStation = alignmentStartingStation;

        }
        #endregion

        #region Properties

        /// <summary>
        /// Built from the resource prefix, the alignment name and the resource suffix, with the
        /// index passed as the format argument.
        /// </summary>
        public string DisplayName => new StringBuilder(BCivilIntegration.baselinePrefix).Append(_AlignmentName)
                                      .Append(string.Format(BCivilIntegration.baselineSuffix, _index))
                                      .ToString();

        public string AlignmentName => _AlignmentName;

        public string ProfileName => _ProfileName;

        public int Index => _index;

        public ObjectId AlignmentObjectId => _AlignmentObjectId;

        public double AlignmentStartingStation => _AlignmentStartingStation;

        public double AlignmentEndingStation => _AlignmentEndingStation;

        public ObjectId ProfileObjectId => _ProfileObjectId;

        public List<ExtendedRegion> Regions => _Regions;

        public List<ComboItem> Profiles => _Profiles;

        public ComboItem Corridor => _Corridor;

        #endregion

        #region Fields

        private string _AlignmentName;
        private string _ProfileName;
        private int _index;
        private ObjectId _AlignmentObjectId;
        private double _AlignmentStartingStation;
        private double _AlignmentEndingStation;
        private ObjectId _ProfileObjectId;
        private List<ExtendedRegion> _Regions;
        private List<ComboItem> _Profiles;
        private ComboItem _Corridor;

        #endregion
    }

}
