// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the entities of a profile.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>The entities of a profile in the order they were laid out; points are (station, elevation).</summary>
    public partial class ProfileEntityCollection : IEnumerable<ProfileEntity>
    {
        private readonly Profile _profile;

        internal ProfileEntityCollection(Profile profile)
        {
            _profile = profile;
        }

        public int Count
        {
            get { return _profile.EntityList.Count; }
        }

        public void RemoveAt(int index)
        {
            _profile.EntityList.RemoveAt(index);
        }

        public void Clear()
        {
            _profile.EntityList.Clear();
        }

        public ProfileTangent AddFixedTangent(Point2d point1, Point2d point2)
        {
            return AddTangent(_profile.EntityList.Count, point1, point2);
        }

        public ProfileTangent AddFixedTangentWithPreviousEntity(int previousEntityId, Point2d point1, Point2d point2)
        {
            int index = _profile.EntityList.FindIndex(e => e.EntityId == previousEntityId);
            if (index < 0)
                throw new ArgumentException("No entity " + previousEntityId + " in the profile.");
            return AddTangent(index + 1, point1, point2);
        }

        private ProfileTangent AddTangent(int index, Point2d point1, Point2d point2)
        {
            // Only the kind, id and two through points are set, so Length stays 0; in the host, an
            // entity's length follows its geometry.
            var tangent = new ProfileTangent
            {
                EntityType = ProfileEntityType.Tangent,
                EntityId = _profile.NextEntityId++,
                ThroughPoint1Station = point1.X,
                ThroughPoint1Elevation = point1.Y,
                ThroughPoint2Station = point2.X,
                ThroughPoint2Elevation = point2.Y,
            };
            _profile.EntityList.Insert(index, tangent);
            return tangent;
        }

        public IEnumerator<ProfileEntity> GetEnumerator()
        {
            return _profile.EntityList.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
