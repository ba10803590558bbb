// Stand-in for the BIM host's API (Autodesk.Revit.DB): how a quantity is shown.
namespace Autodesk.Revit.DB
{
    public partial class FormatOptions
    {
        public FormatOptions(DisplayUnitType displayUnits)
        {
            DisplayUnits = displayUnits;
        }

        public DisplayUnitType DisplayUnits { get; set; }
    }
}
