/*
 * Edits one bridge barrier's cross-section: a barrier type, a shape (New Jersey, F-shape, parapet
 * or rectangular) with its own height, width and detail sizes, and offsets shared by all shapes.
 * Init builds the two selectors and four parameter groups in a fixed order, and the properties
 * read them by position, so that layout is a contract for the whole class. A selector change runs
 * OnTypeChange, which sets visibility, swaps the preview image and recomputes min/max links.
 * Values move both ways with a BarrierDescriptor in the bridge superstructure, and _complete keeps
 * the handlers idle until Init ends.
 */
using CommonConverters;
using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;

namespace REX.DBridgeContinuousGirders.Main
{
	/// <summary>
	/// View model for one barrier part. Its only state beyond the base class is the side it stands
	/// on (_specific) and the positional layout of _types and _parameterGroups built in Init.
	/// </summary>
	public class BarrierShapeViewModel : BridgePartViewModel
	{
		/// <summary>
		/// Positional accessors into group 0, which Init fills in the same order for metric and
		/// imperial units. Indices 0 to 7 hold one height/width pair per shape, in the shape
		/// selector's order: J, F, P, R. ChangeTypeShape relies on this by showing pair
		/// SelectedIndex*2 and SelectedIndex*2+1. Reading any accessor before Init fails, because
		/// the groups do not exist yet.
		/// </summary>
		public ParameterRangedViewModel HJ { get { return _parameterGroups[0].Parameters[0] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel WJ { get { return _parameterGroups[0].Parameters[1] as ParameterRangedViewModel; } }

		public ParameterRangedViewModel HF { get { return _parameterGroups[0].Parameters[2] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel WF { get { return _parameterGroups[0].Parameters[3] as ParameterRangedViewModel; } }

		public ParameterRangedViewModel HP { get { return _parameterGroups[0].Parameters[4] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel WP { get { return _parameterGroups[0].Parameters[5] as ParameterRangedViewModel; } }

		public ParameterRangedViewModel HR { get { return _parameterGroups[0].Parameters[6] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel WR { get { return _parameterGroups[0].Parameters[7] as ParameterRangedViewModel; } }

		/// <summary>
		/// B, C, DS and DE sit after the eight shape pairs and apply to every shape. B's allowed
		/// range is rebuilt from C by UpdateC.
		/// </summary>
		public ParameterRangedViewModel B { get { return _parameterGroups[0].Parameters[8] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel C { get { return _parameterGroups[0].Parameters[9] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel DS { get { return _parameterGroups[0].Parameters[10] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel DE { get { return _parameterGroups[0].Parameters[11] as ParameterRangedViewModel; } }

		/// <summary>
		/// Group 1, New Jersey details: four heights at 0 to 3, then four widths at 4 to 7.
		/// </summary>
		public ParameterRangedViewModel H1J { get { return _parameterGroups[1].Parameters[0] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel H2J { get { return _parameterGroups[1].Parameters[1] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel H3J { get { return _parameterGroups[1].Parameters[2] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel H4J { get { return _parameterGroups[1].Parameters[3] as ParameterRangedViewModel; } }

		public ParameterRangedViewModel W1J { get { return _parameterGroups[1].Parameters[4] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel W2J { get { return _parameterGroups[1].Parameters[5] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel W3J { get { return _parameterGroups[1].Parameters[6] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel W4J { get { return _parameterGroups[1].Parameters[7] as ParameterRangedViewModel; } }

		/// <summary>
		/// Group 2, F-shape details: four heights, then three widths, so it has no W4 entry.
		/// </summary>
		public ParameterRangedViewModel H1F { get { return _parameterGroups[2].Parameters[0] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel H2F { get { return _parameterGroups[2].Parameters[1] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel H3F { get { return _parameterGroups[2].Parameters[2] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel H4F { get { return _parameterGroups[2].Parameters[3] as ParameterRangedViewModel; } }

		public ParameterRangedViewModel W1F { get { return _parameterGroups[2].Parameters[4] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel W2F { get { return _parameterGroups[2].Parameters[5] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel W3F { get { return _parameterGroups[2].Parameters[6] as ParameterRangedViewModel; } }

		/// <summary>
		/// Group 3, parapet details: two heights and one width. The rectangular shape has no detail
		/// group and only uses HR and WR.
		/// </summary>
		public ParameterRangedViewModel H1P { get { return _parameterGroups[3].Parameters[0] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel H2P { get { return _parameterGroups[3].Parameters[1] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel W1P { get { return _parameterGroups[3].Parameters[2] as ParameterRangedViewModel; } }

		/// <summary>
		/// Returns the overall height parameter of the selected shape. Any index other than 0, 1 or
		/// 2 resolves to the rectangular HR, so index 3 and unexpected values share that branch.
		/// UpdateDescriptor and UpdateFromDescriptor read through this, so the shape selection must
		/// be correct before they run.
		/// </summary>
		public ParameterRangedViewModel H
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return HJ;
					case 1: return HF;
					case 2: return HP;
					default: return HR;
				}
			}
		}

		/// <summary>
		/// Width counterpart of H, with the same index mapping: 0 to WJ, 1 to WF, 2 to WP, anything
		/// else to WR.
		/// </summary>
		public ParameterRangedViewModel W
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return WJ;
					case 1: return WF;
					case 2: return WP;
					default: return WR;
				}
			}
		}

		/// <summary>
		/// Detail accessors such as this one switch to the selected shape's group so
		/// UpdateDescriptor(string) can handle "h1".."w4" without knowing the shape. Index 0 maps
		/// to New Jersey, 2 to parapet, and every other index, including 3, to the F-shape
		/// parameter.
		/// </summary>
		public ParameterRangedViewModel H1
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return H1J;
					case 2: return H1P;
					default: return H1F;
				}
			}
		}

		public ParameterRangedViewModel H2
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return H2J;
					case 2: return H2P;
					default: return H2F;
				}
			}
		}

		/// <summary>
		/// Only index 0 maps to the New Jersey value here. Every other index returns the F-shape
		/// parameter, since only those two groups have an h3.
		/// </summary>
		public ParameterRangedViewModel H3
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return H3J;
					default: return H3F;
				}
			}
		}

		/// <summary>
		/// Same mapping as H3: index 0 gives H4J, any other index gives H4F.
		/// </summary>
		public ParameterRangedViewModel H4
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return H4J;
					default: return H4F;
				}
			}
		}

		/// <summary>
		/// Mirrors H1: index 0 gives W1J, index 2 gives W1P, all others give W1F.
		/// </summary>
		public ParameterRangedViewModel W1
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return W1J;
					case 2: return W1P;
					default: return W1F;
				}
			}
		}

		/// <summary>
		/// New Jersey for index 0, otherwise the F-shape value, as with H3.
		/// </summary>
		public ParameterRangedViewModel W2
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return W2J;
					default: return W2F;
				}
			}
		}

		/// <summary>
		/// Same two-way mapping as W2.
		/// </summary>
		public ParameterRangedViewModel W3
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					case 0: return W3J;
					default: return W3F;
				}
			}
		}

		/// <summary>
		/// Only the New Jersey group has a fourth width, so every index returns W4J.
		/// </summary>
		public ParameterRangedViewModel W4
		{
			get
			{
				switch (BarrierShape.SelectedIndex)
				{
					default: return W4J;
				}
			}
		}

		/// <summary>
		/// Group accessors follow the order in which Init adds the groups: dimensions, New Jersey,
		/// F-shape, parapet.
		/// </summary>
		public ParameterGroupViewModel Dimensions { get { return _parameterGroups[0]; } }
		public ParameterGroupViewModel NewJersey { get { return _parameterGroups[1]; } }
		public ParameterGroupViewModel FShape { get { return _parameterGroups[2]; } }
		public ParameterGroupViewModel Parapet { get { return _parameterGroups[3]; } }

		/// <summary>
		/// _types[0] and _types[1] exist only after Init adds them. OnTypeChange tells them apart
		/// by this same position.
		/// </summary>
		public TypesViewModel BarrierType { get { return _types[0]; } }
		public TypesViewModel BarrierShape { get { return _types[1]; } }

		/// <summary>
		/// Sets up nothing. Init must run before any property is read.
		/// </summary>
		public BarrierShapeViewModel() { }

		/// <summary>
		/// Builds the selectors, parameters and preview images, then marks the part complete. The
		/// order matters: base.Init first, then types, then groups, and _complete last. Handlers
		/// that check _complete do nothing while the parameters are still being created.
		/// </summary>
		public override void Init(BridgePartsViewModel parent, string lengthUnit)
		{
			base.Init(parent, lengthUnit);

			_name = Texts.CurvedBridge_Barrier;

			// Two barrier types. ChangeTypeBarrier treats index 1 as the one that allows only the
			// rectangular shape.
			_types.Add(new TypesViewModel(this, Texts.CurvedBridge_Barrier_BarrierType, new TypeViewModel[]
			{
				new TypeViewModel(_barrierTypes[0], Texts.CurvedBridge_Barrier_BarrierType_Perpendicular),
				new TypeViewModel(_barrierTypes[1], Texts.CurvedBridge_Barrier_BarrierType_Vertical)
			}));

			// The shape order here (New Jersey, F-shape, parapet, rectangular) sets the index used
			// by every H/W switch, GetBarrierShape, ChangeTypeShape and the group-0 pair layout.
			_types.Add(new TypesViewModel(this, Texts.CurvedBridge_Barrier_BarrierShape, new TypeViewModel[]
			{
				new TypeViewModel(_barrierShapes[0], Texts.CurvedBridge_Barrier_Shape_NewJersey),
				new TypeViewModel(_barrierShapes[1], Texts.CurvedBridge_Barrier_Shape_FShape),
				new TypeViewModel(_barrierShapes[2], Texts.CurvedBridge_Barrier_Shape_Parapet),
                new TypeViewModel(_barrierShapes[3], Texts.CurvedBridge_Barrier_Shape_Rectangular)
            }));

			// Metric unit systems get centimetre defaults. Any other length unit gets inches for
			// the sizes, and feet for the b, c, ds and de offsets. Both branches build the same
			// groups with the same parameter order, so positional accessors work for either. Each
			// size parameter is handed the Update method for its shape's height or width, linking
			// its edits to the min/max recomputation below.
			if (UnitSystemConverter.MetricUnits.Contains(lengthUnit))
			{
				// 0
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Dimensions, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "cm", 80, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "cm", 35, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "cm", 60, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateHF),
					// 3
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "cm", 45, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateWF),
					//  4
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "cm", 70, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateHP),
					//  5
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "cm", 45, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateWP),
					//  6
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "cm", 60, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true),
					//  7
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "cm", 35, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true),
					//  8
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetHorizontal, "b", "cm", 0, double.NegativeInfinity, double.PositiveInfinity, true, true),
					// 9
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetVertical, "c", "cm", -7, double.NegativeInfinity, double.PositiveInfinity, true, true, UpdateC),
					// 10
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetStart, "ds", "cm", 250, 0),
					// 11
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetEnd, "de", "cm", 250, 0)
				}));

				// 1
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Shape_NewJersey, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomHeight, "h1", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeHeight, "h2", "cm", 20, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopHeight, "h3", "cm", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 3
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeHeight, "h4", "cm", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 4
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeWidth, "w1", "cm", 15, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 5
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_MiddleSlopeWidth, "w2", "cm", 5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 6
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeWidth, "w3", "cm", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 7
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeWidth, "w4", "cm", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ)
				}));

				// 2
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Shape_FShape, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomHeight, "h1", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeHeight, "h2", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopHeight, "h3", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 3
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeHeight, "h4", "cm", 15, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 4
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeWidth, "w1", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWF),
					// 5
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_MiddleSlopeWidth, "w2", "cm", 8, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWF),
					// 6
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeWidth, "w3", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWF)
				}, false));

				// 3
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Shape_Parapet, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomHeight, "h1", "cm", 20, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHP),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeHeight, "h2", "cm", 20, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHP),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeWidth, "w1", "cm", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWP)
				}, false));
			}
			else
			{
				// 0
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Dimensions, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "in", 32, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "in", 15, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "in", 24, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateHF),
					// 3
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "in", 18, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateWF),
					//  4
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "in", 30, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateHP),
					//  5
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "in", 21, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateWP),
					//  6
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Height, "h", "in", 24, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true),
					//  7
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_Width, "w", "in", 15, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true),
					//  8
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetHorizontal, "b", "ft", 0, double.NegativeInfinity, double.PositiveInfinity, true, true),
					// 9
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetVertical, "c", "ft", -0.25, double.NegativeInfinity, double.PositiveInfinity, true, true, UpdateC),
					// 10
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetStart, "ds", "ft", 10, 0),
					// 11
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OffsetEnd, "de", "ft", 10, 0)
				}));

				// 1
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Shape_NewJersey, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomHeight, "h1", "in", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeHeight, "h2", "in", 10, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopHeight, "h3", "in", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 3
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeHeight, "h4", "in", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHJ),
					// 4
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeWidth, "w1", "in", 7, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 5
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_MiddleSlopeWidth, "w2", "in", 2, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 6
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeWidth, "w3", "in", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ),
					// 7
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeWidth, "w4", "in", 0.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWJ)
				}));

				// 2
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Shape_FShape, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomHeight, "h1", "in", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeHeight, "h2", "in", 6, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopHeight, "h3", "in", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 3
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeHeight, "h4", "in", 6, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHF),
					// 4
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeWidth, "w1", "in", 6, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWF),
					// 5
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_MiddleSlopeWidth, "w2", "in", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWF),
					// 6
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_OuterTopSlopeWidth, "w3", "in", 3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWF)
				}, false));

				// 3
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Barrier_Shape_Parapet, new ParameterViewModel[]
				{
					// 0
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomHeight, "h1", "in", 9, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHP),
					// 1
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeHeight, "h2", "in", 9, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHP),
					// 2
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Barrier_InnerBottomSlopeWidth, "w1", "in", 6, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateWP)
				}, false));
			}



			// Creates a single preview slot, filled first with the New Jersey image.
			// ChangeTypeBarrier and ChangeTypeShape later replace Images[0] in place.
			_imagesList.Add(new ImagesViewModel(parent, new BitmapImage[]
			{
				_barrierImages[0],
			}));

			// Applies the part's length unit to all parameters once they exist.
			SetUnits(CommonConverters.UnitType.Length, _lengthUnit);

			_complete = true;
		}

		/// <summary>
		/// Adds no checks of its own and returns the base result unchanged.
		/// </summary>
		protected override string ValidateParameterGroups()
		{
			return base.ValidateParameterGroups();
		}

		/// <summary>
		/// Selector icons for the two barrier types, in the order used by the BarrierType selector.
		/// </summary>
		protected static Collection<BitmapImage> _barrierTypes = new Collection<BitmapImage>(new BitmapImage[]
		{
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Perpendicular_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Vertical_Image),
		});

		/// <summary>
		/// Selector icons for the four shapes. Their positions must match the shape selector
		/// indices.
		/// </summary>
		protected static Collection<BitmapImage> _barrierShapes = new Collection<BitmapImage>(new BitmapImage[]
		{
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_NewJersey_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_FShape_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_Parapet_Image),
            BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_Rectangular_Image),
        });

		/// <summary>
		/// Large preview images. Indices 0 to 3 follow shape order. Index 4 is the one
		/// ChangeTypeBarrier shows when barrier type 1 is selected.
		/// </summary>
		protected static Collection<BitmapImage> _barrierImages = new Collection<BitmapImage>(new BitmapImage[]
		{
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_NewJersey_Image_Single),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_FShape_Image_Single),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_Parapet_Image_Single),
            BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Shape_Rectangular_Image_Single),
            BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Barrier_Vertical_Rectangular_Image_Single)
        });

		/// <summary>
		/// Which side of the deck this barrier is on. It chooses BL or BR in UpdateC, is written to
		/// the descriptor, and is used to find the descriptor in SetDescriptorInner.
		/// </summary>
		private BarrierDescriptor.BarrierPosition _specific;
		public BarrierDescriptor.BarrierPosition Specific
		{
			// Write-only. Raises change notifications for itself and for the two derived texts
			// only when the value actually changes, so setting the same side twice is silent.
			set
			{
				if (_specific != value)
				{
					_specific = value;

					OnPropertyChanged("Specific");
					OnPropertyChanged("SpecificText");

					OnPropertyChanged("NameSpecific");
				}
			}
		}

		public string SpecificText
		{
			get
			{
				// Right gives the right-side text. Left and any other value give the left-side
				// text.
				switch (_specific)
				{
					case BarrierDescriptor.BarrierPosition.Left: return Texts.CurvedBridge_Barrier_Left;
					case BarrierDescriptor.BarrierPosition.Right: return Texts.CurvedBridge_Barrier_Right;
					default: return Texts.CurvedBridge_Barrier_Left;
				}
			}
		}

		/// <summary>
		/// Display name with the side appended, for example the barrier name followed by the
		/// right-side text.
		/// </summary>
		public override string NameSpecific { get { return Name + " " + SpecificText; } }

		/// <summary>
		/// Passing null refreshes both selectors, which SetDefaultValues does. Otherwise the
		/// changed selector's position in _types picks one handler, and an unknown selector is
		/// ignored. Before Init completes nothing runs. The result is true in every case.
		/// </summary>
		public override bool OnTypeChange(TypesViewModel types)
		{
			if (_complete)
			{
				if (types == null)
				{
					ChangeTypeBarrier();
					ChangeTypeShape();
				}
				else
					switch (_types.IndexOf(types))
					{
						case 0: ChangeTypeBarrier(); break;
						case 1: ChangeTypeShape(); break;
						default: break;
					}
			}

			return true;
		}

		/// <summary>
		/// Pushes the new type to the descriptor first, then sets which shapes may be chosen. For
		/// type 1, every shape but the last (indices 0 to 2 of four) is hidden, the selection is
		/// forced to rectangular and preview 4 is shown. For other types, all shapes become visible
		/// again and the rectangular preview is set. When OnTypeChange receives null,
		/// ChangeTypeShape runs next and replaces that image with the one for the selected shape.
		/// </summary>
		public void ChangeTypeBarrier()
		{
			UpdateDescriptor("bt");

			if (BarrierType.SelectedIndex == 1)
			{
				for (int i = 0; i < BarrierShape.Types.Count - 1; i++)
					BarrierShape.Types[i].Visible = false;

				if (BarrierShape.SelectedIndex != 3)
					BarrierShape.SelectedType = BarrierShape.Types[3];

				_imagesList[0].Images[0] = _barrierImages[4];
			}
			else
			{
				for (int i = 0; i < BarrierShape.Types.Count - 1; i++)
					BarrierShape.Types[i].Visible = true;

				_imagesList[0].Images[0] = _barrierImages[3];
			}
		}

		/// <summary>
		/// Pushes the shape to the descriptor, then updates visibility. In group 0, all eight
		/// per-shape height/width entries (four shapes times two) are hidden, and only the pair for
		/// the current shape is shown: F-shape, index 1, shows entries 2 and 3. Group i (1 to 3) is
		/// visible only when the shape index is i-1, so rectangular shows no detail group. Finally
		/// the preview is swapped and the width and height ranges are rebuilt for the new shape.
		/// </summary>
		public void ChangeTypeShape()
		{
			UpdateDescriptor("st");

			if (_parameterGroups.Count > 0)
			{
				for (int i = 0; i < BarrierShape.Types.Count * 2; i++)
					_parameterGroups[0].Parameters[i].Visible = false;

				int a = BarrierShape.SelectedIndex * 2;
				_parameterGroups[0].Parameters[a].Visible = _parameterGroups[0].Parameters[a + 1].Visible = true;
			}

			for (int i = 1; i < _parameterGroups.Count; i++)
				_parameterGroups[i].Visible = BarrierShape.SelectedIndex == i - 1;

			switch (BarrierShape.SelectedIndex)
			{
				case 0: _imagesList[0].Images[0] = _barrierImages[0]; break;
				case 1: _imagesList[0].Images[0] = _barrierImages[1]; break;
				case 2: _imagesList[0].Images[0] = _barrierImages[2]; break;
                case 3: _imagesList[0].Images[0] = _barrierImages[3]; break;
                default: break;
			}

			UpdateW();
			UpdateH();
		}


        /// <summary>
        /// Null until CreateDescriptor or SetDescriptor attaches a descriptor, and null again after
        /// RemoveDescriptor. Every writer checks for that.
        /// </summary>
        public BarrierDescriptor Barrier { get { return _descriptor as BarrierDescriptor; } }

		/// <summary>
		/// Attaches this part to a barrier slot at its own position among its parent's parts. If
		/// that position is within the list, a new descriptor is inserted there, pushing later ones
		/// back. Otherwise the list is padded with new descriptors until it reaches that position,
		/// and the last one is used. Example: index 2 with an empty list adds three descriptors and
		/// takes the third. Defaults are then applied without reshape, and every value is written
		/// out.
		/// </summary>
		public override void CreateDescriptor(BridgeDescriptor bridgeDescriptor)
		{
			if (Barrier == null)
			{
				int index = _parent.Parts.IndexOf(this);

				if (index < bridgeDescriptor.SuperStructure.Barriers.Count)
				{
					_descriptor = new BarrierDescriptor();
					bridgeDescriptor.SuperStructure.Barriers.Insert(index, Barrier);
				}
				else
				{
					while (bridgeDescriptor.SuperStructure.Barriers.Count <= index)
						bridgeDescriptor.SuperStructure.Barriers.Add(new BarrierDescriptor());

					_descriptor = bridgeDescriptor.SuperStructure.Barriers.Last();
				}
			}

			SetDefaultValues(Parent.Parent.Bridge != null ? Parent.Parent.Bridge.RoadPartInstance : null, false);
			UpdateDescriptor(false);
		}

		/// <summary>
		/// Converts the selector index to the core enum. Any index outside 0 to 3 becomes
		/// NewJersey.
		/// </summary>
		private BarrierShape GetBarrierShape()
		{
			switch (BarrierShape.SelectedIndex)
			{
				case 0: return BrinoZa.Core.BarrierShape.NewJersey;
				case 1: return BrinoZa.Core.BarrierShape.F_Shape;
				case 2: return BrinoZa.Core.BarrierShape.Parapet;
				case 3: return BrinoZa.Core.BarrierShape.BridgeRailing;
				default: return BrinoZa.Core.BarrierShape.NewJersey;
			}
		}

		/// <summary>
		/// Inverse of GetBarrierShape, used when loading. Any other enum value selects index 0.
		/// </summary>
		private int GetBarrierIndex(BarrierShape shape)
		{
			switch (shape)
			{
				case BrinoZa.Core.BarrierShape.F_Shape: return 1;
				case BrinoZa.Core.BarrierShape.NewJersey: return 0;
				case BrinoZa.Core.BarrierShape.Parapet: return 2;
				case BrinoZa.Core.BarrierShape.BridgeRailing: return 3;
				default: return 0;
			}
		}

        /// <summary>
        /// Writes every value to the attached descriptor. Type is cast straight from the selector
        /// index, so the two must stay in the same order. Only the selected shape's detail values
        /// are copied. For the rectangular shape none are, so the descriptor keeps whatever H1..W4
        /// it held before.
        /// </summary>
        public override void UpdateDescriptor(bool force = false)
		{
			BarrierDescriptor descriptor = Barrier;
			if (descriptor != null)
			{
				descriptor.Position = _specific;
				descriptor.Type = (BarrierType)BarrierType.SelectedIndex;
				descriptor.ShapeType = GetBarrierShape();

				descriptor.Height = H.ValueInner;
				descriptor.Width = W.ValueInner;

				descriptor.OffsetHorizontal = B.ValueInner;
				descriptor.OffsetVertical = C.ValueInner;

				descriptor.Offset.Start = DS.ValueInner;
				descriptor.Offset.End = DE.ValueInner;

				switch (descriptor.ShapeType)
				{
					case BrinoZa.Core.BarrierShape.NewJersey:
						descriptor.H1 = H1J.ValueInner;
						descriptor.H2 = H2J.ValueInner;
						descriptor.H3 = H3J.ValueInner;
						descriptor.H4 = H4J.ValueInner;

						descriptor.W1 = W1J.ValueInner;
						descriptor.W2 = W2J.ValueInner;
						descriptor.W3 = W3J.ValueInner;
						descriptor.W4 = W4J.ValueInner;
						break;
					case BrinoZa.Core.BarrierShape.F_Shape:
						descriptor.H1 = H1F.ValueInner;
						descriptor.H2 = H2F.ValueInner;
						descriptor.H3 = H3F.ValueInner;
						descriptor.H4 = H4F.ValueInner;

						descriptor.W1 = W1F.ValueInner;
						descriptor.W2 = W2F.ValueInner;
						descriptor.W3 = W3F.ValueInner;
						break;
					case BrinoZa.Core.BarrierShape.Parapet:
						descriptor.H1 = H1P.ValueInner;
						descriptor.H2 = H2P.ValueInner;

						descriptor.W1 = W1P.ValueInner;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Writes one value, named by the parameter symbol or by the "bt"/"st" keys sent from the
		/// type handlers. Detail keys go through the shape-switching accessors, so "w4" always
		/// reads the New Jersey value. Nothing happens before Init completes or without a
		/// descriptor. Any exception thrown while writing is caught and dropped, so the caller sees
		/// no failure.
		/// </summary>
		public override void UpdateDescriptor(string parameterName, bool force = false)
		{
			try
			{
				if (_complete)
				{
					var barrier = Barrier;
					if (barrier != null)
					{
						switch (parameterName)
						{
							case "h": barrier.Height = H.ValueInner; break;
							case "w": barrier.Width = W.ValueInner; break;
							case "b": barrier.OffsetHorizontal = B.ValueInner; break;
							case "c": barrier.OffsetVertical = C.ValueInner; break;
							case "ds": barrier.Offset.Start = DS.ValueInner; break;
							case "de": barrier.Offset.End = DE.ValueInner; break;
							case "h1": barrier.H1 = H1.ValueInner; break;
							case "h2": barrier.H2 = H2.ValueInner; break;
							case "h3": barrier.H3 = H3.ValueInner; break;
							case "h4": barrier.H4 = H4.ValueInner; break;
							case "w1": barrier.W1 = W1.ValueInner; break;
							case "w2": barrier.W2 = W2.ValueInner; break;
							case "w3": barrier.W3 = W3.ValueInner; break;
							case "w4": barrier.W4 = W4.ValueInner; break;
							case "bt": barrier.Type = (BarrierType)BarrierType.SelectedIndex; break;
							case "st": barrier.ShapeType = GetBarrierShape(); break;
							default: break;
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Clearing the reference lets a later CreateDescriptor build and insert a fresh
		/// descriptor.
		/// </summary>
		public override void RemoveDescriptor(BridgeDescriptor descriptor)
		{
			if (Barrier != null)
				descriptor.SuperStructure.Barriers.Remove(Barrier);

			_descriptor = null;
		}

		/// <summary>
		/// Loads all values from the attached descriptor, reading from a new BarrierDescriptor
		/// built from it. The side is set on the field directly, so no change notifications fire.
		/// Type and shape selectors are set before the sizes because H and W pick their target from
		/// the current shape selection. The type value is used as a list index, so it must be 0 or
		/// 1.
		/// </summary>
		protected override void UpdateFromDescriptor()
		{
			BarrierDescriptor barrier = Barrier;
			if (barrier != null)
			{
				barrier = new BarrierDescriptor(barrier);

				_specific = barrier.Position;
				BarrierType.SelectedType = BarrierType.Types[(int)barrier.Type];
				BarrierShape.SelectedType = BarrierShape.Types[GetBarrierIndex(barrier.ShapeType)];

				H.ValueInner = barrier.Height;
				W.ValueInner = barrier.Width;

				B.ValueInner = barrier.OffsetHorizontal;
				C.ValueInner = barrier.OffsetVertical;

				DS.ValueInner = barrier.Offset.Start;
				DE.ValueInner = barrier.Offset.End;

				switch (barrier.ShapeType)
				{
					case BrinoZa.Core.BarrierShape.NewJersey:
						H1J.ValueInner = barrier.H1;
						H2J.ValueInner = barrier.H2;
						H3J.ValueInner = barrier.H3;
						H4J.ValueInner = barrier.H4;

						W1J.ValueInner = barrier.W1;
						W2J.ValueInner = barrier.W2;
						W3J.ValueInner = barrier.W3;
						W4J.ValueInner = barrier.W4;
						break;
					case BrinoZa.Core.BarrierShape.F_Shape:
						H1F.ValueInner = barrier.H1;
						H2F.ValueInner = barrier.H2;
						H3F.ValueInner = barrier.H3;
						H4F.ValueInner = barrier.H4;

						W1F.ValueInner = barrier.W1;
						W2F.ValueInner = barrier.W2;
						W3F.ValueInner = barrier.W3;
						break;
					case BrinoZa.Core.BarrierShape.Parapet:
						H1P.ValueInner = barrier.H1;
						H2P.ValueInner = barrier.H2;

						W1P.ValueInner = barrier.W1;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Reads the entry at index from the first visible detail group, checked in the order New
		/// Jersey, F-shape, parapet. If none is visible, as for the rectangular shape, param is
		/// left unchanged.
		/// </summary>
		private void SetBarrierParam(ref double param, int index)
		{
			if (ParameterGroups[1].Visible)
				param = (double)_parameterGroups[1].Parameters[index].Value;
			else if (ParameterGroups[2].Visible)
				param = (double)_parameterGroups[2].Parameters[index].Value;
			else if (ParameterGroups[3].Visible)
				param = (double)_parameterGroups[3].Parameters[index].Value;
		}

		/// <summary>
		/// Runs the base layout update first, then rebuilds B's range for the current C.
		/// </summary>
		public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
		{
			base.UpdateLayoutDependentParameters(part);

			if (_complete)
			{
				// The b range depends on c, so it is rebuilt from the current c. The default c
				// from the roadway height is applied only on a reshape, in SetDefaultValues.
				UpdateC();
			}
		}

		/// <summary>
		/// Rebuilds width links for the selected shape only. Rectangular (index 3) has no detail
		/// widths, so nothing changes.
		/// </summary>
		public void UpdateW()
		{
			switch (BarrierShape.SelectedIndex)
			{
				case 0: UpdateWJ(); break;
				case 1: UpdateWF(); break;
				case 2: UpdateWP(); break;
				default: break;
			}
		}

		/// <summary>
		/// The total width must fit all four detail widths, and each detail width may grow only
		/// into what the others leave. Example with metric defaults 15, 5, 3, 3 and WJ 35: the WJ
		/// minimum is 26 and the W1J maximum is 35-11=24.
		/// </summary>
		public void UpdateWJ()
		{
			WJ.MinValueInner = W1J.ValueInner + W2J.ValueInner + W3J.ValueInner + W4J.ValueInner;

			W1J.MaxValueInner = WJ.ValueInner - W2J.ValueInner - W3J.ValueInner - W4J.ValueInner;
			W2J.MaxValueInner = WJ.ValueInner - W1J.ValueInner - W3J.ValueInner - W4J.ValueInner;
			W3J.MaxValueInner = WJ.ValueInner - W1J.ValueInner - W2J.ValueInner - W4J.ValueInner;
			W4J.MaxValueInner = WJ.ValueInner - W1J.ValueInner - W2J.ValueInner - W3J.ValueInner;
		}

		/// <summary>
		/// Same rule with three widths. Metric defaults 10, 8, 10 give a WF minimum of 28, and with
		/// WF 45 the W1F maximum is 45-18=27.
		/// </summary>
		public void UpdateWF()
		{
			WF.MinValueInner = W1F.ValueInner + W2F.ValueInner + W3F.ValueInner;

			W1F.MaxValueInner = WF.ValueInner - W2F.ValueInner - W3F.ValueInner;
			W2F.MaxValueInner = WF.ValueInner - W1F.ValueInner - W3F.ValueInner;
			W3F.MaxValueInner = WF.ValueInner - W1F.ValueInner - W2F.ValueInner;
		}

		/// <summary>
		/// The single parapet width and the total bound each other: WP is at least W1P, and W1P is
		/// at most WP.
		/// </summary>
		public void UpdateWP()
		{
			WP.MinValueInner = W1P.ValueInner;
			W1P.MaxValueInner = WP.ValueInner;
		}

		/// <summary>
		/// Height counterpart of UpdateW, again skipping the rectangular shape.
		/// </summary>
		public void UpdateH()
		{
			switch (BarrierShape.SelectedIndex)
			{
				case 0: UpdateHJ(); break;
				case 1: UpdateHF(); break;
				case 2: UpdateHP(); break;
				default: break;
			}
		}

		/// <summary>
		/// h1+h2+h3 is stacked along the height while h4 only has to fit within it, so the minimum
		/// is the larger of the two. Metric defaults 10, 20, 3, 3 give max(33, 3) = 33. With HJ 80,
		/// H1J may reach 80-23=57 and H4J may reach 80.
		/// </summary>
		public void UpdateHJ()
		{
			HJ.MinValueInner = Math.Max(H1J.ValueInner + H2J.ValueInner + H3J.ValueInner, H4J.ValueInner);

			H1J.MaxValueInner = HJ.ValueInner - H2J.ValueInner - H3J.ValueInner;
			H2J.MaxValueInner = HJ.ValueInner - H1J.ValueInner - H3J.ValueInner;
			H3J.MaxValueInner = HJ.ValueInner - H1J.ValueInner - H2J.ValueInner;
			H4J.MaxValueInner = HJ.ValueInner;
		}

		/// <summary>
		/// Two independent stacks, h1+h2 and h3+h4, must each fit in HF. Metric defaults give
		/// max(20, 25) = 25. With HF 60, H1F may reach 50 and H3F may reach 45.
		/// </summary>
		public void UpdateHF()
		{
			HF.MinValueInner = Math.Max(H1F.ValueInner + H2F.ValueInner, H3F.ValueInner + H4F.ValueInner);

			H1F.MaxValueInner = HF.ValueInner - H2F.ValueInner;
			H2F.MaxValueInner = HF.ValueInner - H1F.ValueInner;
			H3F.MaxValueInner = HF.ValueInner - H4F.ValueInner;
			H4F.MaxValueInner = HF.ValueInner - H3F.ValueInner;
		}

		/// <summary>
		/// h1+h2 must fit in HP. Metric defaults 20+20 give a minimum of 40, and with HP 70 each
		/// may reach 50.
		/// </summary>
		public void UpdateHP()
		{
			HP.MinValueInner = H1P.ValueInner + H2P.ValueInner;

			H1P.MaxValueInner = HP.ValueInner - H2P.ValueInner;
			H2P.MaxValueInner = HP.ValueInner - H1P.ValueInner;
		}

		/// <summary>
		/// First throws InvalidOperationException when no sibling part carries the roadways menu
		/// name.
		/// </summary>
		public void UpdateDS_DDRange()
		{
			var eassVm = _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Roadways).Parts.FirstOrDefault() as RoadwayShapeViewModel;
		}

		/// <summary>
		/// Sets the vertical offset c to the first roadway shape's height. If that part is missing
		/// or is not a RoadwayShapeViewModel, c is left as it was.
		/// </summary>
		public void SetDefaultC()
		{
			var deck = _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Roadways).Parts.FirstOrDefault() as RoadwayShapeViewModel;
			if (deck != null)
				C.ValueInner = deck.H.ValueInner;
		}

		/// <summary>
		/// Sets B's allowed range from C and this barrier's side. Without a deck shape nothing
		/// changes. When C is above the roadway height, B is pinned to the deck's edge on this
		/// side. For 0 &lt; C ≤ roadway height, B runs from the roadway edge to the deck edge,
		/// shrunk by the DoublePrecision fraction. For C ≤ 0, B spans from minus the opposite deck
		/// edge to this side's deck edge, both shrunk by that fraction. Example: left barrier, BL
		/// 500, BR 400 gives about -400 to 500.
		/// </summary>
		public void UpdateC()
		{
			var deck = _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Decks).Parts.FirstOrDefault() as DeckShapeViewModel;
			if (deck != null)
			{
				if (C.ValueInner > 0)
				{
					var roadway = _parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Roadways).Parts.FirstOrDefault() as RoadwayShapeViewModel;
					if (roadway != null)
					{
						if (C.ValueInner > roadway.H.ValueInner)
							B.MaxValueInner = B.MinValueInner = _specific == BarrierDescriptor.BarrierPosition.Left ? deck.BL.ValueInner : deck.BR.ValueInner;
						else
						{
							B.MinValueInner = _specific == BarrierDescriptor.BarrierPosition.Left ? roadway.BL.ValueInner : roadway.BR.ValueInner;
							B.MaxValueInner = (_specific == BarrierDescriptor.BarrierPosition.Left ? deck.BL.ValueInner : deck.BR.ValueInner) * (1 - ParameterRangedViewModel.DoublePrecision);
						}
					}
				}
				else
				{
					B.MinValueInner = (_specific == BarrierDescriptor.BarrierPosition.Left ? deck.BR.ValueInner : deck.BL.ValueInner) * (-1 + ParameterRangedViewModel.DoublePrecision);
					B.MaxValueInner = (_specific == BarrierDescriptor.BarrierPosition.Left ? deck.BL.ValueInner : deck.BR.ValueInner) * (1 - ParameterRangedViewModel.DoublePrecision);
				}
			}
		}

		/// <summary>
		/// With reshape and at least one road section, scales sizes to the shortest section. eps is
		/// two units of the last shown decimal: 2 digits give 2·10^-1 = 0.2. Length 3000 caps B at
		/// 15, widths at 135, and sets DS and DE to 200. Heights are capped at a tenth of the
		/// smallest positive ground distance. With none positive, that becomes eps. Details are
		/// then set as fractions of their totals, for example HJ 80 gives H1J 12 and H2J 24.
		/// </summary>
		public override void SetDefaultValues(RoadPart roadPart, bool reshape)
		{
			if (reshape && roadPart != null && roadPart.RoadSections != null && roadPart.RoadSections.Count > 0)
			{
				double length = roadPart.RoadSections.Min(item => item.Length);

				double eps = 2 * Math.Pow(10, 1 - FormatTypedConverter.GetDigitsAfterDot(new Tuple<int, string>((int)CommonConverters.UnitType.Length, _lengthUnit)));
				B.ValueInner = Math.Min(B.ValueInner, Math.Max(length * 0.005, eps));

				var sections = roadPart.RoadSections.Where(item => item.PglToGroundDistance > 0).ToArray();

				double maxWidth = length * 0.045;
				WJ.ValueInner = Math.Min(WJ.ValueInner, maxWidth);
				WF.ValueInner = Math.Min(WF.ValueInner, maxWidth);
				WP.ValueInner = Math.Min(WP.ValueInner, maxWidth);
                WR.ValueInner = Math.Min(WR.ValueInner, maxWidth);

                double maxHeight = Math.Max(sections.Length > 0 ? sections.Min(item => item.PglToGroundDistance) * 0.1 : double.NegativeInfinity, eps);
				HJ.ValueInner = Math.Min(HJ.ValueInner, maxHeight);
				HF.ValueInner = Math.Min(HF.ValueInner, maxHeight);
				HP.ValueInner = Math.Min(HP.ValueInner, maxHeight);
                HR.ValueInner = Math.Min(HR.ValueInner, maxHeight);

                H1J.ValueInner = HJ.ValueInner * 0.15;
				H2J.ValueInner = HJ.ValueInner * 0.30;
				H3J.ValueInner = HJ.ValueInner * 0.05;
				H4J.ValueInner = HJ.ValueInner * 0.05;

				W1J.ValueInner = WJ.ValueInner * 0.5;
				W2J.ValueInner = WJ.ValueInner * 0.1;
				W3J.ValueInner = WJ.ValueInner * 0.1;
				W4J.ValueInner = WJ.ValueInner * 0.1;

				H1F.ValueInner = HF.ValueInner * 0.1;
				H2F.ValueInner = HF.ValueInner * 0.25;
				H3F.ValueInner = HF.ValueInner * 0.1;
				H4F.ValueInner = HF.ValueInner * 0.25;

				W1F.ValueInner = WF.ValueInner * 0.3;
				W2F.ValueInner = WF.ValueInner * 0.15;
				W3F.ValueInner = WF.ValueInner * 0.15;

				H1P.ValueInner = HP.ValueInner * 0.3;
				H2P.ValueInner = HP.ValueInner * 0.25;
				W1P.ValueInner = WP.ValueInner * 0.3;

				DS.ValueInner = length / 15;
				DE.ValueInner = length / 15;
			}

			// The roadway-based C default is only applied on reshape, and only after Init. Then
			// B's range and every visibility and min/max link are refreshed before the base
			// defaults run.
			if (reshape && _complete)
				SetDefaultC();

			UpdateLayoutDependentParameters(null);
			OnTypeChange(null);

			base.SetDefaultValues(roadPart, reshape);
		}

		/// <summary>
		/// Returns true for any pier passed in.
		/// </summary>
		public override bool IsPier(PierLayoutViewModel pier) { return true; }

		/// <summary>
		/// Finds the first barrier on this part's side and hands it to SetDescriptor with the clone
		/// flag. If none matches, null is passed.
		/// </summary>
		protected override void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i, bool clone = false)
		{
			BarrierDescriptor barrier = bridgeDescriptor.SuperStructure.Barriers.FirstOrDefault(item => item.Position == _specific);

			SetDescriptor(barrier, clone);
		}
    }
}
