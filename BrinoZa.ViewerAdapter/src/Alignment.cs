using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace BrinoZa.ViewerAdapter
{
    /// <summary>
    /// The alignment as the adapter reads it from its source: points with their stations, and
    /// the station range.
    /// </summary>
    public class Alignment
    {
        public List<Point3D> alignPoints;
        public List<double> stations;
        public double alignStart;
        public double alignEnd;
        public double alignLenght;
    }
}
