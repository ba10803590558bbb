/*
 * A bare surveyed point holding only X, Y and Z coordinates.
 */
namespace BrinoZa.Components.Viewer.Data
{
    public class TopographyPoint
    {
 
        public double Y { get; set; }
        public double X { get; set; }
        public double Z { get; set; }

    }
}
