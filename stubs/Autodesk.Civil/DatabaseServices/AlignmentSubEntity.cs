// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a part of an alignment entity.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSubEntity
    {
        internal AlignmentElement Element;

        public double StartStation
        {
            get { return Element.StartStation; }
        }

        public double EndStation
        {
            get { return Element.EndStation; }
        }

        public double Length
        {
            get { return Element.Length; }
        }

        public Point2d StartPoint
        {
            get { return Element.StartPoint; }
        }

        public Point2d EndPoint
        {
            get { return Element.EndPoint; }
        }
    }
}
