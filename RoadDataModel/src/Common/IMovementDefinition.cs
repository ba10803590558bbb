namespace RoadDataModel.Common
{
    /// <summary>
    /// Interface for movement definiton
    /// </summary>
    public interface IMovementDefinition
    {
        /// <summary>
        /// Gets the movement vector.
        /// </summary>
        SpaceXYZ GetMovementVector();

        /// <summary>
        /// Display name on the controls.
        /// </summary>
        string DisplayName
        {
            get;
        }
    }
}
