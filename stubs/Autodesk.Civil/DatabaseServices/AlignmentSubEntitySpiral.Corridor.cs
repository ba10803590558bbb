// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment spiral sub-entity.
using System;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSubEntitySpiral : AlignmentSubEntity
    {

        private static double Radius(double curvature)
        {
            return curvature == 0 ? double.PositiveInfinity : 1 / Math.Abs(curvature);
        }

        public double RadiusIn
        {
            get { return Radius(Element.CurvatureStart); }
        }

        public double RadiusOut
        {
            get { return Radius(Element.CurvatureEnd); }
        }

        public SpiralDirectionType Direction
        {
            get { return Element.CurvatureStart + Element.CurvatureEnd > 0 ? SpiralDirectionType.DirectionLeft : SpiralDirectionType.DirectionRight; }
        }

        /// <summary>
        /// Fixed at Clothoid in this stub whatever the element's geometry, unlike Civil 3D, which
        /// gives the type the spiral was defined with.
        /// </summary>
        public SpiralType SpiralDefinition
        {
            get { return SpiralType.Clothoid; }
        }

        /// <summary>Total change of direction along the spiral (radians).</summary>
        public double SPIAngle
        {
            get { return Math.Abs(Element.EndDirection - Element.StartDirection); }
        }

        public Point2d SPIPoint
        {
            get { return Element.TangentIntersection; }
        }

        private double TangentIn
        {
            get { return SPIPoint.GetDistanceTo(Element.StartPoint); }
        }

        private double TangentOut
        {
            get { return SPIPoint.GetDistanceTo(Element.EndPoint); }
        }

        public double LongTangent
        {
            get { return Math.Max(TangentIn, TangentOut); }
        }

        public double ShortTangent
        {
            get { return Math.Min(TangentIn, TangentOut); }
        }

        public double SPIStation
        {
            get { return Element.StartStation + TangentIn; }
        }

        /// <summary>The end point along the start tangent.</summary>
        public double TotalX
        {
            get
            {
                var e = Element.EndPoint;
                return (e.X - Element.StartPoint.X) * Math.Cos(Element.StartDirection) + (e.Y - Element.StartPoint.Y) * Math.Sin(Element.StartDirection);
            }
        }

        /// <summary>The end point across the start tangent.</summary>
        public double TotalY
        {
            get
            {
                var e = Element.EndPoint;
                return Math.Abs(-(e.X - Element.StartPoint.X) * Math.Sin(Element.StartDirection) + (e.Y - Element.StartPoint.Y) * Math.Cos(Element.StartDirection));
            }
        }
    }
}
