/*
 * Describes a plane by an origin point and a normal vector, plus a rotation triple computed from
 * them by CrossSectionHelper. It uses that rotation to map local plane coordinates into world
 * coordinates and back. Transform rotates a local point and then adds the origin; TransformBack
 * subtracts the origin and then rotates back. Move, Rotate and Flip return new planes rather than
 * changing this one, as every field is readonly. Each plane also carries a side tag and a
 * companion vertical plane.
 */
using RoadDataModel.Common;
using RoadDataModel.Road;
using System;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Geometry
{
    public class BPlane
    {
        private readonly BXyz _Normal;

        private readonly BXyz _Origin;

        private readonly BXyz _Rotations;

        private readonly Bridges.Common.Bridge.BElementSide _Side;
        /// <summary>
        /// This plane itself when the normal is horizontal; otherwise a second plane built from
        /// normal.Horizontal.
        /// </summary>
        private readonly BPlane _Vertical;

        /// <summary>
        /// The normal comes from the three points by a cross product and is not normalised.
        /// </summary>
        public BPlane(BXyz origin, BXyz point, BXyz other)
            : this(origin, FindNormal(origin, point, other))
        { }

        public BPlane(BXyz origin, BXyz normal)
            : this(origin, normal, Bridges.Common.Bridge.BElementSide.Center)
        { }

        public BPlane(BXyz origin, BXyz normal, Bridges.Common.Bridge.BElementSide side)
            : this(origin, normal, side, 0)
        { }

        /// <summary>
        /// angle replaces the Z rotation only when it is non-zero; 0 keeps the Z value computed
        /// from origin and normal.
        /// </summary>
        public BPlane(BXyz origin, BXyz normal, Bridges.Common.Bridge.BElementSide side, double angle)
        {
            this._Normal = normal;
            this._Origin = origin;
            this._Rotations = new BXyz(CrossSectionHelper.GetRotation((SpaceXYZ)origin, (SpaceXYZ)normal));
            if (angle != 0)
            {
                this._Rotations = new BXyz(this._Rotations.X, this._Rotations.Y, angle);
            }
            this._Side = side;

            // The vertical companion is built without an angle, so its Z rotation is the computed
            // one.
            this._Vertical = this;
            if (!normal.IsHorizontal)
            {
                side.Compact(Bridge.BElementSides.Vertical);
                this._Vertical = new BPlane(origin, normal.Horizontal, side);
            }
        }

        /// <summary>
        /// Cross product of point minus origin with other minus origin. For example, origin
        /// (0,0,0), point (1,0,0) and other (0,1,0) give (0,0,1). Collinear points give a zero
        /// vector.
        /// </summary>
        public static BXyz FindNormal(BXyz origin, BXyz point, BXyz other)
        {
            double a, b, c;
            a = (point.Y - origin.Y) * (other.Z - origin.Z)
                - (point.Z - origin.Z) * (other.Y - origin.Y);
            b = (point.Z - origin.Z) * (other.X - origin.X)
                - (point.X - origin.X) * (other.Z - origin.Z);
            c = (point.X - origin.X) * (other.Y - origin.Y)
                - (point.Y - origin.Y) * (other.X - origin.X);

            return new BXyz(a, b, c);
        }

        /// <summary>
        /// Static form of the instance Rotate, with the rotation triple passed in; a missing Z from
        /// the helper becomes 0.
        /// </summary>
        public static BXyz Rotate(BXyz xyz, BXyz rotations)
        {
            TemporaryXYZ rotated = CrossSectionHelper.Rotate(new SpaceXYZ(xyz.X, xyz.Y, xyz.Z), new SpaceXYZ(rotations.X, rotations.Y, rotations.Z));
            return new BXyz(rotated.X, rotated.Y, rotated.Z ?? 0d);
        }

        /// <summary>
        /// The d term of the plane equation n·p + d = 0, chosen so the origin lies on the plane.
        /// For example, normal (0,0,1) and origin (5,5,2) give -2.
        /// </summary>
        public virtual double GetConstant()
        {
            var constant = -(Normal.X * Origin.X + Normal.Y * Origin.Y + Normal.Z * Origin.Z);

            return constant;
        }

        /// <summary>
        /// Intersects the infinite line through the two points. With direction = Start minus End, t
        /// = -(n·Start + d) / (n·direction), and the result is Start plus t times the direction.
        /// For a line parallel to the plane the divisor is zero, and the coordinates come out
        /// infinite or NaN.
        /// </summary>
        public virtual BXyz GetIntersection(BLine line)
        {
            BXyz vctDirection = line.Start.Subtract(line.End);

            double num = (((Normal.X * line.Start.X) + (Normal.Y * line.Start.Y)) + (Normal.Z * line.Start.Z)) + GetConstant();
            double num2 = ((Normal.X * vctDirection.X) + (Normal.Y * vctDirection.Y)) + (Normal.Z * vctDirection.Z);

            num /= -num2;

            BXyz result = new BXyz(line.Start.X + (vctDirection.X * num), line.Start.Y + (vctDirection.Y * num), line.Start.Z + (vctDirection.Z * num));

            GetConstant();
            return result;
        }

        public virtual BXyz Rotate(BXyz xyz)
        {
            TemporaryXYZ xyz2 = CrossSectionHelper.Rotate(new SpaceXYZ(xyz.X, xyz.Y, xyz.Z), new SpaceXYZ(Rotations.X, Rotations.Y, Rotations.Z));
            return new BXyz(xyz2.X, xyz2.Y, xyz2.Z ?? 0d);
        }

        public virtual BXyz Rotate(double x, double y, double z)
        {
            return Rotate(new BXyz(x, y, z));
        }

        /// <summary>
        /// Rotation happens before the origin is added; TransformBack undoes the two steps in
        /// reverse order.
        /// </summary>
        public virtual BXyz Transform(BXyz xyz)
        {
            var xyz2 = Rotate(xyz);
            xyz2 = xyz2.Add(Origin);
            return xyz2;
        }

        public virtual BXyz Transform(double x, double y, double z)
        {
            return Transform(new BXyz(x, y, z));
        }

        public virtual BXyz RotateBack(BXyz xyz)
        {
            Rotations.Negate();
            TemporaryXYZ xyz2 = CrossSectionHelper.RotateBack((SpaceXYZ)xyz, (SpaceXYZ)Rotations);
            return new BXyz(xyz2.X, xyz2.Y, xyz2.Z ?? 0d);
        }

        public virtual BXyz RotateBack(double x, double y, double z)
        {
            return RotateBack(new BXyz(x, y, z));
        }

        public virtual BXyz TransformBack(BXyz xyz)
        {
            var xyz2 = xyz.Subtract(Origin);
            xyz2 = RotateBack(xyz2);
            return xyz2;
        }

        public virtual BXyz TransformBack(double x, double y, double z)
        {
            return TransformBack(new BXyz(x, y, z));
        }

        public virtual BXyz RotatedX(double value)
        {
            return Rotate(new BXyz(value, 0, 0));
        }

        public virtual BXyz RotatedY(double value)
        {
            return Rotate(new BXyz(0, value, 0));
        }

        public virtual BXyz RotatedZ(double value)
        {
            return Rotate(new BXyz(0, 0, value));
        }

        public virtual BXyz RotatedXY(double x, double y)
        {
            return Rotate(new BXyz(x, y, 0));
        }

        public virtual BXyz RotatedXZ(double x, double z)
        {
            return Rotate(new BXyz(x, 0, z));
        }

        public virtual BXyz RotatedYZ(double y, double z)
        {
            return Rotate(new BXyz(0, y, z));
        }

        public virtual BXyz TransformedX(double value)
        {
            return Transform(new BXyz(value, 0, 0));
        }

        public virtual BXyz TransformedY(double value)
        {
            return Transform(new BXyz(0, value, 0));
        }

        public virtual BXyz TransformedZ(double value)
        {
            return Transform(new BXyz(0, 0, value));
        }

        public virtual BXyz TransformedXY(double x, double y)
        {
            return Transform(new BXyz(x, y, 0));
        }

        public virtual BXyz TransformedXZ(double x, double z)
        {
            return Transform(new BXyz(x, 0, z));
        }

        public virtual BXyz TransformedYZ(double y, double z)
        {
            return Transform(new BXyz(0, y, z));
        }

        public virtual BPlane Move(double value)
        {
            return Move(value, Side);
        }

        public virtual BPlane Move(double value, Bridges.Common.Bridge.BElementSide side)
        {
            // Shifts the origin along the unit normal by value, so a negative value moves against
            // the normal. The current Z rotation is passed on, so a non-zero one is kept.
            var origin = Origin.Add(Normal.Normalized.Multiply(value));
            return new BPlane(origin, Normal, side, _Rotations.Z);
        }

        public virtual BPlane Rotate(double value)
        {
            return Rotate(value, Side);
        }

        public virtual BPlane Rotate(double value, Bridges.Common.Bridge.BElementSide side)
        {
            // Keeps origin and normal and replaces only the Z rotation; a value of 0 falls back to
            // the computed one.
            return new BPlane(Origin, Normal, side, value);
        }

        public virtual BPlane Flip()
        {
            return Flip(Side);
        }

        public virtual BPlane Flip(Bridges.Common.Bridge.BElementSide side)
        {
            // Negates both the normal and the Z rotation, keeping the origin.
            return new BPlane(Origin, Normal.Negate(), side, -Rotations.Z);
        }

        /// <summary>
        /// A plane is horizontal when its normal is vertical, and vertical when its normal is
        /// horizontal.
        /// </summary>
        public virtual bool IsHorizontal
        {
            get { return Normal.IsVertical; }
        }

        public virtual bool IsVertical
        {
            get { return Normal.IsHorizontal; }
        }

        public virtual BXyz Normal
        {
            get { return _Normal; }
        }

        public virtual BXyz Origin
        {
            get { return _Origin; }
        }

        public virtual BXyz Rotations
        {
            get { return _Rotations; }
        }

        public virtual Bridges.Common.Bridge.BElementSide Side
        {
            get { return _Side; }
        }

        public virtual BPlane Vertical
        {
            get { return _Vertical; }
        }

        /// <summary>
        /// calculates the 'real' value. Since the plane might be crooked, 
        /// calculating the real distance of a virtual line is necessary
        /// </summary>
        /// <param name="value">the virtual distance between two points</param>
        /// <returns>the distance in a vertical plane</returns>
        public virtual double AsVertical(double value)
        {
            // Example: normal (1,0,1) gives asin(1/√2) = 45°, a factor of √2, so 10 becomes about
            // 14.14. A horizontal normal gives factor 1. A vertical normal makes the cosine nearly
            // zero and the factor huge.
            var angle = Math.Asin(Normal.Z / Normal.Length);
            var factor = 1 / Math.Cos(angle);

            return factor * value;
        }
    }
}
