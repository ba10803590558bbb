// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the length of an arc and its points by distance.
using System;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Arc
    {
        /// <summary>Radius times the sweep from the start angle to the end angle (counterclockwise, above 0 up to a full turn).</summary>
        public double Length
        {
            get
            {
                double sweep = (EndAngle - StartAngle) % (2 * Math.PI);
                if (sweep <= 0)
                    sweep += 2 * Math.PI;
                return Radius * sweep;
            }
        }

        /// <summary>The point at a distance along the arc from its start point.</summary>
        public Geometry.Point3d GetPointAtDist(double distance)
        {
            if (distance < 0 || distance > Length + 1e-9)
                throw new ArgumentOutOfRangeException("distance");
            return PointAt(StartAngle + distance / Radius);
        }
    }
}
