/*
 * A vertical profile that groups profile surfaces and profile alignments under a name and a GUID
 * string. Its properties are saved and loaded through SerializationHelper, and Transform passes
 * the transformation to each surface and each alignment in turn.
 */
using RoadDataModel.Serialization;
using RoadDataModel.Topography;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RoadDataModel.Road
{
    [Serializable()]
    public class VerticalProfile : ISerializable
    {
        /// <summary>
        /// Stored under the field name, because the ObjectGuid property itself carries no
        /// SerializedName tag.
        /// </summary>
        [SerializedName("m_guid")]
        private string m_guid;

        /// <summary>
        /// Does not run the default constructor, so both lists are set only if they were stored.
        /// </summary>
        public VerticalProfile(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(VerticalProfile), info, context);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(VerticalProfile), info, context);
        }

        [SerializedName("Name")]
        public string Name { get; set; }

        [SerializedName("Surfaces")]
        public List<ProfSurf> Surfaces { get; set; }
        [SerializedName("ProfileAlignments")]
        public List<ProfAlign> ProfileAlignments { get; set; }

        public string ObjectGuid { get { return m_guid; } set { m_guid = value; } }

        /// <summary>
        /// Both lists start empty, which lets Transform run on a new instance.
        /// </summary>
        public VerticalProfile()
        {
            Surfaces = new List<ProfSurf>();
            ProfileAlignments = new List<ProfAlign>();
        }

        /// <summary>
        /// Iterates both lists without null checks, so each list must be non-null.
        /// </summary>
        public void Transform(Common.GeometryTransformations transformation)
        {
            foreach (ProfSurf prfSurf in Surfaces)
            {
                prfSurf.Transform(transformation);
            }
            foreach (ProfAlign line in ProfileAlignments)
            {
                line.Transform(transformation);
            }
        }
    }
}
