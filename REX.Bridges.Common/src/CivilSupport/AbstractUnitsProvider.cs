/*
 * Declares what a units source must supply: fixed unit symbol strings, an imperial flag, and
 * paired getters per quantity kind. The Interface getters give the unit symbol for values
 * exchanged with the drawing, and the Display getters give the symbol for values shown to the
 * user. GetDisplayRegion formats a region value.
 */
namespace REX.Bridges.Common.CivilSupport
{
    public abstract class AbstractUnitsProvider
    {
        public const string UnitSymbolCentimeter = "cm";

        public const string UnitSymbolDecimeter = "dm";

        public const string UnitSymbolFoot = "ft";

        public const string UnitSymbolInch = "in";

        public const string UnitSymbolKilometer = "km";

        public const string UnitSymbolMeter = "m";

        public const string UnitSymbolMile = "mile";

        public const string UnitSymbolMillimeter = "mm";

        public const string UnitSymbolYard = "yd";

        public const string UnitSymbolDegree = "Deg";

        public const string UnitSymbolRadian = "Rad";

        public const string UnitSymbolGrad = "Grad";

        /// <summary>
        /// The units bridge reads this when a provider is assigned, to switch its station unit
        /// system between imperial and metric.
        /// </summary>
        public abstract bool IsImperial { get; }

        public abstract string GetInterfaceLengthUnit();

        public abstract string GetInterfaceDistanceUnit();

        public abstract string GetInterfaceDimensionUnit();

        public abstract string GetInterfaceStationUnit();

        public abstract string GetInterfaceElevationUnit();

        public abstract string GetInterfaceAngleUnit();

        public abstract string GetDisplayLengthUnit();

        public abstract string GetDisplayDistanceUnit();

        public abstract string GetDisplayDimensionUnit();

        public abstract string GetDisplayStationUnit();

        public abstract string GetDisplayElevationUnit();

        public abstract string GetDisplayAngleUnit();

        /// <summary>
        /// Unlike the other getters, this returns a formatted value rather than a unit symbol.
        /// </summary>
        public abstract string GetDisplayRegion(double value);
    }
}
