/*
 * Builds the Civil3D solid for a box girder deck by lofting one profile per cross section and, for
 * decks that are not highly skewed, subtracting a lofted inner void. Create reads interface values
 * from the element and walks Element.CrossSections in order. For each section it asks the factory
 * for an outer profile, plus an inner one when the deck is not highly skewed, carrying the
 * previous section's slopes forward to flag a slope change. It then turns each profile list into a
 * solid, disposes the profiles, and adds the colored deck solid to the factory's bridge entity
 * list. Update defers to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Extension.Civil3D.Roads;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Bridge.ElementCategory;
using Autodesk.AutoCAD.DatabaseServices;
using REX.Bridges.Common.Geometry;
using Autodesk.AutoCAD.Geometry;
using REX.Bridges.Common.Utilities;
using Autodesk.AutoCAD.Runtime;
using BDeckC = REX.Bridges.Common.BDefaultValue.Extension.Civil3D.Colors;
using RDMC = RoadDataModel.Common;

namespace REX.DBridgesBoxGirder.Bridge.Civil
{
    /// <summary> Represents an instance of a box girder deck for an Civil3D model. </summary>
    public class BoxGirderDeckCivil3D : BElementCivil3D<BoxGirderDeck>
    {
        #region Constructor

        /// <summary> Creates a new instance of a box girder deck for an Civil3D model. </summary>
        /// <param name="element"> A reference to the handled bridge element. </param>
        public BoxGirderDeckCivil3D(BoxGirderDeck element)
            : base(element)
        {
            // Intentionally left empty.
        }
        #endregion

        #region Public

        /// <summary>
        /// Always returns true; when no outer solid is produced, nothing is added. entity and
        /// innerEntity are declared outside the loop, so each keeps the last profile created until
        /// a later section replaces it.
        /// </summary>
        public override bool Create()
        {
            var factoryCivil = Extension.ExtensionCivil.Factory;
            var entities = new List<Entity>();
            var innerEntities = new List<Entity>();
            Entity entity = null;
            Entity innerEntity = null;
            // These values are in interface units, so the cross-section distances below are
            // converted with AsInterfaceLength before being combined with them.
            var leftAlignmentOffset = Element.GetCreateInterfaceValue("LeftAlignmentOffset");
            var rightAlignmentOffset = Element.GetCreateInterfaceValue("RightAlignmentOffset");
            var leftOverhang = Element.GetCreateInterfaceValue("LeftOverhang");
            var rightOverhang = Element.GetCreateInterfaceValue("RightOverhang");
            var thickness1 = Element.GetCreateInterfaceValue("Thickness1");
            var thickness2 = Element.GetCreateInterfaceValue("Thickness2");
            // The interface value Width1 is subtracted, together with the overhang, from each side
            // to place the inner void.
            var width = Element.GetCreateInterfaceValue("Width1");
            var isHighlySkewed = false;
            // A skew magnitude above 0.698 on either support sends every section down the
            // single-profile path, which builds no inner void.
            if (Math.Abs(Element.FrontSupport.SkewAngle) > 0.698 || Math.Abs(Element.BackSupport.SkewAngle) > 0.698)
            {
                isHighlySkewed = true;
            }
            // slopeChanged only ever goes from false to true, so once set it holds for all later
            // sections; the previous slopes start at 0, so the first section never flags a change.
            var slopeChanged = false;
            var previousSlopeLeft = 0.0;
            var previousSlopeRight = 0.0;
            // One height, taken at position 0, is used for every section.
            var elementHeight = Extension.UnitsBridge.AsInterfaceLength(Element.GetHeight(0));
            foreach (var crossSection in Element.CrossSections)
            {
                var newLeftSideDistance = leftAlignmentOffset + Extension.UnitsBridge.AsInterfaceLength(crossSection.DistanceLeft);
                var newRightSideDistance = rightAlignmentOffset + Extension.UnitsBridge.AsInterfaceLength(crossSection.DistanceRight);
                // The inner void edges sit inside the outer ones by overhang plus width; for
                // example, left distance 6, overhang 1.5 and Width1 0.4 give 4.1.
                var newLeftSideDistance2 = newLeftSideDistance - leftOverhang - width;
                var newRightSideDistance2 = newRightSideDistance - rightOverhang - width;
                var topOffset = Extension.UnitsBridge.AsInterfaceLength(Element.Bridge.GetTopOffset(Element, crossSection.Station));
                // The section's rotation components are packed into a Point3d, the form the
                // factory methods take.
                var pointCs = new Point3d(crossSection.Rotations.X, crossSection.Rotations.Y, crossSection.Rotations.Z);
                var vectorElev = crossSection.AlignmentPoint.AsVector3d();
                if (isHighlySkewed)
                {
                    var slopeLeft = crossSection.SlopeLeft;
                    var slopeRight = crossSection.SlopeRight;
                    var hasDeckType = false;
                    // This value is only passed on when hasDeckType is set, and each branch that
                    // sets it also assigns a named type.
                    var deckType = (BFactoryCivil3D.DeckType)999;
                    if (Element.Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
                    {
                        hasDeckType = true;
                        deckType = BFactoryCivil3D.DeckType.ConstantHeight;
                    }
                    else if (Element.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
                    {
                        hasDeckType = true;
                        deckType = BFactoryCivil3D.DeckType.InconstHeight;
                    }
                    else if (Element.Categories.Contains(BElementCategory.Deck.Type.Flat))
                    {
                        hasDeckType = true;
                        // A flat deck gets mirrored slopes from the bottom angle; for example, a
                        // bottom angle of 0.02 gives about 0.02 on the left and -0.02 on the
                        // right.
                        slopeRight = -(slopeLeft = Math.Tan(crossSection.AngleBottom));
                        deckType = BFactoryCivil3D.DeckType.Flat_UsedOnlySlopeRight;
                    }
                    if (hasDeckType)
                    {
                        // A change is flagged when the previous left and right slopes do not
                        // cancel: 0.02 and 0.02 sum to 0.04, which is at or above the comparison
                        // delta, while mirrored flat slopes sum to 0 and do not flag.
                        slopeChanged = slopeChanged || Math.Abs(previousSlopeLeft + previousSlopeRight) >= RDMC.Constants.DeltaInDoubleComparsion;
                        entity = factoryCivil.CreateCrossSectionForDeck(newLeftSideDistance, slopeLeft, newRightSideDistance, slopeRight, elementHeight, topOffset, pointCs, vectorElev, deckType, slopeChanged);
                        previousSlopeLeft = slopeLeft;
                        previousSlopeRight = slopeRight;
                    }
                    // Only outer profiles are collected on this path, so innerEntities stays empty
                    // when every section is highly skewed.
                    if (entity != null)
                    {
                        entities.Add(entity);
                    }
                }
                else
                {
                    if (Element.Categories.Contains(BElementCategory.Deck.Type.Flat))
                    {
                        var flatSlope = Math.Tan(crossSection.AngleBottom);
                        // The girder-deck factory call also takes the overhangs and thickness1,
                        // which the plain deck call used for the void does not.
                        entity = factoryCivil.CreateCrossSectionForGirderDeck(newLeftSideDistance, flatSlope, newRightSideDistance, -flatSlope, elementHeight, topOffset, leftOverhang, rightOverhang, thickness1, pointCs, vectorElev, BFactoryCivil3D.DeckType.Flat_UsedOnlySlopeRight, slopeChanged);
                        // The void is lowered by thickness1 and made thickness1 plus thickness2
                        // shorter than the deck, so a top slab and a bottom slab remain around it.
                        innerEntity = factoryCivil.CreateCrossSectionForDeck(newLeftSideDistance2, flatSlope, newRightSideDistance2, -flatSlope, elementHeight - thickness1 - thickness2, topOffset - thickness1, pointCs, vectorElev, BFactoryCivil3D.DeckType.Flat_UsedOnlySlopeRight, slopeChanged);
                        previousSlopeRight = (previousSlopeLeft = flatSlope);
                    }
                    else if (Element.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
                    {
                        var slopeLeft = crossSection.SlopeLeft;
                        var slopeRight = crossSection.SlopeRight;
                        // Same sticky slope-change test as the skewed path, using the slopes
                        // stored from the previous section.
                        slopeChanged = slopeChanged || Math.Abs(previousSlopeLeft + previousSlopeRight) >= RDMC.Constants.DeltaInDoubleComparsion;
                        entity = factoryCivil.CreateCrossSectionForGirderDeck(newLeftSideDistance, slopeLeft, newRightSideDistance, slopeRight, elementHeight, topOffset, leftOverhang, rightOverhang, thickness1, pointCs, vectorElev, BFactoryCivil3D.DeckType.InconstHeight, slopeChanged);
                        innerEntity = factoryCivil.CreateCrossSectionForDeck(newLeftSideDistance2, slopeLeft, newRightSideDistance2, slopeRight, elementHeight - thickness1 - thickness2, topOffset - thickness1, pointCs, vectorElev, BFactoryCivil3D.DeckType.InconstHeight, slopeChanged);
                        previousSlopeLeft = slopeLeft;
                        previousSlopeRight = slopeRight;
                    }
                    if (entity != null)
                    {
                        entities.Add(entity);
                    }
                    if (innerEntity != null)
                    {
                        innerEntities.Add(innerEntity);
                    }
                }
            }
            // Profiles are lofted in the order they were collected, which follows
            // Element.CrossSections.
            var deckSolid = factoryCivil.SolidFromCrossSection(entities);
            var voidSolid = factoryCivil.SolidFromCrossSection(innerEntities);
            // The profiles are only needed to build the solids, so they are released once both
            // lofts exist.
            foreach (var disposable in entities)
            {
                disposable.Dispose();
            }
            entities.Clear();
            foreach (var disposable2 in innerEntities)
            {
                disposable2.Dispose();
            }
            innerEntities.Clear();
            if (deckSolid != null)
            {
                // The subtraction works on a clone, so if BooleanOperation throws, deckSolid still
                // holds the unsubtracted solid and is added as it is.
                var solid3d = (deckSolid.Clone() as Solid3d);
                if (voidSolid != null)
                {
                    try
                    {
                        solid3d.BooleanOperation(BooleanOperationType.BoolSubtract, voidSolid);
                        // On success, deckSolid is replaced by a copy of the hollowed result
                        // before the working clone is disposed.
                        deckSolid = (solid3d.Clone() as Solid3d);
                    }
                    catch
                    {
                    }
                    solid3d.Dispose();
                    voidSolid.Dispose();
                }
                // The deck color comes from the shared default colors, converted to a Civil3D
                // color.
                deckSolid.Color = BDeckC.Deck.AsCivil();
                factoryCivil.CivilBridgeEntity.Add(deckSolid);
            }
            if (entity != null)
            {
                entity.Dispose();
            }
            if (innerEntity != null)
            {
                innerEntity.Dispose();
            }
            return true;
        }

        /// <summary>
        /// No Civil3D-specific update; the base class behavior is used unchanged.
        /// </summary>
        public override bool Update()
        {
            return base.Update();
        }
        #endregion
    }
}
