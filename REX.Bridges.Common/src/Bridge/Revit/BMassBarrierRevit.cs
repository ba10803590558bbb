/*
 * Positions and sizes the Revit mass family of a bridge barrier. TransformFamily(curve) mirrors
 * right-side profiles. The cross-section overload moves a profile past the deck edge and lowers it
 * by the vertical offset, then rotates it if unsloped or drops it along the deck slope if sloped.
 * The UpdateFamilyParameters overloads write the Height, Width and BottomAngle family parameters,
 * and validation reports them with the same formulas.
 */
using Autodesk.Revit.DB;
using System;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;
using System.Collections.Generic;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.CrossSections;

namespace REX.Bridges.Common.Bridge.Revit
{
    public class BMassBarrierRevit : BElementRevitMass<BMassBarrier>
    {
        #region Ctors
        public BMassBarrierRevit(BMassBarrier element) : base(element)
        {

        }
		#endregion
		#region Methods
		/// <summary>
		/// Reflecting in the plane through the origin with normal X negates every X coordinate, so
		/// a profile on a right-side barrier is mirrored; curves for any other side come back
		/// unchanged.
		/// </summary>
		public override Curve TransformFamily(Curve curve)
        {
            if (BEx.Contains(this.Element.Side, BElementSides.Right))
            {
                var rTransform = Transform.CreateReflection(Plane.CreateByNormalAndOrigin(XYZ.BasisX, XYZ.Zero));
                curve = curve.CreateTransformed(rTransform);
            }

            return curve;
        }

        public override Curve TransformFamily(Curve curve, BCrossSection crossSection)
        {
            // Dividing by the cosine of the skew angle, in radians as Math.Cos expects, gives the
            // offset's length along the skewed section; for example an offset of 0.5 at a skew of
            // π/3 becomes 1.0.
            var offset = this.Element.HorizontalOffset / System.Math.Cos(crossSection.SkewAngle);
            // Right is tested before Left, so a side flagged with both is placed on the right; the
            // profile moves outward by edge distance plus offset and down by the vertical offset.
            if (BEx.Contains(this.Element.Side, BElementSides.Right))
            {
                var trTransform = Factory.GetTranslation(crossSection.DistanceRight + offset, -this.Element.VerticalOffset, 0);
                curve = curve.CreateTransformed(trTransform);
            }
            else if (BEx.Contains(this.Element.Side, BElementSides.Left))
            {
                var trTransform = Factory.GetTranslation(-crossSection.DistanceLeft - offset, -this.Element.VerticalOffset, 0);
                curve = curve.CreateTransformed(trTransform);
            }
            // Unsloped profiles are rotated about Z by the side's cross-section angle, with the
            // right-side angle negated.
            if (this.Element.Categories.Contains(BElementCategory.Barrier.Type.Unsloped))
            {
                if (BEx.Contains(this.Element.Side, BElementSides.Right))
                {
                    var rotTransform = Factory.GetRotationZ(-crossSection.AngleRight);
                    curve = curve.CreateTransformed(rotTransform);
                }
                else if (BEx.Contains(this.Element.Side, BElementSides.Left))
                {
                    var rotTransform = Factory.GetRotationZ(crossSection.AngleLeft);
                    curve = curve.CreateTransformed(rotTransform);
                }
            }
            else if (this.Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
            {
                if (BEx.Contains(this.Element.Side, BElementSides.Right))
                {
                    // Sloped profiles are not rotated but lowered by slope times the horizontal
                    // reach; SlopeRight 0.02 with DistanceRight 5 and offset 0.5 drops the curve
                    // by 0.11.
                    var trTransform = Factory.GetTranslation(0, -crossSection.SlopeRight * (crossSection.DistanceRight + offset), 0);
                    curve = curve.CreateTransformed(trTransform);
                }
                else if (BEx.Contains(this.Element.Side, BElementSides.Left))
                {
                    var trTransform = Factory.GetTranslation(0, -crossSection.SlopeLeft * (crossSection.DistanceLeft + offset), 0);
                    curve = curve.CreateTransformed(trTransform);
                }
            }
            return curve;
        }
        #endregion
        #region Overrides
        public override bool UpdateFamilyParameters()
        {
            var result = true;
            // &= still evaluates every call after a failure, so all parameters are written and the
            // result is false if any write failed.
            result &= base.UpdateFamilyParameters();
            result &= this.SetFamilyParameter(this.Element.GetParameterByBridgeName("Height"), this.Element.Height);
            return result;
        }

        public override bool UpdateFamilyParameters(BCrossSection crossSection)
        {
            var result = true;
            // Does not call the base overload; Width gets the same skew stretch as the offset, and
            // BottomAngle uses the left angle only when Side includes Left, otherwise the right
            // one.
            var width = this.Element.Width / System.Math.Cos(crossSection.SkewAngle);
            result &= this.SetFamilyParameter(this.Element.GetParameterByBridgeName("Width"), width);
            if (this.Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
            {
                var angle = BEx.Contains(this.Element.Side, BElementSides.Left) ? crossSection.AngleLeft : crossSection.AngleRight;
                result &= this.SetFamilyParameter(this.Element.GetParameterByBridgeName("BottomAngle"), angle);
            }
            return result;
        }
        #endregion
        #region Protected
        protected override void UpdateDefaultFamilyPaths()
        {
            // Sloped is checked first, so an element tagged with both barrier types gets the
            // sloped family, and one with neither gets the empty path.
            if (this.Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
            {
                this.DefaultBothCore = BDefaultPathsRevit.Barrier.Sloped;
            }
            else if (this.Element.Categories.Contains(BElementCategory.Barrier.Type.Unsloped))
            {
                this.DefaultBothCore = BDefaultPathsRevit.Barrier.Unsloped;
            }
            else
            {
                this.DefaultBothCore = BDefaultPathsRevit.Empty;
            }
        }

        protected override List<BValidationParameterRevit> GetValidationBridgeParametersCore(BCrossSection crossSection)
        {
            var validationValues = base.GetValidationBridgeParametersCore(crossSection);
            this.AddBridgeParameterCore(validationValues, "Height", this.Element.Height);
            this.AddBridgeParameterCore(validationValues, "Width", this.Element.Width / System.Math.Cos(crossSection.SkewAngle));
            if (this.Element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
            {
                var angle = BEx.Contains(this.Element.Side, BElementSides.Left) ? crossSection.AngleLeft : crossSection.AngleRight;
                this.AddBridgeParameterCore(validationValues, "BottomAngle", angle);
            }
            return validationValues;
        }
        #endregion
    }
}
