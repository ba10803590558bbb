// Stand-in for the BIM host's API (Autodesk.Revit.DB): the units a document shows its quantities in (lengths in
// decimal feet and angles in degrees).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Units
    {
        readonly Dictionary<UnitType, FormatOptions> _Options = new Dictionary<UnitType, FormatOptions>
        {
            { UnitType.UT_Length, new FormatOptions(DisplayUnitType.DUT_DECIMAL_FEET) },
            { UnitType.UT_Angle, new FormatOptions(DisplayUnitType.DUT_DECIMAL_DEGREES) }
        };

        public FormatOptions GetFormatOptions(UnitType unitType)
        {
            return _Options[unitType];
        }
    }
}
