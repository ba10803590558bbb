// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the ambient settings of lengths shown as numbers
// (station, elevation, coordinates): unit, rounding and sign.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsAmbient
    {
        public partial class SettingsUnitNumber<T> : SettingsUnit<T>
        {
            public Property<RoundingType> Rounding { get; } = new Property<RoundingType>();
            public Property<SignType> Sign { get; } = new Property<SignType>();
        }

        SettingsUnitNumber<LinearUnitType> _Station, _Elevation, _Coordinate;

        // until set otherwise, these take the distance's unit when first asked for
        SettingsUnitNumber<LinearUnitType> LikeDistance()
        {
            return new SettingsUnitNumber<LinearUnitType> { Unit = { Value = Distance.Unit.Value } };
        }

        public SettingsUnitNumber<LinearUnitType> Station { get { return _Station ?? (_Station = LikeDistance()); } }
        public SettingsUnitNumber<LinearUnitType> Elevation { get { return _Elevation ?? (_Elevation = LikeDistance()); } }
        public SettingsUnitNumber<LinearUnitType> Coordinate { get { return _Coordinate ?? (_Coordinate = LikeDistance()); } }
    }
}
