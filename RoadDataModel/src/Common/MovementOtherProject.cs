using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using RoadDataModel.Serialization;

namespace RoadDataModel.Common
{
   [Serializable]
   public class MovementOtherProject : IMovementDefinition, ISerializable
   {
      /// <summary>
      /// The center point doubles as the movement vector, so callers shift geometry by the whole
      /// center of the source project.
      /// </summary>
      SpaceXYZ _otherProjectCenterPoint;
      string _displayName;

      public MovementOtherProject(SerializationInfo info, StreamingContext context)
      {
         // Fields are filled by the helper rather than read from info by name here, so this must
         // stay paired with GetObjectData below.
         SerializationHelper.DeserializeObjectContent(this, typeof(MovementOtherProject), info, context, false);

      }

      /// <summary>
      /// Writes the same field content the serialization constructor reads back; renaming or adding
      /// fields changes both sides.
      /// </summary>
      public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         SerializationHelper.SerializeObjectContent(this, typeof(MovementOtherProject), info, context, false);
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="projectName">Name of project</param>
      /// <param name="projectCenter">CenterPoint od source project</param>
      public MovementOtherProject(string projectName, SpaceXYZ projectCenter)
      {
         _displayName = projectName;
         _otherProjectCenterPoint = projectCenter;
      }
      /// <summary>
      /// Returns Movement Vector from the source project to the working coordinate system
      /// </summary>
      /// <returns></returns>
      public SpaceXYZ GetMovementVector()
      {
         // Returns the stored center point as is, with no subtraction of a local origin.
         return _otherProjectCenterPoint;
      }

      /// <summary>
      /// Display Name of project - from which the export is made
      /// </summary>
      public String DisplayName
      {
         get
         {
            return _displayName;
         }
      }

   }
}
