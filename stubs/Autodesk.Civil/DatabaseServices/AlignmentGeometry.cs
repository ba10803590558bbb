// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): what an alignment entity and its
// sub-entities share: the stations, length and end points of their element.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class AlignmentGeometry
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
