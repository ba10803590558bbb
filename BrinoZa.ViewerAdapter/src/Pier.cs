namespace BrinoZa.ViewerAdapter
{
    /// <summary>
    /// A pier as the adapter reads it from its source (lengths already scaled) and draws it.
    /// </summary>
    public class Pier
    {
        public double station;
        public double x;
        public double y;
        public double z;
        public double skewAngle;
        public double azimuth;
        public double leftPart;
        public double rightPart;
        /// <summary>
        /// Index from the source, then the viewer's marker id.
        /// </summary>
        public int? id;
    }
}
