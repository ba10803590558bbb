/*
 * Stores how topography is set up: which surface, material and terrain it uses, whether it is
 * trimmed, an extent given by two corner points, and a rotation angle. All state sits in private
 * fields behind plain properties. It is written and read through the shared serialization helper
 * under the names in the attributes, and can be copied with Clone. Transform moves only the extent
 * corners.
 */
using RoadDataModel.Common;
using RoadDataModel.Serialization;
using System;
using System.Runtime.Serialization;

namespace RoadDataModel.Topography
{
    [Serializable]
    public class TopographyDefinition : ISerializable
    {
        /// <summary>
        /// Ids start at -1 and the terrain id at null. These initializers also run before the
        /// deserializing constructor body, so any field missing from the stream keeps its initial
        /// value.
        /// </summary>
        [SerializedName("m_surfaceId")]
        private int m_surfaceId = -1;

        [SerializedName("m_trimTopography")   ]
        private bool m_trimTopography;

        [SerializedName("m_topographyMaterialId")]
        private int m_topographyMaterialId = -1;

        [SerializedName("m_topographyLeftBottomPoint")   ]
        private SpaceXYZ m_topographyLeftBottomPoint;

        [SerializedName("m_topographyRightTopPoint")]
        private SpaceXYZ m_topographyRightTopPoint;

        /// <summary>
        /// Defaults to a quarter turn, π/2 radians.
        /// </summary>
        [SerializedName("m_topographyRotationAngle")]
        private double m_topographyRotationAngle = Math.PI / 2.0;

        [SerializedName("m_terrainId")]
        private int? m_terrainId = null;

        public TopographyDefinition(SerializationInfo info, StreamingContext context)
        {
            // Data without a version entry is treated as the older format. Its field names come
            // from a conversion map, falling back to each field's own name.
            SerializationHelper.DeserializeObjectContent(this, typeof(TopographyDefinition), info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(TopographyDefinition), info, context);
        }

        /// <summary>
        /// Copies every field into a fresh instance. The corner points are assigned as they are
        /// rather than cloned, so if SpaceXYZ is a reference type, the copy and the original share
        /// them and transforming one moves the other's corners too.
        /// </summary>
        public TopographyDefinition Clone()
        {
            TopographyDefinition copy = new TopographyDefinition();

            copy.m_surfaceId = this.m_surfaceId;
            copy.m_trimTopography = this.m_trimTopography;
            copy.m_topographyMaterialId = this.m_topographyMaterialId;
            copy.m_topographyLeftBottomPoint = this.m_topographyLeftBottomPoint;
            copy.m_topographyRightTopPoint = this.m_topographyRightTopPoint;
            copy.m_topographyRotationAngle = this.m_topographyRotationAngle;
            copy.m_terrainId = this.m_terrainId;

            return copy;
        }

        public int? TerrainId
        {
            get
            {
                return m_terrainId;
            }
            set
            {
                m_terrainId = value;
            }
        }

        public bool TrimTopography
        {
            get
            {
                return m_trimTopography;
            }
            set
            {
                m_trimTopography = value;
            }
        }

        public int TopographySurfaceId
        {
            get
            {
                return m_surfaceId;
            }
            set
            {
                m_surfaceId = value;
            }
        }

        public int TopographyMaterialId
        {
            get
            {
                return m_topographyMaterialId;
            }
            set
            {
                m_topographyMaterialId = value;
            }
        }

        public SpaceXYZ TopographyLeftBottomPoint
        {
            get
            {
                return m_topographyLeftBottomPoint;
            }
            set
            {
                m_topographyLeftBottomPoint = value;
            }
        }

        public SpaceXYZ TopographyRightTopPoint
        {
            get
            {
                return m_topographyRightTopPoint;
            }
            set
            {
                m_topographyRightTopPoint = value;
            }
        }

        public double TopographyRotationAngle
        {
            get
            {
                return m_topographyRotationAngle;
            }
            set
            {
                m_topographyRotationAngle = value;
            }
        }

        /// <summary>
        /// Leaves every field at its initial value.
        /// </summary>
        public TopographyDefinition()
        {

        }

        /// <summary>
        /// Each corner is transformed through its getter, and a null corner is skipped. Ids, flags
        /// and the rotation angle are left as they are.
        /// </summary>
        public void Transform(GeometryTransformations transformation)
        {
            if (TopographyLeftBottomPoint != null)
            {
                TopographyLeftBottomPoint.Transform(transformation);
            }

            if (TopographyRightTopPoint != null)
            {
                TopographyRightTopPoint.Transform(transformation);
            }
        }
    }
}
