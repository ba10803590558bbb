// Stand-in for the extension framework (Autodesk.REX.Framework): precision and unit-name conversions of the units engine.
namespace Autodesk.REX.Framework
{
    public partial class REXUnitsBase
    {
        readonly REXUnits _Units;

        public REXUnitsBase(REXUnits units)
        {
            _Units = units;
        }

        /// <summary>The rounding step of a category's display unit.</summary>
        public double Precision(string category)
        {
            return _Units.GetCategory(category).Precision;
        }

        /// <summary>A value in the named unit (m, ft, °, ...) taken to the base unit.</summary>
        public double Base(double value, string unit)
        {
            return value * REXUnits.Factor(unit);
        }
    }
}
