// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): unit and zone settings.
using System.Collections.Generic;
namespace Autodesk.Civil.Settings
{
    /// <summary>Units and zone of a drawing; the catalogue holds the coordinate systems drawings name.</summary>
    public partial class SettingsUnitZone
    {
        private static readonly Dictionary<string, SettingsCoordinateSystem> Catalogue = new Dictionary<string, SettingsCoordinateSystem>();

        public string CoordinateSystemCode { get; set; }

        public DrawingUnitType DrawingUnits { get; set; }

        /// <summary>The coordinate system of the code; null for an unknown or empty code.</summary>
        public static SettingsCoordinateSystem GetCoordinateSystemByCode(string code)
        {
            SettingsCoordinateSystem cs;
            return code != null && Catalogue.TryGetValue(code, out cs) ? cs : null;
        }

        internal static void AddCoordinateSystem(SettingsCoordinateSystem cs)
        {
            Catalogue[cs.Code] = cs;
        }
    }
}
