/*
 * Computes a translation that moves the centre of a bounding box to the origin, once per
 * constructor call or Refresh. The box is gathered from alignment points, from alignment parts
 * with their profile elevations, or from raw point lists; only the alignment-part path gives a Z
 * extent. GetMovementVector returns the stored vector until Refresh replaces it.
 */
namespace RoadDataModel.Common
{
    using RoadDataModel.Resources.Strings;
    using RoadDataModel.Road;
    using RoadDataModel.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [Serializable]
    public class MovementGeomCenter : IMovementDefinition, ISerializable
    {
        /// <summary>
        /// Negated bounding-box centre; the component for any axis that had no data is zero.
        /// </summary>
        private SpaceXYZ _result;

        public MovementGeomCenter(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent((object)this, typeof(MovementGeomCenter), info, context, false);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent((object)this, typeof(MovementGeomCenter), info, context, false);
        }

        /// <summary>
        /// Recomputes from point lists, replacing whatever the constructor stored; Z becomes zero.
        /// </summary>
        public void Refresh(List<List<SpaceXYZ>> curves)
        {
            this._result = this.FindVector(curves);
        }

        /// <summary>
        /// Every alignment of every road contributes to one shared box.
        /// </summary>
        public MovementGeomCenter(List<RoadDefinition> roadsDefinition)
        {
            List<BaseAlignment> alignments = new List<BaseAlignment>();
            foreach (RoadDefinition roadDefinition in roadsDefinition)
            {
                foreach (Alignment alignment in roadDefinition.Alignments)
                    alignments.Add((BaseAlignment)alignment);
            }
            this._result = this.FindVector(alignments);
        }

        public MovementGeomCenter(Alignment alignment)
        {
            this._result = this.FindVector(new List<BaseAlignment>() { {
          (BaseAlignment) alignment
        } });
        }

        public MovementGeomCenter(List<AlignmentPart> alignmentParts)
        {
            this._result = this.Find3DVector(alignmentParts);
        }

        public MovementGeomCenter(List<List<SpaceXYZ>> curves)
        {
            this._result = this.FindVector(curves);
        }

        public SpaceXYZ GetMovementVector()
        {
            return this._result;
        }

        public string DisplayName
        {
            get
            {
                return Texts.GEOM_CENTER;
            }
        }

        /// <summary>
        /// Samples each alignment's main points from its start across its full length. Only X and Y
        /// are gathered, so the Z range stays at its infinite starting values and yields zero.
        /// </summary>
        private SpaceXYZ FindVector(List<BaseAlignment> alignments)
        {
            double minX = double.PositiveInfinity;
            double maxX = double.NegativeInfinity;
            double minY = double.PositiveInfinity;
            double maxY = double.NegativeInfinity;
            double minZ = double.PositiveInfinity;
            double maxZ = double.NegativeInfinity;
            foreach (BaseAlignment alignment in alignments)
            {
                foreach (SpaceXYZ p in alignment.GetMainAlignmentPoints(alignment.Start, alignment.Start + alignment.Length))
                    this.UpdateMins(p, ref minX, ref maxX, ref minY, ref maxY);
            }
            return this.FindVector(minX, maxX, minY, maxY, minZ, maxZ);
        }

        /// <summary>
        /// X and Y come from each part's main points, while Z comes only from profile points that
        /// have a value. A part without a vertical profile adds nothing to the height range.
        /// </summary>
        private SpaceXYZ Find3DVector(List<AlignmentPart> alignmentParts)
        {
            double minX = double.PositiveInfinity;
            double maxX = double.NegativeInfinity;
            double minY = double.PositiveInfinity;
            double maxY = double.NegativeInfinity;
            double minZ = double.PositiveInfinity;
            double maxZ = double.NegativeInfinity;
            foreach (AlignmentPart alignmentPart in alignmentParts)
            {
                foreach (SpaceXYZ p in alignmentPart.GetMainAlignmentPoints())
                    this.UpdateMins(p, ref minX, ref maxX, ref minY, ref maxY);
                if (alignmentPart.VerticalProfile != null && alignmentPart.VerticalProfile.Count > 0)
                {
                    foreach (SpaceXYZ spaceXyz in alignmentPart.GetProfilePoints(alignmentPart.VerticalProfile))
                    {
                        if (spaceXyz.Z.HasValue)
                        {
                            if (minZ > spaceXyz.Z.Value)
                                minZ = spaceXyz.Z.Value;
                            if (maxZ < spaceXyz.Z.Value)
                                maxZ = spaceXyz.Z.Value;
                        }
                    }
                }
            }
            return this.FindVector(minX, maxX, minY, maxY, minZ, maxZ);
        }

        /// <summary>
        /// Each curve's points feed the XY box; Z is not read.
        /// </summary>
        private SpaceXYZ FindVector(List<List<SpaceXYZ>> curves)
        {
            double minX = double.PositiveInfinity;
            double maxX = double.NegativeInfinity;
            double minY = double.PositiveInfinity;
            double maxY = double.NegativeInfinity;
            double minZ = double.PositiveInfinity;
            double maxZ = double.NegativeInfinity;
            foreach (List<SpaceXYZ> curve in curves)
            {
                foreach (SpaceXYZ p in curve)
                    this.UpdateMins(p, ref minX, ref maxX, ref minY, ref maxY);
            }
            return this.FindVector(minX, maxX, minY, maxY, minZ, maxZ);
        }

        /// <summary>
        /// Widens the XY box by one point; the min and max tests are independent, so the first
        /// point sets both.
        /// </summary>
        private void UpdateMins(SpaceXYZ point, ref double minX, ref double maxX, ref double minY, ref double maxY)
        {
            if (minX > point.X)
                minX = point.X;
            if (minY > point.Y)
                minY = point.Y;
            if (maxX < point.X)
                maxX = point.X;
            if (maxY < point.Y)
                maxY = point.Y;
        }

        /// <summary>
        /// Each axis offset is minus the midpoint of its range; for example, X from 100 to 300
        /// gives -200. An axis still at its infinite starting values gets 0, so empty input yields
        /// a zero vector.
        /// </summary>
        private SpaceXYZ FindVector(double minX, double maxX, double minY, double maxY, double minZ, double maxZ)
        {
            double _xdelta = 0.0;
            double _ydelta = 0.0;
            double _zdelta = 0.0;
            if (minX != double.PositiveInfinity && maxX != double.NegativeInfinity)
                _xdelta = -(maxX + minX) / 2.0;
            if (minY != double.PositiveInfinity && maxY != double.NegativeInfinity)
                _ydelta = -(maxY + minY) / 2.0;
            if (minZ != double.PositiveInfinity && maxZ != double.NegativeInfinity)
                _zdelta = -(maxZ + minZ) / 2.0;
            return new SpaceXYZ(_xdelta, _ydelta, new double?(_zdelta));
        }
    }
}
