/*
 * Keeps girder type views, girder set views and the girder sets they feed in step while a user
 * edits categories and properties, and marks some roadway, deck and girder set categories through
 * PresetInvalidCategories. The two category-update handlers share the _GTV_shouldCopyFromFirst
 * dictionary and must run as a pair for the first type view. Before the first view's category
 * changes, the other views' CopyFromFirst flags are saved and switched off. Afterwards they are
 * restored in the same order, data is copied for views that had the flag, and the category and
 * family names go to the girder set found by the view's supports. Girder set view property changes
 * recompute girder spacing and offsets for the active spacing/positioning pair, then push
 * parameters.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Geometry;
using RoadDataModel.Common;

#endregion

namespace REX.DBridgesBeamsGirder.Bridge
{
    public partial class Bridge2 : Bridges.Common.Bridge.BBridge, IBridgeWithAbutments, IBridgeWithBarriers, IBridgeWithPiers, IBridgeWithDecks, IBridgeWithRoadways, IBridgeWithBearings2, IBridgeWithGirders, IBridgeWithHaunches

    {
        #region FamilyGeneration

        protected void PresetInvalidCategoriesForGirderSetView(BGirderSetViewNEW bgv)
        {
            // Only the spacing mode calculated by side offsets gets the equal-side-offsets
            // positioning passed to PresetInvalidCategories; the position handlers below have no
            // branch for that pairing.
            if (bgv.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.CalculatedBySideOffsets))
            {
                bgv.PresetInvalidCategories(false, BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual);

            }
        }

        protected void PresetInvalidCategoriesForRoadway(BMassRoadway roadway)
        {
            // Applied to every roadway with no condition, unlike the girder set view case.
            roadway.PresetInvalidCategories(false, BElementCategory.Roadway.Type.VariableHeight);

        }
        protected void PresetInvalidCategoriesForDeck(BMassDeck deck)
        {
            // Three categories are passed in one call: two deck types and the one-slope super
            // slope.
            deck.PresetInvalidCategories(false, BElementCategory.Deck.Type.Flat,
                BElementCategory.Deck.Type.VariableHeight, BElementCategory.Slope.Super.OneSlope);
           
        }

        private void GirderTypeView_BeforeCategoryUpdateEventHandler(Object sender, CategoryChangedEventArgs e)
        {
            // The dictionary is created lazily on the first category change of any type view.
            if (_GTV_shouldCopyFromFirst == null)
                _GTV_shouldCopyFromFirst = new Dictionary<IBElementCategoryType, List<bool>>();
            // Each category type gets a key holding null, which means no saved flags are waiting
            // for the After handler; adding it here keeps the indexer lookups below from throwing.
            if (!_GTV_shouldCopyFromFirst.ContainsKey(e.Category.ElementCategoryType))
                _GTV_shouldCopyFromFirst.Add(e.Category.ElementCategoryType, null);
            // Only the first view takes a snapshot, and only when none is pending, so a second
            // Before call without an After keeps the flags saved the first time.
            if ((sender as BGirdersTypeViewNEW).AsIBElementWithFirst.IsFirst)
                if (_GTV_shouldCopyFromFirst[e.Category.ElementCategoryType] == null)
                {
                    // Flags are appended in _girdersTypeViewsNEW order, skipping the first view,
                    // and each flag is set to false, so no other view is set to copy from the
                    // first one while its category changes.
                    _GTV_shouldCopyFromFirst[e.Category.ElementCategoryType] = new List<bool>();
                    foreach (BGirdersTypeViewNEW gtv in _girdersTypeViewsNEW)
                    {
                        if (!gtv.AsIBElementWithFirst.IsFirst)
                        {
                            _GTV_shouldCopyFromFirst[e.Category.ElementCategoryType].Add(gtv.AsIBElementWithFirst.CopyFromFirst);
                            gtv.AsIBElementWithFirst.CopyFromFirst = false;
                        }
                    }
                }
        }
        /// <summary>
        /// Must follow the Before handler for the same category type when the sender is the first
        /// view, because it reads the list that handler filled.
        /// </summary>
        private void GirderTypeView_AfterCategoryUpdateEventHandler(Object sender, CategoryChangedEventArgs e)
        {
            BGirdersTypeViewNEW girdersTypeView = sender as BGirdersTypeViewNEW;
            // Runs for every sender, first or not, before any flags are restored.
            SetParametersFromGirdersTypeView(girdersTypeView);
            if (girdersTypeView.AsIBElementWithFirst.IsFirst)
            {
                // i indexes the saved list and advances only for non-first views, matching the
                // order used when the list was built; views [first, A, B] with saved [true, false]
                // give A true, so A copies, and B false.
                int i = 0;

                foreach (BGirdersTypeViewNEW gtv in _girdersTypeViewsNEW)
                {
                    if (!gtv.AsIBElementWithFirst.IsFirst)
                    {
                        gtv.AsIBElementWithFirst.CopyFromFirst = _GTV_shouldCopyFromFirst[e.Category.ElementCategoryType][i];
                        if (gtv.AsIBElementWithFirst.CopyFromFirst)
                        {
                            // Copying happens after the first view's category update, so A
                            // receives the updated data.
                            gtv.AsIBElementWithFirst.CopyDataFromFirst();
                        }
                        i++;
                    }
                }
                // Clearing back to null lets the next Before call take a new snapshot for this
                // category type.
                _GTV_shouldCopyFromFirst[e.Category.ElementCategoryType] = null;
            }
            // The girder set is matched by the view's front and back supports; with no match only
            // the view-side work above takes effect.
            BGirderSet girderSet = FindGirderSetFor(girdersTypeView.FrontSupport, girdersTypeView.BackSupport);

            if (girderSet != null)
            {
                girderSet.Update(e.Category);
                // Family and type names are assigned only when they differ from the view's values.
                if (girderSet.FamilyName != girdersTypeView.FamilyName)
                    girderSet.FamilyName = girdersTypeView.FamilyName;
                if (girderSet.FamilyTypeName != girdersTypeView.FamilyTypeName)
                    girderSet.FamilyTypeName = girdersTypeView.FamilyTypeName;
            }
        }
        /// <summary>
        /// Mirrors a fixed list of size properties from a girder type view to the girder set on the
        /// same supports; other property names are ignored.
        /// </summary>
        private void GirderTypeView_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            BGirdersTypeViewNEW girdersTypeView = sender as BGirdersTypeViewNEW;
            BGirderSet girderSet = FindGirderSetFor(girdersTypeView.FrontSupport, girdersTypeView.BackSupport);

            if (e.PropertyName == "TopWidth" || e.PropertyName == "CenterWidth" || e.PropertyName == "BottomWidth" ||
                e.PropertyName == "TopHeight" || e.PropertyName == "TopSlopeHeight" || e.PropertyName == "BottomSlopeHeight" ||
                e.PropertyName == "BottomHeight" || e.PropertyName == "Height" || e.PropertyName == "MiddleHeight" ||
                e.PropertyName == "GirderFrontHeight" || e.PropertyName == "GirderBackHeight" || e.PropertyName == "GirderFrontLength" ||
                e.PropertyName == "GirderBackLength" || e.PropertyName == "GirderBackLengthSegment1" || e.PropertyName == "GirderFrontLengthSegment1" ||
                e.PropertyName == "GirderLengthSegment1" || e.PropertyName == "GirderLengthSegment2" || e.PropertyName == "GirderHeight1")
            {
                // A listed property is copied only if the girder set has a parameter with that
                // bridge name; the view's parameter of that name is read without a check.
                if (girderSet.GetParameterByBridgeName(e.PropertyName) != null)
                {
                    girderSet.GetParameterByBridgeName(e.PropertyName).Value = girdersTypeView.GetParameterByBridgeName(e.PropertyName).Value;
                }
            }

        }
        /// <summary>
        /// Each spacing/positioning pair listens to its own input properties, and a change to one
        /// of them recomputes the dependent spacings and offsets through CalculateGirdersPositions.
        /// </summary>
        private void GirderSetView_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            BGirderSetViewNEW girderSetView = sender as BGirderSetViewNEW;
            if (girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSpans) &&
            girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual))
            {
                if (e.PropertyName == "NGirders" || e.PropertyName == "ElementDistanceOnSpan")
                {
                    CalculateGirdersPositions(girderSetView);
                }
            }

            if (girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSpans) &&
           girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
            {
                if (e.PropertyName == "NGirders" || e.PropertyName == "ElementDistanceOnSpan" ||
                   e.PropertyName == "LeftmostElementOffsetOnFrontSupport" || e.PropertyName == "LeftmostElementOffsetOnBackSupport")
                {
                    CalculateGirdersPositions(girderSetView);
                }
            }

            if (girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSupports) &&
           girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual))
            {
                if (e.PropertyName == "NGirders" || e.PropertyName == "ElementDistanceOnFrontSupport" ||
                   e.PropertyName == "ElementDistanceOnBackSupport")
                {
                    CalculateGirdersPositions(girderSetView);
                }
            }
            if (girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSupports) &&
           girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
            {
                if (e.PropertyName == "NGirders" || e.PropertyName == "ElementDistanceOnFrontSupport" ||
                   e.PropertyName == "ElementDistanceOnBackSupport" || e.PropertyName == "LeftmostElementOffsetOnBackSupport"
                   || e.PropertyName == "LeftmostElementOffsetOnFrontSupport")
                {
                    CalculateGirdersPositions(girderSetView);
                }
            }
            // Side-offset spacing reacts to both left and right offsets, because there the spacing
            // is derived from them.
            if (girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.CalculatedBySideOffsets) &&
           girderSetView.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
            {
                if (e.PropertyName == "NGirders" || e.PropertyName == "LeftmostElementOffsetOnBackSupport"
                   || e.PropertyName == "RightmostElementOffsetOnBackSupport" || e.PropertyName == "LeftmostElementOffsetOnFrontSupport"
                   || e.PropertyName == "RightmostElementOffsetOnFrontSupport")
                {
                    CalculateGirdersPositions(girderSetView);
                }
            }
            // Runs on every property change, after any recalculation, so the parameters include
            // the recomputed values.
            SetParametersFromGirderSetView(girderSetView);
        }
        /// <summary>
        /// Пересчитывает расстояния балок и их отступы в зависимости от выбранной категории
        /// </summary>
        private void CalculateGirdersPositions(BGirderSetViewNEW bgv)
        {
            // Front points run left (fsp1) to right (fsp2), while the back points are read the
            // other way, bsp1 right and bsp2 left.
            BCrossSection fs = bgv.FrontCrossSection;
            BCrossSection bs = bgv.BackCrossSection;
            BXyz fsp1 = fs.PointLeft;
            BXyz fsp2 = fs.PointRight;
            BXyz fs_center = (fsp1 + fsp2) / 2.0;
            BXyz bsp1 = bs.PointRight;
            BXyz bsp2 = bs.PointLeft;
            BXyz bs_center = (bsp2 + bsp1) / 2.0;
            // center_support_old is the midpoint of the two left corners and center_support_new
            // that of the two right corners, so the line between them is the mid-span cross
            // section, whose length is centerWidth.
            BXyz center_support_old = (bsp2 + fsp1) / 2.0;
            BXyz center_support_new = (bsp1 + fsp2) / 2.0;
            BXyz center_center = (center_support_new + center_support_old) / 2.0;
            int girderCount = bgv.NoOfGirders;
            double centerWidth = (center_support_old - center_support_new).Length;
            double fsWidth = (fsp1 - fsp2).Length;
            double bsWidth = (bsp2 - bsp1).Length;
            if (bgv.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSpans) &&
            bgv.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual))
            {
                BXyz middlePoint1 = (BXyz)(SpaceXYZ)null;
                BXyz middlePoint2 = (BXyz)(SpaceXYZ)null;
                double gdms = bgv.GirderDistanceAtSpan;
                // dc is the distance from the middle to the outermost girder, counted in spacings:
                // 4 girders give 4/2 − 0.5 = 1.5, 5 girders give 5/2 = 2 by integer division, 1
                // girder gives 0.
                double dc = (girderCount / 2) - 0.5;
                if (girderCount % 2 == 1)
                {
                    dc = girderCount / 2;
                }
                // middlePoint1 and middlePoint2 are the outer girders on the mid-span line, found
                // by stepping dc spacings from the centre toward each side.
                middlePoint1 = center_center + (center_support_old - center_center).Normalized * dc * gdms;
                middlePoint2 = center_center + (center_support_new - center_center).Normalized * dc * gdms;
                double mp1 = (center_support_old - middlePoint1).Length;
                double mp2 = (center_support_new - middlePoint2).Length;
                // The mid-span offsets and spacing are scaled by each support width over
                // centerWidth; centerWidth 10, 4 girders, spacing 2 give outer girders 3 from the
                // centre and offsets 2, and a front width of 12 gives offsets 2.4 and spacing 2.4,
                // which add up to 12.
                double fso1 = fsWidth * mp1 / centerWidth;
                double fso2 = fsWidth * mp2 / centerWidth;
                double fsd = fsWidth * gdms / centerWidth;
                double bso1 = bsWidth * mp1 / centerWidth;
                double bso2 = bsWidth * mp2 / centerWidth;
                double bsd = bsWidth * gdms / centerWidth;
                bgv.FrontGirderDistanceAtSupport = fsd;
                bgv.FrontGirderLeftOffset = fso1;
                bgv.FrontGirderRightOffset = fso2;
                bgv.BackGirderDistanceAtSupport = bsd;
                bgv.BackGirderLeftOffset = bso1;
                bgv.BackGirderRightOffset = bso2;
            }

            if (bgv.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSpans) &&
            bgv.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
            {
                double gdms = bgv.GirderDistanceAtSpan;
                BXyz firstCenter = (BXyz)(SpaceXYZ)null;
                BXyz lastCenter = (BXyz)(SpaceXYZ)null;
                double leftShift1 = bgv.FrontGirderLeftOffset;
                double leftShift2 = bgv.BackGirderLeftOffset;
                // The front and back left offsets are each scaled to mid-span width and averaged
                // into one mid-span left offset.
                double leftShift = (centerWidth * leftShift1 / fsWidth + centerWidth * leftShift2 / bsWidth) / 2.0;
                // firstCenter is a vector toward the left edge with that length; subtracting it
                // from the left edge point gives the first girder on the mid-span line.
                firstCenter = (center_support_old - center_center).Normalized * leftShift;
                // The second term points left, so subtracting it moves (girderCount − 1) spacings
                // to the right, onto the last girder.
                lastCenter = center_support_old - firstCenter - (center_center - center_support_new).Normalized * (girderCount - 1) * gdms;
                double lastShiftedWidth = (center_support_new - lastCenter).Length;
                double rightShift1_old = lastShiftedWidth * fsWidth / centerWidth;
                double rightShift2_old = lastShiftedWidth * bsWidth / centerWidth;
                // These values are the widths between the outer girders at each support, so
                // dividing by the gap count gives the support spacing; widths 10, left offsets 1,
                // 4 girders and spacing 2 give a right offset 3, width 6 and spacing 2.
                double rightShiftTotal1 = fsWidth - leftShift1 - rightShift1_old;
                double rightShiftTotal2 = bsWidth - leftShift2 - rightShift2_old;
                double gds = rightShiftTotal1 / (girderCount - 1);
                double gdb = rightShiftTotal2 / (girderCount - 1);
                bgv.FrontGirderRightOffset = rightShift1_old;
                bgv.BackGirderRightOffset = rightShift2_old;
                bgv.FrontGirderDistanceAtSupport = gds;
                bgv.BackGirderDistanceAtSupport = gdb;
            }

            if (bgv.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSupports) &&
            bgv.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual))
            {
                double gdmf = bgv.FrontGirderDistanceAtSupport;
                double gdmb = bgv.BackGirderDistanceAtSupport;

                double dc = (girderCount / 2) - 0.5;
                if (girderCount % 2 == 1)
                {
                    dc = girderCount / 2;
                }
                BXyz frontMiddlePoint1 = (BXyz)(SpaceXYZ)null;
                BXyz frontMiddlePoint2 = (BXyz)(SpaceXYZ)null;
                BXyz backMiddlePoint1 = (BXyz)(SpaceXYZ)null;
                BXyz backMiddlePoint2 = (BXyz)(SpaceXYZ)null;
                // On each support line the outer girders sit dc support spacings from that
                // support's centre, and the offsets are their distances to the ends; width 12, 3
                // girders and spacing 4 give dc 1 and offsets 2 on both sides.
                frontMiddlePoint1 = fs_center + (fsp1 - fs_center).Normalized * dc * gdmf;
                frontMiddlePoint2 = fs_center + (fsp2 - fs_center).Normalized * dc * gdmf;
                backMiddlePoint1 = bs_center + (bsp2 - bs_center).Normalized * dc * gdmb;
                backMiddlePoint2 = bs_center + (bsp1 - bs_center).Normalized * dc * gdmb;
                double fs_mp2 = (fsp2 - frontMiddlePoint2).Length;
                double fs_mp1 = (fsp1 - frontMiddlePoint1).Length;
                double bs_mp2 = (bsp1 - backMiddlePoint2).Length;
                double bs_mp1 = (bsp2 - backMiddlePoint1).Length;
                // The mid-span spacing is the mean of the front and back support spacings.
                double gdm = (gdmf + gdmb) / 2.0;
                bgv.GirderDistanceAtSpan = gdm;
                bgv.FrontGirderLeftOffset = fs_mp1;
                bgv.FrontGirderRightOffset = fs_mp2;
                bgv.BackGirderLeftOffset = bs_mp1;
                bgv.BackGirderRightOffset = bs_mp2;
            }
            if (bgv.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSupports) &&
                   bgv.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
            {
                double fso_left = bgv.FrontGirderLeftOffset;
                double bso_left = bgv.BackGirderLeftOffset;

                double gdmf = bgv.FrontGirderDistanceAtSupport;
                double gdmb = bgv.BackGirderDistanceAtSupport;
                BXyz lastCenterF = (BXyz)(SpaceXYZ)null;
                BXyz lastCenterB = (BXyz)(SpaceXYZ)null;
                // The last girder is reached from the left end by the entered left offset and then
                // by (girderCount − 1) spacings toward the right end; width 12, left offset 1, 4
                // girders and spacing 3 put it at 10, so the right offset is 2.
                lastCenterF = fsp1 + (fs_center - fsp1).Normalized * fso_left + (fsp2 - fs_center).Normalized * (girderCount - 1) * gdmf;
                lastCenterB = bsp2 + (bs_center - bsp2).Normalized * bso_left + (bsp1 - bs_center).Normalized * (girderCount - 1) * gdmb;
                double fso_right = (fsp2 - lastCenterF).Length;
                double bso_right = (bsp1 - lastCenterB).Length;
                double gdm = (gdmf + gdmb) / 2.0;
                bgv.FrontGirderRightOffset = fso_right;
                bgv.BackGirderRightOffset = bso_right;
                bgv.GirderDistanceAtSpan = gdm;
            }
            if (bgv.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.CalculatedBySideOffsets) &&
                bgv.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
            {
                double fso_left = bgv.FrontGirderLeftOffset;
                double fso_right = bgv.FrontGirderRightOffset;
                double bso_left = bgv.BackGirderLeftOffset;
                double bso_right = bgv.BackGirderRightOffset;
                // Here both side offsets are inputs, and the remaining width is split into
                // girderCount − 1 equal gaps; width 12, offsets 1.5 and 1.5 and 4 girders give
                // spacing 3.
                double fsd = fsWidth - fso_left - fso_right;
                double bsd = bsWidth - bso_left - bso_right;
                double gds = fsd / (girderCount - 1);
                double gdb = bsd / (girderCount - 1);
                // The span spacing again averages the two support spacings.
                double gdm = (gds + gdb) / 2.0;
                bgv.FrontGirderDistanceAtSupport = gds;
                bgv.BackGirderDistanceAtSupport = gdb;
                bgv.GirderDistanceAtSpan = gdm;

            }
        }
        #endregion

    }


}
