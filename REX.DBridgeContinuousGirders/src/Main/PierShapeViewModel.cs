/*
 * Edits the shape of one bridge pier: a cap, one or more columns and a foundation, each chosen
 * from a type list, plus dimension parameters kept in four positional groups. Init builds the type
 * lists and groups with centimetre or foot defaults. The typed accessors read the groups back by
 * fixed index, and switching accessors pick whichever variant is active: one-column or
 * multi-column, capped or capless. Parameter callbacks re-derive dependent values and shift
 * min/max bounds, and UpdateDescriptor writes the parameters into the PierDescriptor shared with
 * the pier node. UpdateFromDescriptor reads that descriptor back. The deck, bearing and girder set
 * parts found in the parent supply offsets, spacings and limits.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using CommonConverters;
using BrinoZa.Core;
using static CommonConverters.UnitSystemConverter;
using SC = REX.DBridgeContinuousGirders.Resources.Strings.Texts;

namespace REX.DBridgeContinuousGirders.Main
{
    public class PierShapeViewModel : PositionViewModel
    {
        /// <summary>
        /// The accessors below read the groups Init builds by fixed position, so each index must
        /// match the array order there: group 0 dimensions, 1 cap, 2 columns, 3 foundation. The
        /// as-cast yields null if the item in that slot is of another parameter type.
        /// </summary>
        public ParameterRangedViewModel BLC => _parameterGroups[0].Parameters[0] as ParameterRangedViewModel;
        public ParameterRangedViewModel BRC => _parameterGroups[0].Parameters[1] as ParameterRangedViewModel;
        public ParameterRangedViewModel HG => _parameterGroups[0].Parameters[2] as ParameterRangedViewModel;
        /// <summary>
        /// H has no callback of its own; UpdateHG derives it from HG and the pier's ground
        /// distance, and UpdateFromDescriptor derives it from the foundation level.
        /// </summary>
        internal ParameterRangedViewModel H => _parameterGroups[0].Parameters[3] as ParameterRangedViewModel;
        public ParameterRangedViewModel BLN => _parameterGroups[0].Parameters[4] as ParameterRangedViewModel;
        public ParameterRangedViewModel BRN => _parameterGroups[0].Parameters[5] as ParameterRangedViewModel;
        public ParameterRangedViewModel T1 => _parameterGroups[1].Parameters[0] as ParameterRangedViewModel;
        public ParameterRangedViewModel W1 => _parameterGroups[1].Parameters[1] as ParameterRangedViewModel;
        public ParameterRangedViewModel H1 => _parameterGroups[1].Parameters[2] as ParameterRangedViewModel;
        public ParameterRangedViewModel C1H => _parameterGroups[1].Parameters[3] as ParameterRangedViewModel;
        public ParameterRangedViewModel D1H => _parameterGroups[1].Parameters[4] as ParameterRangedViewModel;
        public ParameterRangedViewModel C1C => _parameterGroups[1].Parameters[5] as ParameterRangedViewModel;
        public ParameterRangedViewModel D1C => _parameterGroups[1].Parameters[6] as ParameterRangedViewModel;
        public ParameterRangedViewModel C2C => _parameterGroups[1].Parameters[7] as ParameterRangedViewModel;
        public ParameterRangedViewModel D2C => _parameterGroups[1].Parameters[8] as ParameterRangedViewModel;
        /// <summary>
        /// WD is written by UpdateW1, UpdateC1, UpdateC2 and SetDefaultValues from W1 and the
        /// chamfer widths, and it bounds column spacing and column width.
        /// </summary>
        internal ParameterRangedViewModel WD => _parameterGroups[1].Parameters[9] as ParameterRangedViewModel;
        /// <summary>
        /// N is the column count, with minimum 1 in Init; it decides whether the ...S or the ...N
        /// variants of width, radius and diameter are active.
        /// </summary>
        public ParameterIntViewModel N => _parameterGroups[2].Parameters[0] as ParameterIntViewModel;
        public ParameterRangedViewModel T2 => _parameterGroups[2].Parameters[1] as ParameterRangedViewModel;
        public ParameterRangedViewModel W2S => _parameterGroups[2].Parameters[2] as ParameterRangedViewModel;
        public ParameterRangedViewModel R2S => _parameterGroups[2].Parameters[3] as ParameterRangedViewModel;
        public ParameterRangedViewModel DS => _parameterGroups[2].Parameters[4] as ParameterRangedViewModel;
        public ParameterRangedViewModel W2N => _parameterGroups[2].Parameters[5] as ParameterRangedViewModel;
        public ParameterRangedViewModel R2N => _parameterGroups[2].Parameters[6] as ParameterRangedViewModel;
        public ParameterRangedViewModel DN => _parameterGroups[2].Parameters[7] as ParameterRangedViewModel;
        public ParameterRangedViewModel WN => _parameterGroups[2].Parameters[8] as ParameterRangedViewModel;
        internal ParameterRangedViewModel H2 => _parameterGroups[2].Parameters[9] as ParameterRangedViewModel;
        public ParameterRangedViewModel T3 => _parameterGroups[3].Parameters[0] as ParameterRangedViewModel;
        public ParameterRangedViewModel W3S => _parameterGroups[3].Parameters[1] as ParameterRangedViewModel;
        public ParameterRangedViewModel W3N => _parameterGroups[3].Parameters[2] as ParameterRangedViewModel;
        public ParameterRangedViewModel H3 => _parameterGroups[3].Parameters[3] as ParameterRangedViewModel;
        /// <summary>
        /// With one column W2S, R2S and DS are active, with more W2N, R2N and DN. The choice is
        /// made at each call, so when both N and a size change, N must be set first, as
        /// UpdateFromDescriptor does.
        /// </summary>
        public ParameterRangedViewModel W2 => N.Value <= 1 ? W2S : W2N;
        public ParameterRangedViewModel R2 => N.Value <= 1 ? R2S : R2N;
        /// <summary>
        /// W3S serves every foundation index except 1 (isolated), including the no-foundation case.
        /// </summary>
        public ParameterRangedViewModel W3 => FoundationType.SelectedIndex != 1 ? W3S : W3N;
        public ParameterRangedViewModel D => N.Value <= 1 ? DS : DN;
        /// <summary>
        /// Index 3 is the no-cap entry in Init's cap list; the offsets then come from BLN/BRN,
        /// which UpdateStandaloneColumns fills from the girder layout.
        /// </summary>
        public ParameterRangedViewModel BL => CapType.SelectedIndex == 3 ? BLN : BLC;
        public ParameterRangedViewModel BR => CapType.SelectedIndex == 3 ? BRN : BRC;
        /// <summary>
        /// Chamfer accessors resolve only for the hammerhead (1) and cantilever (2) caps and return
        /// null for rectangular or no cap, so callers check the cap type or an ExtendedCap before
        /// reading them.
        /// </summary>
        public ParameterRangedViewModel C1
        {
            get
            {
                switch (CapType.SelectedIndex)
                {
                    case 1: return C1H;
                    case 2: return C1C;
                    default: return null;
                }
            }
        }

        public ParameterRangedViewModel D1
        {
            get
            {
                switch (CapType.SelectedIndex)
                {
                    case 1: return D1H;
                    case 2: return D1C;
                    default: return null;
                }
            }
        }
        /// <summary>
        /// The three type lists are added in Init in this order, and OnTypeChange dispatches on the
        /// same positions within _types.
        /// </summary>
        public TypesViewModel CapType => _types[0];
        public TypesViewModel ColumnType => _types[1];
        public TypesViewModel FoundationType => _types[2];

        public PierShapeViewModel() : base() { }


        /// <summary>
        /// Both unit branches must keep the same item order, because the accessors above index by
        /// position. Any exception thrown here is swallowed.
        /// </summary>
        public override void Init(BridgePartsViewModel parent, string lengthUnit)
        {
            try
            {
                base.Init(parent, lengthUnit);
                _name = SC.CurvedBridge_Pier;
                // Cap entries are ordered rectangular, hammerhead, cantilever, no cap, and the
                // cantilever entry starts hidden. Every CapType.SelectedIndex test in this class
                // (0 to 3) and the cast to the CapType enum rely on this order.
                _types.Add(new TypesViewModel(this, SC.CurvedBridge_Pier_CapType, new TypeViewModel[]
                    {
                        new TypeViewModel(_capImages[0], SC.CurvedBridge_Pier_RectangularCap),
                        new TypeViewModel(_capImages[1], SC.CurvedBridge_Pier_HammerheadCap),
                        new TypeViewModel(_capImages[2], SC.CurvedBridge_Pier_CantileverCap) { Visible = false },
                        new TypeViewModel(_capImages[3], SC.CurvedBridge_Pier_NoCap)
                    }, true, true, 1)
                { Reference = new TypeReference() { Type = ReferenceType.None, Param = 0 } });
                // Column entries are ordered rectangular, rounded, circular, matching the
                // PillarSectionType cast in CreatePillarDescriptor and the switch in
                // UpdateColumnsTypes.
                _types.Add(new TypesViewModel(this, SC.CurvedBridge_Pier_ColumnWallType, new TypeViewModel[]
                    {
                        new TypeViewModel(_columnImages[0], SC.CurvedBridge_Pier_RectangularColumn),
                        new TypeViewModel(_columnImages[1], SC.CurvedBridge_Pier_RoundedColumn),
                        new TypeViewModel(_columnImages[2], SC.CurvedBridge_Pier_CircularColumn)
                    }, true, true, 1)
                { Reference = new TypeReference() { Type = ReferenceType.None, Param = 1 } });
                // Foundation entries are ordered single, isolated, none; UpdateFoundations casts
                // the index to FoundationType and compares it with Single, Isolated and None, so
                // the two orders must agree.
                _types.Add(new TypesViewModel(this, SC.CurvedBridge_Pier_FoundationType, new TypeViewModel[]
                    {
                        new TypeViewModel(_foundationImages[0], SC.CurvedBridge_Pier_SingleFoundation),
                        new TypeViewModel(_foundationImages[1], SC.CurvedBridge_Pier_IsolatedFoundations),
                        new TypeViewModel(_foundationImages[2], SC.CurvedBridge_Pier_NoFoundation)
                    }, true, true, 0)
                { Reference = new TypeReference() { Type = ReferenceType.None, Param = 2 } });
                // Metric units get centimetre defaults; any other unit falls through to the foot
                // defaults.
                if (MetricUnits.Contains(lengthUnit))
                {
                    // Dimension group: slots 0–1 are the offsets used with a cap, 2 is HG, 3 is H
                    // derived from HG, and 4–5 are the offsets used without a cap. The short names
                    // such as "bl" match the keys UpdateDescriptor(string) switches on, so both
                    // offset pairs share keys.
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_Dimensions, new ParameterViewModel[]
                        {
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_LeftAlignmentOffset, "bl", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateBL_BR),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_RightAlignmentOffset, "br", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateBL_BR),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_GroundLevelOffset, "hg", "cm", 120, 0, double.PositiveInfinity, true, true, UpdateHG),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_Height, "h", "cm", 500, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, false, null)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 3 } },
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_LeftAlignmentOffset, "bl", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, UpdateBL_BR),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_RightAlignmentOffset, "br", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, UpdateBL_BR)
                        }, true));
                    // Cap group: the hammerhead chamfer pair (slots 3–4) and the upper cantilever
                    // pair (5–6) share the keys "c1" and "d1", so UpdateDescriptor resolves them
                    // through C1 and D1 by cap type. The last slot, WD, has no callback and is
                    // derived.
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_Cap, new ParameterViewModel[]
                        {
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapThickness, "t1", "cm", 120, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapTopWidth, "w", "cm", 300, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, false, UpdateW1)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 1, Param = 1 } },
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapHeight, "h1", "cm", 90, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateH1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapChamferWidth, "c1", "cm", 40, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateC1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapChamferHeight, "d1", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateD1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapUpperChamferWidth, "c1", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateC1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapUpperChamferHeight, "d1", "cm", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateD1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapLowerChamferWidth, "c2", "cm", 20, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateC2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapLowerChamferHeight, "d2", "cm", 20, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateD2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapBottomWidth, "wd", "cm", 180, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, false, null)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 1, Param = 9 } }
                        }, true));
                    // Column group: slot 0 is the integer count, slots 2–4 the one-column width,
                    // radius and diameter, and 5–7 the multi-column ones, sharing the same keys.
                    // Slot 8 is the spacing WN, whose lower bound here is 0.
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_ColumnWall, new ParameterViewModel[]
                        {
                            new ParameterIntViewModel(this, SC.CurvedBridge_Pier_NumberOfColumns, "n", 1, 1, int.MaxValue, true, true, UpdateN),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnThickness, "t2", "cm", 100, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnWidth, "w2", "cm", 500, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnRadius, "r2", "cm", 50, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, UpdateR2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnDiameter, "d", "cm", 100, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateD),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnWidth, "w2", "cm", 100, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateW2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnRadius, "r2", "cm", 50, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, UpdateR2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnDiameter, "d", "cm", 100, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateD),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnDistance, "wn", "cm", 240, 0, double.PositiveInfinity, false, true, UpdateWN),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnWidth, "h2", "cm", 100, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, null)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 2, Param = 6 } }
                        }, true));
                    // Foundation group: slot 1 is the width of a single shared footing and slot 2
                    // the width of isolated footings; both use the key "w3".
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_Foundation, new ParameterViewModel[]
                        {
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationThickness, "t3", "cm", 120, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT3),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationWidth, "w3", "cm", 800, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW3),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationWidth, "w3", "cm", 120, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW3),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationHeight, "h3", "cm", 80, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, null)
                        }, true));
                }
                else
                {
                    // Imperial branch: same slots, keys and callbacks as the metric branch, with
                    // defaults in feet.
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_Dimensions, new ParameterViewModel[]
                        {
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_LeftAlignmentOffset, "bl", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateBL_BR),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_RightAlignmentOffset, "br", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateBL_BR),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_GroundLevelOffset, "hg", "ft", 4, 0, double.PositiveInfinity, true, true, UpdateHG),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_Height, "h", "ft", 15, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, false, null)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 3 } },
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_LeftAlignmentOffset, "bl", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, UpdateBL_BR),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_RightAlignmentOffset, "br", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, UpdateBL_BR)
                        }, true));
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_Cap, new ParameterViewModel[]
                        {
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapThickness, "t1", "ft", 4, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapTopWidth, "w", "ft", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, false, UpdateW1)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 1, Param = 1 } },
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapHeight, "h1", "ft", 2.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateH1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapChamferWidth, "c1", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateC1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapChamferHeight, "d1", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateD1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapUpperChamferWidth, "c1", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateC1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapUpperChamferHeight, "d1", "ft", 0.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateD1),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapLowerChamferWidth, "c2", "ft", 0.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateC2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapLowerChamferHeight, "d2", "ft", 1, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateD2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_CapBottomWidth, "wd", "ft", 6, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, false, null)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 1, Param = 9 } }
                        }, true));
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_ColumnWall, new ParameterViewModel[]
                        {
                            new ParameterIntViewModel(this, SC.CurvedBridge_Pier_NumberOfColumns, "n", 1, 1, int.MaxValue, true, true, UpdateN),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnThickness, "t2", "ft", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnWidth, "w2", "ft", 12, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnRadius, "r2", "ft", 1.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateR2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnDiameter, "d", "ft", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateD),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnWidth, "w2", "ft", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateW2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnRadius, "r2", "ft", 1.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateR2),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnDiameter, "d", "ft", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateD),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnDistance, "wn", "ft", 6, 0, double.PositiveInfinity, false, true, UpdateWN),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_ColumnWidth, "h2", "ft", 2.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, false, null)
                            { SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 2, Param = 6 } }
                        }, true));
                    _parameterGroups.Add(new ParameterGroupViewModel(SC.CurvedBridge_Pier_Foundation, new ParameterViewModel[]
                        {
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationThickness, "t3", "ft", 5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateT3),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationWidth, "w3", "ft", 21, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW3),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationWidth, "w3", "ft", 4, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW3),
                            new ParameterRangedViewModel(this, SC.CurvedBridge_Pier_FoundationHeight, "h3", "ft", 2, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, null)
                        }, true));
                }
                // A single preview image slot is created here; OnTypeChange later replaces it with
                // the picture for the three selected types.
                _imagesList.Add(new Main.ViewModel.Parts.Core.ImagesViewModel(parent, new BitmapImage[] { _pierImages[0] }));
                // Applies the stored length unit to every length parameter added above, after all
                // groups exist.
                SetUnits(CommonConverters.UnitType.Length, _lengthUnit);
                // _complete becomes true only when every step above has run without an exception;
                // the guarded update paths check it before touching the descriptor.
                _complete = true;
            }
            catch { }
        }
        /// <summary>
        /// Null when no descriptor is held or the held one is not a PierDescriptor.
        /// </summary>
        public PierDescriptor PierDesc => _descriptor as PierDescriptor;
        /// <summary>
        /// Builds one column at a lateral position. A circular column (index 2) uses diameter D for
        /// its thickness and half of D for each side width; other types use half of W2 on each side
        /// and T2. Example: D = 100 gives LeftWidth 50, RightWidth 50, Thickness 100. Both branches
        /// copy R2 into Radius.
        /// </summary>
        internal PillarDescriptor CreatePillarDescriptor(double position)
        {
            if (ColumnType.SelectedIndex == 2)
                return new PillarDescriptor
                {
                    SectionPosition = position,
                    SectionType = (PillarSectionType)ColumnType.SelectedIndex,
                    LeftWidth = D.ValueInner * 0.5,
                    RightWidth = D.ValueInner * 0.5,
                    Thickness = D.ValueInner,
                    Radius = R2.ValueInner
                };
            else
                return new PillarDescriptor
                {
                    SectionPosition = position,
                    SectionType = (PillarSectionType)ColumnType.SelectedIndex,
                    LeftWidth = W2.ValueInner * 0.5,
                    RightWidth = W2.ValueInner * 0.5,
                    Thickness = T2.ValueInner,
                    Radius = R2.ValueInner
                };
        }
        // Устанавливает параметры шапки опоры
        internal void UpdateCapWidth(PierDescriptor pierDesc)
        {
            // Splits the cap width W1 about the axis and shifts it by the difference of the capped
            // offsets, so the two sides still sum to W1. Example: W1 300, BLC 40, BRC 30 give db
            // 10, LeftWidth 160, RightWidth 140.
            double db = (BLC.ValueInner - BRC.ValueInner);
            pierDesc.LeftWidth = W1.ValueInner * 0.5 + db;
            pierDesc.RightWidth = W1.ValueInner * 0.5 - db;
        }
        internal void UpdateCap(PierDescriptor pierDesc)
        {
            // Writes every cap field from the current parameters. BL and BR resolve to the capped
            // or capless offsets by cap type.
            UpdateCapWidth(pierDesc);
            pierDesc.Thickness = T1.ValueInner;
            pierDesc.CapHeight = H1.ValueInner;
            pierDesc.LeftOffset = BL.ValueInner;
            pierDesc.RightOffset = BR.ValueInner;
            pierDesc.Cap = (CapType)CapType.SelectedIndex;
            // Only hammerhead and cantilever caps carry an ExtendedCap: hammerhead sets the upper
            // chamfer only, cantilever sets both chamfers. Rectangular and no cap clear it, and no
            // cap also turns off cap generation.
            switch (CapType.SelectedIndex)
            {
                case 0:
                    pierDesc.GenerateCap = true;
                    pierDesc.ExtendedCap = null;
                    break;
                case 1:
                    pierDesc.GenerateCap = true;
                    pierDesc.ExtendedCap = new ExtendedCapDescriptor
                    {
                        UpperChampferWidth = C1H.ValueInner,
                        UpperChampferHeight = D1H.ValueInner
                    };
                    break;
                case 2:
                    pierDesc.GenerateCap = true;
                    pierDesc.ExtendedCap = new ExtendedCapDescriptor
                    {
                        UpperChampferWidth = C1C.ValueInner,
                        UpperChampferHeight = D1C.ValueInner,
                        LowerChampferWidth = C2C.ValueInner,
                        LowerChampferHeight = D2C.ValueInner
                    };
                    break;
                case 3:
                    pierDesc.GenerateCap = false;
                    pierDesc.ExtendedCap = null;
                    break;
            }
        }
        // Обновляет параметры опоры, зависящие от числа стоек
        internal void UpdatePierColumnsCountAndSpacing(PierDescriptor pierDesc, bool force = false)
        {
            // Columns are placed symmetrically about startPosition = BR − BL. An odd count puts
            // one column at the centre and pairs at ±i·WN; an even count puts pairs at ±(i·WN +
            // WN/2).
            double startPosition = BR.ValueInner - BL.ValueInner;
            // The list is rebuilt only when the count changed or force is set. Otherwise the
            // existing columns keep their sections and footings, and only their positions move.
            if ((pierDesc.Pillars.Count != N.Value) || force)
            {
                pierDesc.Pillars.Clear();
                // Example with start 0 and WN 240: N = 3 gives positions 0, 240, −240, and N = 4
                // gives 120, −120, 360, −360, in that list order.
                if (N.Value % 2 != 0)
                {
                    pierDesc.Pillars.Add(CreatePillarDescriptor(startPosition));
                    for (int i = 1; i <= N.Value / 2; i++)
                    {
                        double position = i * WN.ValueInner;
                        // Each pair adds the plus side before the minus side; the repositioning
                        // branch below and UpdateFromDescriptor rely on this order.
                        pierDesc.Pillars.Add(CreatePillarDescriptor(startPosition + position));
                        pierDesc.Pillars.Add(CreatePillarDescriptor(startPosition - position));
                    }
                }
                else
                {
                    // Even counts leave the centre empty, with the innermost pair WN/2 to each
                    // side of it.
                    double halfWidth = WN.ValueInner * 0.5;
                    for (int i = 0; i < N.Value / 2; i++)
                    {
                        double position = i * WN.ValueInner + halfWidth;
                        pierDesc.Pillars.Add(CreatePillarDescriptor(startPosition + position));
                        pierDesc.Pillars.Add(CreatePillarDescriptor(startPosition - position));
                    }
                }
            }
            else
            {
                // Repositioning follows the same index layout as the build. For odd N, index 0 is
                // the centre, 2i−1 the plus side and 2i the minus side; for even N, 2i is the plus
                // side and 2i+1 the minus side.
                if (N.Value % 2 != 0)
                {
                    pierDesc.Pillars[0].SectionPosition = startPosition;
                    for (int i = 1; i <= N.Value / 2; i++)
                    {
                        double position = i * WN.ValueInner;
                        pierDesc.Pillars[2 * i - 1].SectionPosition = startPosition + position;
                        pierDesc.Pillars[2 * i].SectionPosition = startPosition - position;
                    }
                }
                else
                {
                    double halfWidth = WN.ValueInner * 0.5;
                    for (int i = 0; i < N.Value / 2; i++)
                    {
                        double position = i * WN.ValueInner + halfWidth;
                        pierDesc.Pillars[2 * i].SectionPosition = startPosition + position;
                        pierDesc.Pillars[2 * i + 1].SectionPosition = startPosition - position;
                    }
                }
            }
        }
        // Обновляет параметры сечения стоек
        internal void UpdateColumnsTypes()
        {
            // Rewrites the section of each existing column in PierDesc to the selected column
            // type, without changing the count or positions. The circular branch leaves each
            // column's Radius as it was.
            int ind = ColumnType.SelectedIndex;
            switch (ind)
            {
                case 0:
                    foreach (var pillar in PierDesc.Pillars)
                    {
                        pillar.SectionType = PillarSectionType.Rectangular;
                        pillar.LeftWidth = pillar.RightWidth = W2.ValueInner * 0.5;
                        pillar.Thickness = T2.ValueInner;
                    }
                    break;
                case 1:
                    foreach (var pillar in PierDesc.Pillars)
                    {
                        pillar.SectionType = PillarSectionType.Rounded;
                        pillar.LeftWidth = pillar.RightWidth = W2.ValueInner * 0.5;
                        pillar.Thickness = T2.ValueInner;
                        pillar.Radius = R2.ValueInner;
                    }
                    break;
                case 2:
                    foreach (var pillar in PierDesc.Pillars)
                    {
                        pillar.SectionType = PillarSectionType.Circular;
                        pillar.LeftWidth = pillar.RightWidth = D.ValueInner * 0.5;
                        pillar.Thickness = D.ValueInner;
                    }
                    break;
            }
        }
        // Обновляет параметры фундамента
        internal FoundationDescriptor CreateFoundation()
        {
            // Builds a new footing whose thickness T3 and width W3 are split evenly front/back and
            // left/right; W3 resolves to W3S or W3N by foundation type. Example: T3 120 and W3 800
            // give 60 front and back and 400 on each side.
            return new FoundationDescriptor
            {
                Height = H3.ValueInner,
                FrontThickness = T3.ValueInner * 0.5,
                BackThickness = T3.ValueInner * 0.5,
                RightWidth = W3.ValueInner * 0.5,
                LeftWidth = W3.ValueInner * 0.5
            };
        }
        internal void UpdateFoundations(PierDescriptor pierDesc, bool force = false)
        {
            // The foundation level is Pier.Pgl minus the pier height H. Example: Pgl 20.0 and H
            // 6.2 give 13.8.
            pierDesc.FoundationElevation = Pier.Pgl - H.ValueInner;
            int type = FoundationType.SelectedIndex;
            pierDesc.Type = (FoundationType)type;
            // Single keeps one shared footing and clears per-column ones; Isolated gives each
            // column its own footing and clears the shared one; None clears both. Without force an
            // existing footing is kept, so only columns that lack one get a new one.
            switch (type)
            {
                case (int)BrinoZa.Core.FoundationType.Single:
                    foreach (var col in pierDesc.Pillars)
                        col.Foundation = null;
                    if (pierDesc.Foundation == null || force)
                        pierDesc.Foundation = CreateFoundation();
                    break;
                case (int)BrinoZa.Core.FoundationType.Isolated:
                    foreach (var col in pierDesc.Pillars)
                        if (col.Foundation == null || force)
                            col.Foundation = CreateFoundation();
                    pierDesc.Foundation = null;
                    break;
                case (int)BrinoZa.Core.FoundationType.None:
                    foreach (var col in pierDesc.Pillars)
                        col.Foundation = null;
                    pierDesc.Foundation = null;
                    break;
            }
        }
        public override void GetActualDescriptor()
        {
            // Binds to the descriptor owned by the pier node, so later writes go straight into
            // that shared object.
            _descriptor = Pier.PierNode.Descriptor;
        }
        /// <summary>
        /// Binds to the node's descriptor and applies defaults without reshaping, so only the deck
        /// offsets and the type-dependent state are refreshed. It then forces a full rebuild so the
        /// column list matches N. Exceptions are swallowed.
        /// </summary>
        public override void CreateDescriptor(BridgeDescriptor bridgeDescriptor)
        {
            try
            {
                GetActualDescriptor();
                SetDefaultValues(Parent.Parent.Bridge.RoadPartInstance, false);
                UpdateDescriptor(true);
            }
            catch { }
        }
        /// <summary>
        /// Drops only this view model's reference; the pier node's descriptor is not cleared here.
        /// </summary>
        public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor) { _descriptor = null; }
        /// <summary>
        /// Order matters: the column list must be built before UpdateFoundations, which attaches
        /// isolated footings to each column in it.
        /// </summary>
        public override void UpdateDescriptor(bool force = false)
        {
            var pierDesc = PierDesc;
            UpdateCap(pierDesc);
            UpdatePierColumnsCountAndSpacing(pierDesc, force);
            UpdateFoundations(pierDesc, force);
        }
        /// <summary>
        /// Applies a change to one parameter, keyed by its short name, to the descriptor instead of
        /// rebuilding it. The "ct", "pt" and "ft" keys come from the three ChangeType methods.
        /// Nothing happens before Init completes, and exceptions are swallowed.
        /// </summary>
        public override void UpdateDescriptor(string parameterName, bool force = false)
        {
            try
            {
                if (_complete)
                {
                    var pierDesc = PierDesc;
                    switch (parameterName)
                    {
                        case "bl":
                        case "br":
                        case "w":
                            UpdateCapWidth(pierDesc);
                            break;
                        // Only the foundation level depends directly on H.
                        case "h":
                            pierDesc.FoundationElevation = Pier.Pgl - H.ValueInner;
                            break;
                        case "t1":
                            pierDesc.Thickness = T1.ValueInner;
                            break;
                        case "h1":
                            pierDesc.CapHeight = H1.ValueInner;
                            break;
                        // c1 and d1 are shared by the hammerhead and cantilever chamfers, so the
                        // active parameter is read through C1 and D1. The ExtendedCap check skips
                        // caps that have no chamfers.
                        case "c1":
                            if (pierDesc.ExtendedCap != null)
                                pierDesc.ExtendedCap.UpperChampferWidth = C1.ValueInner;
                            break;
                        // c2 and d2 exist only on the cantilever cap, so its parameters are read
                        // directly.
                        case "c2":
                            if (pierDesc.ExtendedCap != null)
                                pierDesc.ExtendedCap.LowerChampferWidth = C2C.ValueInner;
                            break;
                        case "d1":
                            if (pierDesc.ExtendedCap != null)
                                pierDesc.ExtendedCap.UpperChampferHeight = D1.ValueInner;
                            break;
                        case "d2":
                            if (pierDesc.ExtendedCap != null)
                                pierDesc.ExtendedCap.LowerChampferHeight = D2C.ValueInner;
                            break;
                        // A new count or spacing can add or remove columns, so footings are
                        // reconciled afterwards and added columns get an isolated footing when
                        // that type is selected.
                        case "n":
                        case "wn":
                            UpdatePierColumnsCountAndSpacing(pierDesc);
                            UpdateFoundations(pierDesc);
                            break;
                        // Width and thickness keys rewrite every column; W2 resolves to the
                        // variant for the current N.
                        case "w2":
                            foreach (var pillar in pierDesc.Pillars)
                                pillar.LeftWidth = pillar.RightWidth = W2.ValueInner * 0.5;
                            break;
                        case "t2":
                            foreach (var pillar in pierDesc.Pillars)
                                pillar.Thickness = T2.ValueInner;
                            break;
                        // A circular column's thickness equals the diameter and each side width is
                        // half of it.
                        case "d":
                            foreach (var pillar in pierDesc.Pillars)
                                pillar.LeftWidth = pillar.RightWidth = D.ValueInner * 0.5;
                            foreach (var pillar in pierDesc.Pillars)
                                pillar.Thickness = D.ValueInner;
                            break;
                        case "r2":
                            foreach (var pillar in pierDesc.Pillars)
                                pillar.Radius = R2.ValueInner;
                            break;
                        // Foundation edits only change footings that already exist: the shared one
                        // for index 0, each column's own footing for index 1. With no foundation
                        // nothing changes.
                        case "w3":
                            switch (FoundationType.SelectedIndex)
                            {
                                case 0:
                                    if (PierDesc.Foundation != null)
                                        pierDesc.Foundation.LeftWidth = pierDesc.Foundation.RightWidth = W3S.ValueInner * 0.5;
                                    break;
                                case 1:
                                    foreach (var pillar in pierDesc.Pillars)
                                        pillar.Foundation.LeftWidth = pillar.Foundation.RightWidth = W3N.ValueInner * 0.5;
                                    break;
                            }
                            break;
                        case "t3":
                            switch (FoundationType.SelectedIndex)
                            {
                                case 0:
                                    if (PierDesc.Foundation != null)
                                        pierDesc.Foundation.BackThickness = pierDesc.Foundation.FrontThickness = T3.ValueInner * 0.5;
                                    break;
                                case 1:
                                    foreach (var pillar in pierDesc.Pillars)
                                        pillar.Foundation.BackThickness = pillar.Foundation.FrontThickness = T3.ValueInner * 0.5;
                                    break;
                            }
                            break;
                        case "h3":
                            switch (FoundationType.SelectedIndex)
                            {
                                case 0:
                                    if (pierDesc.Foundation != null)
                                        pierDesc.Foundation.Height = H3.ValueInner;
                                    break;
                                case 1:
                                    foreach (var pillar in pierDesc.Pillars)
                                        pillar.Foundation.Height = H3.ValueInner;
                                    break;
                            }
                            break;
                        // The type keys re-run the full cap, column-section or foundation update,
                        // since a type change affects several descriptor fields at once.
                        case "ct":
                            UpdateCap(pierDesc);
                            break;
                        case "pt":
                            UpdateColumnsTypes();
                            break;
                        case "ft":
                            UpdateFoundations(pierDesc);
                            break;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads the parameters from the held PierDescriptor, working on a new PierDescriptor built
        /// from it. The type selections and N are set first because W2, R2, D, BL, BR and W3
        /// resolve their variants from them, so the later writes land in the right slots.
        /// </summary>
        protected override void UpdateFromDescriptor()
        {
            PierDescriptor pierDesc = PierDesc;
            if (pierDesc != null)
            {
                pierDesc = new PierDescriptor(pierDesc);
                CapType.SelectedType = CapType.Types[(int)pierDesc.Cap];
                FoundationType.SelectedType = FoundationType.Types[(int)pierDesc.Type];
                // An empty column list still yields N = 1.
                N.Value = Math.Max(pierDesc.Pillars.Count, 1);
                // Column sizes are read from the first column only; its section type is applied to
                // the whole pier.
                PillarDescriptor col = pierDesc.Pillars.FirstOrDefault();
                if (col != null)
                {
                    ColumnType.SelectedType = ColumnType.Types[(int)col.SectionType];
                    if (ColumnType.SelectedIndex == 2)
                    {
                        D.ValueInner = col.Thickness;
                    }
                    else
                    {
                        W2.ValueInner = col.LeftWidth * 2;
                        T2.ValueInner = col.Thickness;
                    }
                    R2.ValueInner = col.Radius;
                    // The spacing is recovered from the first two entries, which the build order
                    // places exactly WN apart for either parity: odd N stores 0 then +WN, even N
                    // stores +WN/2 then −WN/2. Example: 120 and −120 give 240.
                    if (N.Value > 1)
                        WN.ValueInner = Math.Abs(pierDesc.Pillars[1].SectionPosition - pierDesc.Pillars[0].SectionPosition);
                }
                // Inverse of UpdateCapWidth: the two side widths sum back to W1.
                W1.ValueInner = pierDesc.LeftWidth + pierDesc.RightWidth;
                T1.ValueInner = pierDesc.Thickness;
                H1.ValueInner = pierDesc.CapHeight;
                BL.ValueInner = pierDesc.LeftOffset;
                BR.ValueInner = pierDesc.RightOffset;
                // Inverse of UpdateFoundations and UpdateHG: H is Pgl minus the foundation level,
                // and HG is H minus Pier.PglToGroundDistanceInner.
                H.ValueInner = Pier.Pgl - pierDesc.FoundationElevation;
                HG.ValueInner = H.ValueInner - Pier.PglToGroundDistanceInner;
                // Chamfers are read only for the two cap types that have them, and ExtendedCap is
                // dereferenced for indices 1 and 2.
                switch (CapType.SelectedIndex)
                {
                    case 1:
                        C1H.ValueInner = pierDesc.ExtendedCap.UpperChampferWidth;
                        D1H.ValueInner = pierDesc.ExtendedCap.UpperChampferHeight;
                        break;
                    case 2:
                        C1C.ValueInner = pierDesc.ExtendedCap.UpperChampferWidth;
                        D1C.ValueInner = pierDesc.ExtendedCap.UpperChampferHeight;
                        C2C.ValueInner = pierDesc.ExtendedCap.LowerChampferWidth;
                        D2C.ValueInner = pierDesc.ExtendedCap.LowerChampferHeight;
                        break;
                }
                H.ValueInner = Pier.Pgl - pierDesc.FoundationElevation;
                // With isolated footings the first column's footing stands for all of them. Widths
                // and thickness are doubled back from the half values that CreateFoundation
                // stores.
                FoundationDescriptor foundation = pierDesc.Type == BrinoZa.Core.FoundationType.Isolated ? pierDesc.Pillars.First().Foundation : pierDesc.Foundation;
                if (foundation != null)
                {
                    T3.ValueInner = foundation.FrontThickness * 2;
                    W3.ValueInner = foundation.LeftWidth * 2;
                    H3.ValueInner = foundation.Height;
                }
            }
        }
        /// <summary>
        /// A null argument refreshes all three type-dependent states; otherwise only the list that
        /// changed is refreshed, found by its position in _types. Returns true whether or not
        /// anything ran.
        /// </summary>
        public override bool OnTypeChange(TypesViewModel types)
        {
            try
            {
                if (_complete)
                {
                    if (types == null)
                    {
                        ChangeTypeCap();
                        ChangeTypeColumn();
                        ChangeTypeFoundation();
                    }
                    else switch (_types.IndexOf(types))
                        {
                            case 0: ChangeTypeCap(); break;
                            case 1: ChangeTypeColumn(); break;
                            case 2: ChangeTypeFoundation(); break;
                        }
                    // The preview index is (cap · column count + column) · foundation count +
                    // foundation, matching the cap-major order of _pierImages. Example: hammerhead
                    // cap, circular column and single foundation give (1·3 + 2)·3 + 0 = 15.
                    _imagesList[0].Images[0] = _pierImages[(CapType.SelectedIndex * ColumnType.Types.Count + ColumnType.SelectedIndex) * FoundationType.Types.Count + FoundationType.SelectedIndex];
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// Without a cap the columns stand under the girders: one column per girder, spaced at the
        /// girder spacing. Each capless offset is the deck edge distance minus the girder edge
        /// distance plus half of bearingWP. Example: deckLeft 150, girderLeft 100, bearingWP 40
        /// give BLN 70.
        /// </summary>
        public void UpdateStandaloneColumns(double deckLeft, double deckRight, double girderLeft, double girderRight, int girderN, double girderSpan, double bearingWP)
        {
            N.Value = girderN;
            WN.ValueInner = girderSpan;
            BLN.ValueInner = deckLeft - girderLeft + bearingWP * 0.5;
            BRN.ValueInner = deckRight - girderRight + bearingWP * 0.5;
        }
        /// <summary>
        /// Uses the same offset formula as UpdateStandaloneColumns, but sets the lower bound of the
        /// capped offsets BLC and BRC instead of their value.
        /// </summary>
        public void UpdateCap(double deckLeft, double deckRight, double girderLeft, double girderRight, double bearingWP)
        {
            BLC.MinValueInner = deckLeft - girderLeft + bearingWP * 0.5;
            BRC.MinValueInner = deckRight - girderRight + bearingWP * 0.5;
        }
        public void UpdateCapAndColumns(double deckLeft, double deckRight, double girderLeft, double girderRight, int girderN, double girderSpan, double bearingWP)
        {
            // The chained assignment stores one flag, "a cap is present", into the cap group's
            // visibility, the enabled state of N and WN, and the visibility of the capped offsets.
            // Without a cap, N and WN come from the girder layout instead.
            if (_parameterGroups[1].Visible = N.Enabled = WN.Enabled = BLC.Visible = BRC.Visible = CapType.SelectedIndex != 3)
            {
                // Only the chamfers of the current cap shape are shown, and the W1 and H1 bounds
                // are re-derived for it. WD is shown for every cap except the rectangular one,
                // where it equals W1.
                C1H.Visible = D1H.Visible = CapType.SelectedIndex == 1;
                C1C.Visible = D1C.Visible = C2C.Visible = D2C.Visible = CapType.SelectedIndex == 2;
                UpdateW1();
                UpdateH1();
                WD.Visible = CapType.SelectedIndex != 0;
                UpdateCap(deckLeft, deckRight, girderLeft, girderRight, bearingWP);
            }
            else
            {
                // With no cap the columns copy the girder layout, and isolated foundations (type
                // index 1) are selected.
                UpdateStandaloneColumns(deckLeft, deckRight, girderLeft, girderRight, girderN, girderSpan, bearingWP);
                FoundationType.SelectedType = FoundationType.Types[1];
            }
        }
        /// <summary>
        /// Pushes the new cap to the descriptor, then looks up the deck, the first bearing and the
        /// girder sets in the parent by menu name. It applies the layout of any active girder set
        /// that starts or ends at this pier's station; when both exist, the end set is applied
        /// last. If a lookup finds nothing, the layout step is skipped.
        /// </summary>
        public void ChangeTypeCap()
        {
            UpdateDescriptor("ct");
            DeckShapeViewModel deck = null;
            var deckP = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == SC.Menu_Decks);
            if (deckP != null)
                deck = deckP.Parts.OfType<DeckShapeViewModel>().FirstOrDefault();
            if (deck != null)
            {
                BearingShapeViewModel bearing = null;
                var bearingP = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == SC.Menu_Bearings);
                if (bearingP != null)
                    bearing = bearingP.Parts.OfType<BearingShapeViewModel>().FirstOrDefault();
                if (bearing != null)
                {
                    var getSetP = Parent.Parent.Parts.FirstOrDefault(item => item.MenuName == SC.Menu_GirderSets);
                    var girderSets = getSetP == null ? null : getSetP.Parts.OfType<GirderSetsViewModel>();
                    if (girderSets != null)
                    {
                        var getSet = girderSets.FirstOrDefault(item => item.ActiveStart && item.StartStationInner == StationInner);
                        if (getSet != null)
                            UpdateCapAndColumns(deck.BL.ValueInner, deck.BR.ValueInner, getSet.LDS.ValueInner, getSet.RDS.ValueInner, getSet.N.Value, getSet.SDS.ValueInner, bearing.WP.ValueInner);
                        getSet = girderSets.FirstOrDefault(item => item.ActiveEnd && item.EndStationInner == StationInner);
                        if (getSet != null)
                            UpdateCapAndColumns(deck.BL.ValueInner, deck.BR.ValueInner, getSet.LDE.ValueInner, getSet.RDE.ValueInner, getSet.N.Value, getSet.SDE.ValueInner, bearing.WP.ValueInner);
                    }
                }
            }
            // Multi-column width and diameter are cut to 80% of the spacing when they would reach
            // or exceed it. Example: WN 240 and W2N 250 give 192.
            if (W2N.ValueInner >= WN.ValueInner)
                W2N.ValueInner = WN.ValueInner * 0.8;
            if (DN.ValueInner >= WN.ValueInner)
                DN.ValueInner = WN.ValueInner * 0.8;
        }
        /// <summary>
        /// Circular columns show only the diameter variant that matches N and hide width, radius
        /// and thickness. Other types show thickness and the width variant that matches N. In both
        /// cases the foundation thickness minimum follows the column thickness (D or T2), and the
        /// W3 bounds are re-derived.
        /// </summary>
        public void ChangeTypeColumn()
        {
            UpdateDescriptor("pt");
            if (ColumnType.SelectedIndex == 2)
            {
                DN.Visible = !(DS.Visible = N.Value <= 1);
                W2S.Visible = W2N.Visible = R2N.Visible = R2S.Visible = T2.Visible = false;
                T3.MinValueInner = D.ValueInner;
                SetLimitsW3(D);
            }
            else
            {
                T2.Visible = true;
                W2N.Visible = !(W2S.Visible = N.Value <= 1);
                DN.Visible = DS.Visible = false;
                if (ColumnType.SelectedIndex == 1)
                {
                    // A rounded column's radius is reset to half its smaller side, which is the
                    // largest rounding the section allows.
                    SetR2(Math.Min(T2.ValueInner, W2.ValueInner) * 0.5);
                }
                else
                {
                    R2N.Visible = R2S.Visible = false;
                }
                T3.MinValueInner = T2.ValueInner;
                SetLimitsW3(W2);
            }
        }
        /// <summary>
        /// Hides the foundation group for the no-foundation type. Otherwise it sets the W3 bounds
        /// from the active column size and shows either the isolated or the single footing width.
        /// </summary>
        public void ChangeTypeFoundation()
        {
            UpdateDescriptor("ft");
            bool hasFoundation = FoundationType.SelectedIndex != 2;
            _parameterGroups[3].Visible = hasFoundation;
            if (hasFoundation)
            {
                var par = (ColumnType.SelectedIndex == 2) ? D : W2;
                SetLimitsW3(par);
                W3S.Visible = !(W3N.Visible = FoundationType.SelectedIndex == 1);
            }
        }
        /// <summary>
        /// The cap width is the pier's LengthTotal plus both capped offsets. Example: 1000 + 30 +
        /// 30 = 1060.
        /// </summary>
        internal void UpdateBL_BR()
        {
            W1.ValueInner = Pier.LengthTotal + BLC.ValueInner + BRC.ValueInner;
        }
        /// <summary>
        /// H follows HG: Pier.PglToGroundDistanceInner plus HG, with HG's display unit copied to H
        /// first. Example: 500 + 120 = 620.
        /// </summary>
        internal void UpdateHG()
        {
            H.Unit = HG.Unit;
            H.ValueInner = Pier.PglToGroundDistanceInner + HG.ValueInner;
        }
        /// <summary>
        /// Column thickness may exceed none of column width, cap thickness or foundation thickness;
        /// the diameter may exceed neither cap thickness nor WD.
        /// </summary>
        internal void UpdateT1()
        {
            T2.MaxValueInner = Math.Min(W2.ValueInner, Math.Min(T1.ValueInner, T3.ValueInner));
            D.MaxValueInner = Math.Min(T1.ValueInner, WD.ValueInner);
        }
        /// <summary>
        /// Re-derives WD as W1 minus the chamfers on both sides and bounds the chamfer widths so WD
        /// stays positive, with DoublePrecision keeping each bound just below the limit. Hammerhead
        /// example: W1 300 and C1H 40 give WD 220, and C1H is capped just under 150.
        /// </summary>
        internal void UpdateW1()
        {
            switch (CapType.SelectedIndex)
            {
                case 0: WD.ValueInner = W1.ValueInner; break;
                case 1:
                    WD.ValueInner = W1.ValueInner - 2 * C1H.ValueInner;
                    C1H.MaxValueInner = W1.ValueInner * 0.5 * (1 - ParameterRangedViewModel.DoublePrecision);
                    break;
                // Cantilever example: W1 300, C1C 21 and C2C 9 give WD 300 − 2·30 = 240.
                case 2:
                    WD.ValueInner = W1.ValueInner - 2 * (C1C.ValueInner + C2C.ValueInner);
                    C1C.MaxValueInner = W1.ValueInner * 0.5 - C2C.ValueInner * (1 - ParameterRangedViewModel.DoublePrecision);
                    C2C.MaxValueInner = W1.ValueInner * 0.5 - C1C.ValueInner * (1 - ParameterRangedViewModel.DoublePrecision);
                    break;
            }
        }
        /// <summary>
        /// Chamfer heights must fit in the cap height H1; for the cantilever, the upper and lower
        /// heights bound each other so their sum stays within H1.
        /// </summary>
        internal void UpdateH1()
        {
            switch (CapType.SelectedIndex)
            {
                case 1:
                    D1H.MaxValueInner = H1.ValueInner;
                    break;
                case 2:
                    D1C.MaxValueInner = H1.ValueInner - D2C.ValueInner;
                    D2C.MaxValueInner = H1.ValueInner - D1C.ValueInner;
                    break;
            }
        }
        /// <summary>
        /// Recomputes WD after a chamfer width changes. For the cantilever it also bounds the lower
        /// chamfer by what half of W1 leaves after the upper one. Example: W1 300 and C1C 21 give a
        /// C2C maximum just under 129.
        /// </summary>
        internal void UpdateC1()
        {
            switch (CapType.SelectedIndex)
            {
                case 1:
                    WD.ValueInner = W1.ValueInner - 2 * C1H.ValueInner;
                    break;
                case 2:
                    WD.ValueInner = W1.ValueInner - 2 * (C1C.ValueInner + C2C.ValueInner);
                    C2C.MaxValueInner = (0.5 * W1.ValueInner - C1C.ValueInner) * (1 - ParameterRangedViewModel.DoublePrecision);
                    break;
            }
        }
        /// <summary>
        /// Cantilever only: recomputes WD and bounds the upper chamfer from the resulting WD and
        /// the lower chamfer.
        /// </summary>
        internal void UpdateC2()
        {
            if (CapType.SelectedIndex == 2)
            {
                WD.ValueInner = W1.ValueInner - 2 * (C2C.ValueInner + C1C.ValueInner);
                C1C.MaxValueInner = (0.5 * WD.ValueInner - C2C.ValueInner) * (1 - ParameterRangedViewModel.DoublePrecision);
            }
        }
        /// <summary>
        /// Cantilever only: with the upper height set, the lower height may use only the rest of
        /// H1.
        /// </summary>
        internal void UpdateD1()
        {
            if (CapType.SelectedIndex == 2)
                D2C.MaxValueInner = H1.ValueInner - D1C.ValueInner;
        }
        /// <summary>
        /// Cantilever only: with the lower height set, the upper height may use only the rest of
        /// H1.
        /// </summary>
        internal void UpdateD2()
        {
            if (CapType.SelectedIndex == 2)
                D1C.MaxValueInner = H1.ValueInner - D2C.ValueInner;
        }
        /// <summary>
        /// Without a cap the spacing comes from the girders, so its minimum is pinned to the
        /// current value. Otherwise the spacing must exceed the column size par, and for isolated
        /// footings also the footing width W3, by the DoublePrecision margin. Example: isolated,
        /// W2N 100 and W3N 120 give a minimum just above 120.
        /// </summary>
        internal void UpdateMinWN(ParameterRangedViewModel par)
        {
            if (CapType.SelectedIndex == 3)
            {
                WN.MinValueInner = WN.ValueInner;
            }
            else if (FoundationType.SelectedIndex != 1)
            {
                WN.MinValueInner = par.ValueInner * (1 + ParameterRangedViewModel.DoublePrecision);
            }
            else
            {
                WN.MinValueInner = Math.Max(par.ValueInner, W3.ValueInner) * (1 + ParameterRangedViewModel.DoublePrecision);
            }
        }
        /// <summary>
        /// With a cap, N − 1 gaps plus one column width must fit in WD. Example: WD 1000, par 100
        /// and N 4 give a maximum just under 300. Without a cap the maximum is pinned to the
        /// current spacing.
        /// </summary>
        internal void UpdateMaxWN(ParameterRangedViewModel par)
        {
            if (CapType.SelectedIndex == 3)
                WN.MaxValueInner = WN.ValueInner;
            else
                WN.MaxValueInner = (WD.ValueInner - par.ValueInner) / (N.Value - 1) * (1 - ParameterRangedViewModel.DoublePrecision);
        }
        /// <summary>
        /// A column may be no wider than the spacing and no wider than an even share of WD.
        /// Example: WN 240, WD 1000 and N 4 give min(240, just under 250) = 240.
        /// </summary>
        internal double MaxColumnWidth()
        {
            return Math.Min(WN.ValueInner, WD.ValueInner / N.Value * (1 - ParameterRangedViewModel.DoublePrecision));
        }
        /// <summary>
        /// Re-derives both spacing bounds for the given column size. UpdateW2 and UpdateD pass
        /// updPar = false so that the parameter being edited is not re-capped from inside its own
        /// callback.
        /// </summary>
        internal void UpdateWN(ParameterRangedViewModel par, bool updPar = true)
        {
            UpdateMinWN(par);
            UpdateMaxWN(par);
            if (updPar)
                par.MaxValueInner = MaxColumnWidth();
        }
        /// <summary>
        /// The spacing is shown only for more than one column, and its bounds then come from the
        /// multi-column size. With one column, the single width may span WD and the single diameter
        /// is bounded by WD and the cap thickness.
        /// </summary>
        internal void UpdateN_WD()
        {
            if (WN.Visible = N.Value > 1)
                if (ColumnType.SelectedIndex == 2)
                    UpdateWN(DN);
                else
                    UpdateWN(W2N);
            else
            {
                W2S.MaxValueInner = WD.ValueInner;
                DS.MaxValueInner = Math.Min(WD.ValueInner, T1.ValueInner);
            }
        }
        /// <summary>
        /// Isolated foundations are offered only when there is more than one column; dropping to
        /// one column while isolated is selected switches back to the single footing. After the
        /// visibility switch, the W3 bounds and spacing bounds are recomputed; W2 and D already
        /// resolve to the variant for the new N.
        /// </summary>
        internal void UpdateN()
        {
            if (FoundationType.Types[1].Visible = N.Value > 1)
            {
                DN.Visible = ColumnType.SelectedIndex == 2;
                W2N.Visible = (ColumnType.SelectedIndex != 2);
                R2S.Visible = DS.Visible = W2S.Visible = false;
            }
            else
            {
                DS.Visible = ColumnType.SelectedIndex == 2;
                W2S.Visible = (ColumnType.SelectedIndex != 2);
                R2N.Visible = DN.Visible = W2N.Visible = false;
                if (FoundationType.SelectedIndex == 1)
                    FoundationType.SelectedType = FoundationType.Types[0];
            }
            SetLimitsW3((ColumnType.SelectedIndex == 2) ? D : W2);
            UpdateN_WD();
        }
        /// <summary>
        /// Spacing callback: re-derives the spacing bounds while they are visible, and the W3
        /// bounds, which depend on WN.
        /// </summary>
        internal void UpdateWN()
        {
            var par = (ColumnType.SelectedIndex == 2) ? D : W2;
            if (WN.Visible)
                UpdateWN(par);
            SetLimitsW3(par);
        }
        /// <summary>
        /// Sets the radius bound and moves the radius onto it, so each section change resets the
        /// radius to its maximum. Example: T2 100 and W2 500 give 50.
        /// </summary>
        private void SetR2(double value)
        {
            R2.MaxValueInner = value;
            R2.ValueInner = R2.MaxValueInner;
        }
        /// <summary>
        /// After a thickness change the radius is reset, and neither the foundation thickness nor
        /// the column width may be smaller than the thickness.
        /// </summary>
        internal void UpdateT2()
        {
            SetR2(Math.Min(T2.ValueInner, W2.ValueInner) * 0.5);
            T3.MinValueInner = T2.ValueInner;
            W2.MinValueInner = T2.ValueInner;
        }
        /// <summary>
        /// Width callback: refreshes the spacing bounds without capping the width itself, keeps WD
        /// at least the width, resets the radius, and re-derives the W3 bounds and the thickness
        /// bound.
        /// </summary>
        internal void UpdateW2()
        {
            if (WN.Visible)
                UpdateWN(W2, false);
            WD.MinValueInner = W2.ValueInner;
            SetR2(Math.Min(W2.ValueInner, T2.ValueInner) * 0.5);
            SetLimitsW3(W2);
            T2.MaxValueInner = Math.Min(W2.ValueInner, Math.Min(T1.ValueInner, T3.ValueInner));
        }
        /// <summary>
        /// A visible radius becomes the lower bound of thickness and width, so the rounding fits
        /// the section; when the radius is hidden, the bound falls back to DoubleNonZero.
        /// </summary>
        internal void UpdateR2()
        {
            if (R2.Visible)
                T2.MinValueInner = W2.MinValueInner = R2.ValueInner;
            else
                T2.MinValueInner = W2.MinValueInner = PropertyValidation.DoubleNonZero;
        }
        /// <summary>
        /// Diameter callback: refreshes the spacing bounds without capping D itself; the foundation
        /// thickness and WD may then not be below D, and the W3 bounds follow.
        /// </summary>
        internal void UpdateD()
        {
            if (WN.Visible)
                UpdateWN(D, false);
            T3.MinValueInner = WD.MinValueInner = D.ValueInner;
            SetLimitsW3(D);
        }
        /// <summary>
        /// Same thickness bound as UpdateT1, since T3 is one of its terms.
        /// </summary>
        internal void UpdateT3()
        {
            T2.MaxValueInner = Math.Min(W2.ValueInner, Math.Min(T1.ValueInner, T3.ValueInner));
        }
        /// <summary>
        /// The footing width enters the spacing minimum only for isolated footings, which
        /// UpdateMinWN checks itself; the call is skipped while the spacing is hidden.
        /// </summary>
        internal void UpdateW3()
        {
            if (WN.Visible)
                switch (ColumnType.SelectedIndex)
                {
                    case 0:
                    case 1:
                        UpdateMinWN(W2);
                        break;
                    case 2:
                        UpdateMinWN(D);
                        break;
                }
        }
        /// <summary>
        /// A single footing must span all columns: the column size plus N − 1 spacings. Example:
        /// par 100, N 3 and WN 240 give a minimum of 580. An isolated footing must be at least the
        /// column size and stay under the spacing so neighbouring footings do not overlap. With no
        /// foundation nothing changes.
        /// </summary>
        public void SetLimitsW3(ParameterRangedViewModel par)
        {
            switch (FoundationType.SelectedIndex)
            {
                case 0:
                    W3S.MinValueInner = par.ValueInner + (N.Value - 1) * WN.ValueInner;
                    W3S.MaxValueInner = double.PositiveInfinity;
                    break;
                case 1:
                    W3N.MinValueInner = par.ValueInner;
                    W3N.MaxValueInner = WN.ValueInner * (1 - ParameterRangedViewModel.DoublePrecision);
                    break;
            }
        }
        /// <summary>
        /// H depends on Pier.PglToGroundDistanceInner, so after the base refresh it is re-derived
        /// from HG once Init has completed.
        /// </summary>
        public override void UpdateParentDependentParameters()
        {
            base.UpdateParentDependentParameters();
            if (_complete)
                UpdateHG();
        }
        /// <summary>
        /// isStartPier picks the girder set's start-side values (LDS, RDS, SDS) or end-side values
        /// (LDE, RDE, SDE). Without a cap the columns copy the girder layout; with a cap the offset
        /// minimums are updated and W1 is re-derived from the offsets.
        /// </summary>
        public void UpdateFromOtherParts(GirderSetsViewModel girderSet, DeckShapeViewModel deck, BearingShapeViewModel bearing, bool isStartPier)
        {
            if (CapType.SelectedIndex == 3)
            {
                if (isStartPier)
                    UpdateStandaloneColumns(deck.BL.ValueInner, deck.BR.ValueInner, girderSet.LDS.ValueInner, girderSet.RDS.ValueInner, girderSet.N.Value, girderSet.SDS.ValueInner, bearing.WP.ValueInner);
                else
                    UpdateStandaloneColumns(deck.BL.ValueInner, deck.BR.ValueInner, girderSet.LDE.ValueInner, girderSet.RDE.ValueInner, girderSet.N.Value, girderSet.SDE.ValueInner, bearing.WP.ValueInner);
            }
            else
            {
                if (isStartPier)
                    UpdateCap(deck.BL.ValueInner, deck.BR.ValueInner, girderSet.LDS.ValueInner, girderSet.RDS.ValueInner, bearing.WP.ValueInner);
                else
                    UpdateCap(deck.BL.ValueInner, deck.BR.ValueInner, girderSet.LDE.ValueInner, girderSet.RDE.ValueInner, bearing.WP.ValueInner);
                UpdateBL_BR();
            }
        }
        /// <summary>
        /// Once complete, finds the deck, the bearing at this pier's station and the girder sets
        /// that start or end here. The cap must be at least as thick as the bearing's TB plus TF;
        /// each matching girder set is then applied, the end set after the start set.
        /// </summary>
        public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
        {
            base.UpdateLayoutDependentParameters(part);
            if (_complete)
            {
                var deckP = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == SC.Menu_Decks);
                if (deckP != null)
                {
                    var deck = deckP.Parts.OfType<DeckShapeViewModel>().FirstOrDefault();
                    if (deck != null)
                    {
                        var bearingP = Parent.Parent.Parts.First(item => item.MenuName == SC.Menu_Bearings);
                        var bearing = bearingP.Parts.OfType<BearingShapeViewModel>().FirstOrDefault(item => item.StationInner == StationInner);
                        if (bearing != null)
                        {
                            T1.MinValueInner = bearing.TB.ValueInner + bearing.TF.ValueInner;
                            var girderSets = Parent.Parent.Parts.First(item => item.MenuName == SC.Menu_GirderSets).Parts.OfType<GirderSetsViewModel>();
                            var girderSet = girderSets.FirstOrDefault(item => item.ActiveStart && item.StartStationInner == StationInner);
                            if (girderSet != null)
                                UpdateFromOtherParts(girderSet, deck, bearing, true);
                            girderSet = girderSets.FirstOrDefault(item => item.ActiveEnd && item.EndStationInner == StationInner);
                            if (girderSet != null)
                                UpdateFromOtherParts(girderSet, deck, bearing, false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// With reshape and a road part that has sections, re-proportions every dimension from
        /// Pier.LengthTotal and the ground distance. Whatever reshape is, the capped offsets then
        /// copy the deck's BL and BR, H is re-derived, and all type-dependent visibility and bounds
        /// are refreshed before the base defaults run.
        /// </summary>
        public override void SetDefaultValues(RoadPart roadPart, bool reshape)
        {
            if (reshape && roadPart != null && roadPart.RoadSections != null && roadPart.RoadSections.Count > 0)
            {
                // Lower bound for HG: the larger of a multiple of DoublePrecision and twice 10 to
                // the power (1 − displayed decimals). Example: 2 decimals give 2·10^(−1) = 0.2.
                double minWD = Math.Max(
                    ParameterRangedViewModel.DoublePrecision * 1e6,
                    2 * Math.Pow(10, 1 - FormatTypedConverter.GetDigitsAfterDot(new Tuple<int, string>((int)UnitType.Length, _lengthUnit)))
                );
                double hgScale = Pier.PglToGroundDistanceInner;
                // HG is limited to 20% of the ground distance but kept at least minWD; H is
                // limited to that distance plus HG.
                HG.ValueInner = Math.Min(HG.ValueInner, Math.Max(hgScale * 0.2, minWD));
                H.ValueInner = Math.Min(H.ValueInner, hgScale + HG.ValueInner);
                // The cap widths start at the pier's total length, and the proportions below
                // follow from them. Example: LengthTotal 1000 gives C1H 100, C1C 70, C2C 30 and
                // offsets of about 66.7.
                WD.ValueInner = W1.ValueInner = Pier.LengthTotal;
                C1H.ValueInner = W1.ValueInner * 0.1;
                C1C.ValueInner = W1.ValueInner * 0.07;
                C2C.ValueInner = W1.ValueInner * 0.03;
                BRN.ValueInner = BLN.ValueInner = BRC.ValueInner = BLC.ValueInner = W1.ValueInner / 15;
                T1.ValueInner = Math.Min(T1.ValueInner, WD.ValueInner * 0.6);
                H1.ValueInner = Math.Min(H1.ValueInner, H.ValueInner * 0.2);
                D1H.ValueInner = H1.ValueInner * 0.6;
                D1C.ValueInner = H1.ValueInner * 0.25;
                D2C.ValueInner = H1.ValueInner * 0.35;
                // Column, spacing and footing sizes follow from these. With WD 1000: W2S 800, W2N
                // 160, WN 210, W3N (210 + 160)/2 = 185, and W3S 840 for one column or (N − 1)·210
                // + 160 otherwise.
                T2.ValueInner = T1.ValueInner * 0.8;
                W2S.ValueInner = WD.ValueInner * 0.8;
                W2N.ValueInner = WD.ValueInner * 0.16;
                DS.ValueInner = Math.Min(T1.ValueInner * 0.8, WD.ValueInner * 0.8);
                DN.ValueInner = Math.Min(T1.ValueInner * 0.8, WD.ValueInner * 0.16);
                WN.ValueInner = WD.ValueInner * 0.21;
                R2S.ValueInner = Math.Min(T2.ValueInner, W2S.ValueInner) * 0.5;
                R2N.ValueInner = Math.Min(T2.ValueInner, W2N.ValueInner) * 0.5;
                W3S.ValueInner = N.Value > 1 ? (N.Value - 1) * WN.ValueInner + W2N.ValueInner : W2S.ValueInner * 1.05;
                W3N.ValueInner = (WN.ValueInner + W2N.ValueInner) * 0.5;
                T3.ValueInner = T2.ValueInner * 1.1;
                H3.ValueInner = H.ValueInner * 0.2;
            }

            // The deck lookup takes the first part under the decks menu; if that part is not a
            // DeckShapeViewModel, the offsets are left as they are.
            var deckP = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == SC.Menu_Decks);
            var deck = deckP == null ? null : deckP.Parts.FirstOrDefault() as DeckShapeViewModel;
            if (deck != null)
            {
                BLC.ValueInner = deck.BL.ValueInner;
                BRC.ValueInner = deck.BR.ValueInner;
            }
            // OnTypeChange(null) re-runs all three ChangeType methods so visibility and bounds
            // match the new values; it does nothing before Init has completed.
            UpdateParentDependentParameters();
            OnTypeChange(null);
            base.SetDefaultValues(roadPart, reshape);
        }
        protected override void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i, bool clone = false)
        {
            // Piers in the bridge descriptor are offset by one from this part's index in the
            // parent list.
            var descriptor = bridgeDescriptor.SubStructure.Piers[_parent.Parts.IndexOf(this) + 1].Descriptor;
            SetDescriptor(descriptor, clone);
        }
        //DESCRIPTOR
        internal override Descriptor Descriptor
        {
            // Setting the descriptor also stores it on the pier node; the as-cast stores null in
            // both places if the value is not a SupportDescriptor.
            get { return base.Descriptor; }
            set { base.Descriptor = Pier.PierNode.Descriptor = value as SupportDescriptor; }
        }
        /// <summary>
        /// Preview images are loaded once per type and shared by every instance. Cap images follow
        /// the cap list order, and the cantilever slot reuses the hammerhead picture.
        /// </summary>
        protected static Collection<BitmapImage> _capImages = new Collection<BitmapImage>(new BitmapImage[]
        {
            GetBitmapImage(SC.CurvedBridge_Pier_Cap_Rectangular_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_Cap_Hammerhead_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_Cap_Hammerhead_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_Cap_Columns_Image)
        });
        /// <summary>
        /// Column pictures follow the column list order.
        /// </summary>
        protected static Collection<BitmapImage> _columnImages = new Collection<BitmapImage>(new BitmapImage[]
        {
            GetBitmapImage(SC.CurvedBridge_Pier_Column_Rectangular_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_Column_Rounded_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_Column_Circular_Image)
        });
        /// <summary>
        /// Foundation pictures follow the foundation list order.
        /// </summary>
        protected static Collection<BitmapImage> _foundationImages = new Collection<BitmapImage>(new BitmapImage[]
        {
            GetBitmapImage(SC.CurvedBridge_Pier_Foundation_Common_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_Foundation_Isolated_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_Foundation_None_Image)
        });
        /// <summary>
        /// Combined previews, 36 in all, ordered by cap, then column, then foundation, as
        /// OnTypeChange indexes them. The cantilever block reuses the hammerhead pictures.
        /// </summary>
        protected static Collection<BitmapImage> _pierImages = new Collection<BitmapImage>(new BitmapImage[]
        {
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_RectangularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_RectangularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_RectangularColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_RoundedColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_RoundedColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_RoundedColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_CircularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_CircularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_RectangularCap_CircularColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RectangularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RectangularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RectangularColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RoundedColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RoundedColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RoundedColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_CircularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_CircularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_CircularColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RectangularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RectangularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RectangularColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RoundedColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RoundedColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_RoundedColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_CircularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_CircularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_HammerCap_CircularColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_RectangularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_RectangularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_RectangularColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_RoundedColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_RoundedColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_RoundedColumn_NoFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_CircularColumn_CommonFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_CircularColumn_IsolatedFoundation_Image),
            GetBitmapImage(SC.CurvedBridge_Pier_NoCap_CircularColumn_NoFoundation_Image)
        });
    }
}
