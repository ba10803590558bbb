/*
 * A road made of alignments and a list of CG points, with a link to its owning project and a GUID
 * string. Its properties are saved and loaded through SerializationHelper, and Transform passes
 * the transformation to every point and alignment, which change in place.
 */
using RoadDataModel.Common;
using RoadDataModel.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RoadDataModel.Road
{
    [Serializable()]
    public class RoadDefinition : ISerializable
    {
        /// <summary>
        /// Does not run the project constructor, so Alignments is set only if it was stored.
        /// </summary>
        public RoadDefinition(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(RoadDefinition), info, context);
        }
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(RoadDefinition), info, context);
        }

        [SerializedName("CgPoints")]
        public List<SpaceXYZ> CgPoints { get; set; }
        [SerializedName("Alignments")]
        public List<Alignment> Alignments { get; set; }
        [SerializedName("Name")]
        public string Name { get; set; }
        [SerializedName("ParentProject")]
        public LandXMLProject ParentProject { get; set; }
        [SerializedName("ObjectGuid")]
        public string ObjectGuid { get; set; }

        /// <summary>
        /// Alignments starts empty, while CgPoints, Name and ObjectGuid stay null until they are
        /// assigned.
        /// </summary>
        public RoadDefinition(LandXMLProject parentProject)
        {
            Alignments = new List<Alignment>();
            ParentProject = parentProject;
        }

        /// <summary>
        /// Null lists are skipped, but a null entry inside a list would throw. Points and
        /// alignments are changed in place, not replaced.
        /// </summary>
        public void Transform(GeometryTransformations transformation)
        {
            if (CgPoints != null)
            {
                foreach (SpaceXYZ point in CgPoints)
                {
                    point.Transform(transformation);
                }
            }

            if (Alignments != null)
            {
                foreach (Alignment al in Alignments)
                {
                    al.Transform(transformation);
                }
            }
        }
    }
}
