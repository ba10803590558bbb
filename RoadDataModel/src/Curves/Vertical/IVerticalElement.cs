using System;
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;

namespace RoadDataModel.Curves.Vertical
{
    /// <summary>
    /// Interface for a one element for vertical alignment
    /// </summary>
    public interface IVerticalElement : ICloneable, IElement
    {
        /// <summary>
        /// Gets the Z coordinate for given length
        /// </summary>
        /// <param name="length">Length</param>
        /// <returns>Z at the length</returns>
        double GetZCoordinate(double length);

        /// <summary>
        /// Returns a Z movement factor for the given thickness at the given length along the
        /// element.
        /// </summary>
        double FindZMoveFactorForThickness(double thickness, double length);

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
