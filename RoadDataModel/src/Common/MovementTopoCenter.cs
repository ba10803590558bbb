/*
 * Stores a translation that moves a surface's centre point to the origin, together with the
 * surface name, which is formatted into the SURFACE_CENTER text for display.
 */
namespace RoadDataModel.Common
{
    using RoadDataModel.Resources.Strings;
    using RoadDataModel.Road;
    using RoadDataModel.Serialization;
    using RoadDataModel.Topography;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class MovementTopoCenter : IMovementDefinition, ISerializable
    {
        private SpaceXYZ _result;
        private string _surfaceName;

        public MovementTopoCenter(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent((object)this, typeof(MovementTopoCenter), info, context, false);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent((object)this, typeof(MovementTopoCenter), info, context, false);
        }

        public MovementTopoCenter(Surface surface)
        {
            // Computed only here; GetMovementVector returns this stored value.
            _result = GeomUtility.MultiplyVector(surface.CenterPoint, -1.0);
            this._surfaceName = surface.Name;
        }

        public SpaceXYZ GetMovementVector()
        {
            return this._result;
        }

        public string DisplayName
        {
            get
            {
                return string.Format(Texts.SURFACE_CENTER, (object)this._surfaceName);
            }
        }
    }
}
