// Stand-in for the BIM host's API (Autodesk.Revit.DB): a placement (origin and three basis vectors).
using System;

namespace Autodesk.Revit.DB
{
    public partial class Transform
    {
        public Transform(Transform source)
        {
            Origin = source.Origin;
            BasisX = source.BasisX;
            BasisY = source.BasisY;
            BasisZ = source.BasisZ;
        }

        Transform(XYZ origin, XYZ x, XYZ y, XYZ z)
        {
            Origin = origin;
            BasisX = x;
            BasisY = y;
            BasisZ = z;
        }

        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }

        public static Transform Identity { get { return new Transform(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ); } }

        public static Transform CreateTranslation(XYZ v) { return new Transform(v, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ); }

        /// <summary>Rotation about an axis through the origin (right hand rule).</summary>
        public static Transform CreateRotation(XYZ axis, double angle)
        {
            return CreateRotationAtPoint(axis, angle, XYZ.Zero);
        }

        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
        {
            XYZ k = axis.Normalize();
            Func<XYZ, XYZ> rot = v => v * Math.Cos(angle) + k.CrossProduct(v) * Math.Sin(angle) + k * (k.DotProduct(v) * (1 - Math.Cos(angle)));
            Transform t = new Transform(XYZ.Zero, rot(XYZ.BasisX), rot(XYZ.BasisY), rot(XYZ.BasisZ));
            t.Origin = point - t.OfVector(point);
            return t;
        }

        /// <summary>Mirror in a plane.</summary>
        public static Transform CreateReflection(Plane plane)
        {
            XYZ n = plane.Normal.Normalize();
            Func<XYZ, XYZ> refl = v => v - n * (2 * n.DotProduct(v));
            Transform t = new Transform(XYZ.Zero, refl(XYZ.BasisX), refl(XYZ.BasisY), refl(XYZ.BasisZ));
            t.Origin = n * (2 * n.DotProduct(plane.Origin));
            return t;
        }

        public XYZ OfVector(XYZ v) { return BasisX * v.X + BasisY * v.Y + BasisZ * v.Z; }
        public XYZ OfPoint(XYZ p) { return Origin + OfVector(p); }

        /// <summary>The inverse of a rigid placement (orthonormal basis).</summary>
        public Transform Inverse
        {
            get
            {
                // Transposing the basis inverts only an orthonormal basis; Revit's Inverse also
                // inverts a scaled one.
                XYZ x = new XYZ(BasisX.X, BasisY.X, BasisZ.X), y = new XYZ(BasisX.Y, BasisY.Y, BasisZ.Y), z = new XYZ(BasisX.Z, BasisY.Z, BasisZ.Z);
                Transform t = new Transform(XYZ.Zero, x, y, z);
                t.Origin = -t.OfVector(Origin);
                return t;
            }
        }
    }
}
