// Stand-in for the extension framework's DFM (REX.Common.REXDFM): how a unit control shows its value: unit,
// symbol, power, rounding step, separator.
using Autodesk.REX.Framework;

namespace REX.Common.REXDFM
{
    public partial class DisplayDefinition
    {
        public REXUnitsDisplayTypes DisplayType;
        public bool EngineeringFormat;
        public double Power = 1.0;
        public double RoundingIncrement;
        public string Separator = ".";
        public string UnitDefinition = "";
        public string UnitSymbol = "";
        /// <summary>The units category the definition was made for (null when made by hand).</summary>
        public string Category;

        public DisplayDefinition()
        {
        }

        /// <summary>The display unit, symbol and rounding step of a units category.</summary>
        public DisplayDefinition(REXUnits units, string category, double power)
        {
            Category = category;
            Power = power;
            UnitDefinition = units.DisplayUnit(category);
            UnitSymbol = units.DisplayName(category, power, true);
            RoundingIncrement = units.UnitsBase.Precision(category);
        }

        public DisplayDefinition(REXUnits units, EUnitType type, double power)
            : this(units, REXUnits.GetUnitName(type), power)
        {
        }
    }
}
