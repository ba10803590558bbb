// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment arc entity.
using System;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentArc : AlignmentEntity
    {
        private double Delta0
        {
            get { return Math.Abs(Element.CurvatureStart) * Element.Length; }
        }

        public double Radius
        {
            get { return 1 / Math.Abs(Element.CurvatureStart); }
        }

        public bool Clockwise
        {
            get { return Element.CurvatureStart < 0; }
        }

        public double Delta
        {
            get { return Delta0; }
        }

        public double StartDirection
        {
            get { return Element.StartDirection; }
        }

        public double EndDirection
        {
            get { return Element.EndDirection; }
        }

        public double ChordLength
        {
            get { return 2 * Radius * Math.Sin(Delta0 / 2); }
        }

        public double ExternalTangent
        {
            get { return Radius * Math.Tan(Delta0 / 2); }
        }

        public double MidOrdinate
        {
            get { return Radius * (1 - Math.Cos(Delta0 / 2)); }
        }

        public double ExternalSecant
        {
            get { return Radius * (1 / Math.Cos(Delta0 / 2) - 1); }
        }

        /// <summary>Station of the tangents' intersection, measured along the start tangent.</summary>
        public double PIStation
        {
            get { return Element.StartStation + ExternalTangent; }
        }

        public Point2d PIPoint
        {
            get { return Element.TangentIntersection; }
        }

        public Point2d CenterPoint
        {
            get
            {
                double r = 1 / Element.CurvatureStart;
                return new Point2d(Element.StartPoint.X - r * Math.Sin(Element.StartDirection), Element.StartPoint.Y + r * Math.Cos(Element.StartDirection));
            }
        }
    }
}
