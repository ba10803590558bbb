/*
 * Describes one region of a baseline by its start and end stations and a sorted station array, and
 * builds a display name through the extension's Civil units bridge.
 */
namespace REX.Bridges.Common.CivilSupport
{
    using System.Text;

    using Extension;
    using Extension.Civil3D;

    /// <summary>
    /// Used for a check list box in assemplySelectionForm.
    /// </summary>
    public class ExtendedRegion
    {
        #region Constructors

        public ExtendedRegion(double startStation, double endStation, double[] sortedStations, BExtension extension)
        {
            _StartStation = startStation;

            _EndStation = endStation;

            // The array is kept by reference, not copied.
            _SortedStations = sortedStations;

            _Extension = extension;
        }

        #endregion

        #region Properties


        public double StartStation => _StartStation;

        public double EndStation => _EndStation;

        public double[] SortedStations => _SortedStations;

        public string Name
        {
            get
            {
                // The cast uses as, so an extension whose UnitsBridge is not a
                // BExtensionCivilUnitsBridge leaves units null and the next line throws
                // NullReferenceException.
                var units = _Extension.UnitsBridge as BExtensionCivilUnitsBridge;

                // Each station is converted from interface units before display formatting, and
                // the two texts are joined by one space.
                return new StringBuilder(units.AsDisplayRegion(units.FromInterfaceStation(_StartStation))).Append(" ")
                    .Append(units.AsDisplayRegion(units.FromInterfaceStation(_EndStation)))
                    .ToString();
            }
        }

        #endregion

        #region Fields

        private BExtension _Extension;
        private double _StartStation;
        private double _EndStation;
        private double[] _SortedStations;
        #endregion




    }

}
