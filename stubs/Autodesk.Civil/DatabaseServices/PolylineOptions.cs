// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): how an alignment is made from a polyline.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class PolylineOptions
    {
        public ObjectId PlineId { get; set; }

        /// <summary>Whether curves are put between the tangents (the stand-in makes tangents only).</summary>
        public bool AddCurvesBetweenTangents { get; set; }

        /// <summary>Whether the polyline is erased once the alignment is made.</summary>
        public bool EraseExistingEntities { get; set; }
    }
}
