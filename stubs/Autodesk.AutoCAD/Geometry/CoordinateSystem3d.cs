// Stand-in for the CAD host's .NET API. (Geometry): a coordinate frame.
namespace Autodesk.AutoCAD.Geometry
{
    public partial struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis)
        {
            Origin = origin;
            Xaxis = xAxis;
            Yaxis = yAxis;
        }

        public Point3d Origin { get; private set; }

        public Vector3d Xaxis { get; private set; }

        public Vector3d Yaxis { get; private set; }

        /// <summary>Xaxis x Yaxis.</summary>
        public Vector3d Zaxis
        {
            get
            {
                return new Vector3d(Xaxis.Y * Yaxis.Z - Xaxis.Z * Yaxis.Y,
                    Xaxis.Z * Yaxis.X - Xaxis.X * Yaxis.Z,
                    Xaxis.X * Yaxis.Y - Xaxis.Y * Yaxis.X);
            }
        }
    }
}
