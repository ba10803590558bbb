using System;
using RoadDataModel.Curves.Common;
using RoadDataModel.Common;

namespace RoadDataModel.Curves.Horizontal
{
    /// <summary>
    /// Interface for a one element for horizontal alignment
    /// </summary>
    public interface IHorizontalElement : ICloneable, IElement
    {
        /// <summary>
        /// Calculates the coordinates of the center of the element
        /// </summary>
        /// <returns>Center coordinates</returns>
        SpaceXYZ GetCenterCoordinates(double length);

        /// <summary>
        /// Rotates the element by specified angle
        /// </summary>
        /// <param name="angleRad">Angle to rotate</param>
        /// <param name="rotationPoint">Center of the rotation</param>
        void Rotate(double angleRad, SpaceXYZ rotationPoint);

        /// <summary>
        /// Moves the element by specified vector
        /// </summary>
        /// <param name="movementVector">Vector to move element</param>
        void Move(SpaceXYZ movementVector);

        /// <summary>
        /// Transforms the element by the given transformation
        /// </summary>
        /// <param name="transformation">Transformation to perform</param>
        void Transform(GeometryTransformations transformation);
    }
}
