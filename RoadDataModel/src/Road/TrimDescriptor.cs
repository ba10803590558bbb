/*
 * Describes one trim request. It names a road and an alignment by integer ids, gives optional
 * start and end stations and an AlignmentPart, and carries flags for override and for horizontal
 * trimming. The private fields are saved and loaded through SerializationHelper under their own
 * names, and the constructors store the values given without checking them.
 */
using RoadDataModel.Serialization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RoadDataModel.Road
{
    [Serializable()]
    public class TrimDescriptor : ISerializable
    {
        [SerializedName("m_roadId")]
        private int m_roadId;
        [SerializedName("m_alignmentId")]
        private int m_alignmentId;
        /// <summary>
        /// Nullable, so either bound may be absent. The constructors do not check that the start
        /// comes before the end.
        /// </summary>
        [SerializedName("m_startLength")]
        private double? m_startLength;
        [SerializedName("m_endLength")]
        private double? m_endLength;
        [SerializedName("m_alignmentPart")]
        private AlignmentPart m_alignmentPart;
        /// <summary>
        /// No constructor sets this, so it stays false until Override is assigned.
        /// </summary>
        [SerializedName("m_override")]
        private bool m_override;
        [SerializedName("m_isHorizontal")]
        private bool m_isHorizontal;

        /// <summary>
        /// The fields are filled directly from the stored values, without running either
        /// constructor.
        /// </summary>
        public TrimDescriptor(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(TrimDescriptor), info, context);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(TrimDescriptor), info, context);
        }

        public bool IsHorizontal { get { return m_isHorizontal; } set { m_isHorizontal = value; } }

        public int RoadId { get { return m_roadId; } set { m_roadId = value; } }
        public int AlignmentId { get { return m_alignmentId; } set { m_alignmentId = value; } }
        public double? StartLength { get { return m_startLength; } set { m_startLength = value; } }
        public double? EndLength { get { return m_endLength; } set { m_endLength = value; } }
        public AlignmentPart AlignmentPart { get { return m_alignmentPart; } set { m_alignmentPart = value; } }
        public bool Override { get { return m_override; } set { m_override = value; } }

        /// <summary>
        /// IsHorizontal is set to false here, and Override keeps its default of false.
        /// </summary>
        public TrimDescriptor(int roadId, int alignmentId, double? startLength, double? endLength, AlignmentPart part)
        {
            m_roadId = roadId;
            m_alignmentId = alignmentId;
            m_startLength = startLength;
            m_endLength = endLength;
            m_alignmentPart = part;
            m_isHorizontal = false;
        }

        /// <summary>
        /// Chains to the five-argument constructor, then replaces its false IsHorizontal with the
        /// given value.
        /// </summary>
        public TrimDescriptor(int roadId, int alignmentId, double? startLength, double? endLength, AlignmentPart part, bool isHorizontal)
            : this(roadId, alignmentId, startLength, endLength, part)
        {
            IsHorizontal = isHorizontal;
        }
    }
}
