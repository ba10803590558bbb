using System.Linq;
using RoadDataModel.Common;

namespace RoadDataModel.Curves.Common
{
    /// <summary>
    /// Interface for a one element for horizontal, vertical and spatial alignment
    /// </summary>
    public interface IElement
    {
        /// <summary>
        /// Calculate a length of an element
        /// </summary>
        /// <returns></returns>
        double CalculateLength();

        /// <summary>
        /// start length of an element (from the beginning)
        /// </summary>
        double StartLength { get; set; }

        /// <summary>
        /// end length of an element (from the beginning)
        /// </summary>
        double EndLength { get; set; }

        /// <summary>
        /// start point of an element
        /// </summary>
        SpaceXYZ StartPoint { get; set; }
        
        /// <summary>
        /// end point of an element
        /// </summary>
        SpaceXYZ EndPoint { get; set; }

        /// <summary>
        /// Length of the element in meter
        /// </summary>
        double Length { get; set; }

        /// <summary>
        /// Calculates the two equations parameters of tangent line at the point
        /// </summary>
        /// <param name="point">Point on the element</param>
        /// <returns>Parameters of tangent line {a1X + a2Y, b1X + b2Y)</returns>
        double[] GetTangentParameters(SpaceXYZ point);
    }
}
