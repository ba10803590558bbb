// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a calculated shape.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedShape : CalculatedSubentity
    {
        public CalculatedLinkCollection CalculatedLinks { get; internal set; }

        /// <summary>Area enclosed by the shape's points, in the section plane.</summary>
        public double Area { get; internal set; }
    }
}
