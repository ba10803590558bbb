/*
 * Places the haunch profiles for the mass loft and sets haunch family parameters. For each cross
 * section, TransformFamily shifts the profile sideways by the haunch's side offset and up to the
 * section's level at that offset plus the bridge's top offset. The per-section update writes
 * width, height and angle before the profile loops are read. The family file chosen depends on the
 * haunch category.
 */
namespace REX.Bridges.Common.Bridge.Revit
{
    using global::Autodesk.Revit.DB;
    using global::REX.Bridges.Common.Bridge.ElementCategory;
    using global::REX.Bridges.Common.Geometry;

    internal class BHaunchRevit : BElementRevitMass<BHaunch>
    {
        #region // Ctor

        public BHaunchRevit(BHaunch element)
            : base(element)
        {

        }

        #endregion // Ctor

        #region // Methods

        public override Curve TransformFamily(Curve curve)
        {
            return curve;
        }

        public override Curve TransformFamily(Curve curve, BCrossSection crossSection)
        {
            // The translation is (-sideOffset, topOffset, 0): topOffset is the Z of the section
            // point at sideOffset in the section's local frame, plus the bridge's extra top offset
            // there.
            double sideOffset = Element.GetSideOffset(crossSection);
            double topOffset = crossSection.TransformBack(crossSection.GetPoint(sideOffset)).Z;
            topOffset += Element.Bridge.GetTopOffset(Element, crossSection, sideOffset);

            Transform transformation = Factory.GetTranslation(-sideOffset, topOffset, 0);
            curve = curve.CreateTransformed(transformation);

            return curve;
        }

        /// <summary>
        /// Replaces the generic loop of the base, so only these parameters are set once; angle and
        /// top height are written only for their categories.
        /// </summary>
        public override bool UpdateFamilyParameters()
        {
            bool result = true;

            double minHeight = Element.MinHeight;
            result &= SetFamilyParameter(Element.GetParameterByBridgeName("HaunchMinHeight"), minHeight);

            // Angle
            if (Element.Categories.Contains(BElementCategory.Haunch.Type.AngleOnly))
            {
                double angle = Element.HaunchAngle;
                result &= SetFamilyParameter(Element.GetParameterByBridgeName("HaunchBottomAngle"), angle);
            }

            // Height
            if (Element.Categories.Contains(BElementCategory.Haunch.Type.AngleAndStraight))
            {
                double height = Element.HeightWithAngle;
                result &= SetFamilyParameter(Element.GetParameterByBridgeName("TopHeight"), height);
            }

            return result;
        }

        public override bool UpdateFamilyParameters(BCrossSection crossSection)
        {
            bool result = true;

            double width = Element.Width;
            result &= SetFamilyParameter(Element.GetParameterByBridgeName("HaunchWidth"), width);

            // HaunchMinHeight, set once in the overload above, is overwritten here with the height
            // at this section.
            double sideOffset = Element.GetSideOffset(crossSection);
            double height = Element.GetHeight(crossSection);
            result &= SetFamilyParameter(Element.GetParameterByBridgeName("HaunchMinHeight"), height);

            double angle = crossSection.GetAngle(sideOffset);
            result &= SetFamilyParameter(Element.GetParameterByBridgeName("HaunchAngle"), angle);

            return result;
        }

        protected override void UpdateDefaultFamilyPaths()
        {
            // Checked in order, so an element in several categories takes the first match:
            // AngleAndStraight, then AngleOnly, then Straight, else the empty paths.
            if (Element.Categories.Contains(BElementCategory.Haunch.Type.AngleAndStraight))
            {
                DefaultBothCore = BDefaultPathsRevit.Haunch.AngleAndStraight;
            }
            else if (Element.Categories.Contains(BElementCategory.Haunch.Type.AngleOnly))
            {
                DefaultBothCore = BDefaultPathsRevit.Haunch.AngleOnly;
            }
            else if (Element.Categories.Contains(BElementCategory.Haunch.Type.Straight))
            {
                DefaultBothCore = BDefaultPathsRevit.Haunch.Straight;
            }
            else
            {
                DefaultBothCore = BDefaultPathsRevit.Empty;
            }
        }

        #endregion // Methods
    }
}
