/*
 * View model for one bridge abutment. It holds the user's dimension parameters in four groups
 * (main dimensions, wing walls, spread foundation, piles) and two type selectors (wings and
 * foundation), and keeps them in step with an AbutmentDescriptor that it shares with the pier
 * node. Init builds the selectors and the groups, with metric or imperial defaults. Type changes
 * switch group visibility and pick the matching preview image. The UpdateAbutment* methods write
 * parameter values into the descriptor, and the UpdateFromAbutment* methods read them back. Update
 * callbacks recompute the derived values H and W and the mutual limits between pile diameter,
 * spacing and width.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

using CommonConverters;
using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main
{
	#region AbutmentShapeViewModel class

	public class AbutmentShapeViewModel : PositionViewModel
	{
		/// <summary>
		/// Inner bounds for the wing angles al and ar, giving the range -π/3 to +π/3 radians
		/// (±60°).
		/// </summary>
		static double _angleMax = Math.PI / 3.0;

		#region Shortcut properties

		#region PositionViewModel

		/// <summary>
		/// Each shortcut reads a fixed group and position, so it depends on the exact order in
		/// which Init adds groups and parameters. Reordering or inserting a parameter there
		/// silently rebinds these properties. Before Init has run, the lists are empty and the
		/// indexers fail.
		/// </summary>
		public ParameterRangedViewModel BL
		{
			get { return _parameterGroups[0].Parameters[0] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel BR
		{
			get { return _parameterGroups[0].Parameters[1] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel HG
		{
			get { return _parameterGroups[0].Parameters[2] as ParameterRangedViewModel; }
		}

		/// <summary>
		/// H and W are created with enabled: false and are recomputed by UpdateHG and UpdateBL_BR
		/// rather than typed in by the user.
		/// </summary>
		internal ParameterRangedViewModel H
		{
			get { return _parameterGroups[0].Parameters[3] as ParameterRangedViewModel; }
		}

		internal ParameterRangedViewModel W
		{
			get { return _parameterGroups[0].Parameters[4] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel T
		{
			get { return _parameterGroups[0].Parameters[5] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel TF
		{
			get { return _parameterGroups[0].Parameters[6] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel TB
		{
			get { return _parameterGroups[0].Parameters[7] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel ST
		{
			get { return _parameterGroups[0].Parameters[8] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel AL
		{
			get { return _parameterGroups[1].Parameters[0] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel AR
		{
			get { return _parameterGroups[1].Parameters[1] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel WS
		{
			get { return _parameterGroups[1].Parameters[2] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel TS
		{
			get { return _parameterGroups[1].Parameters[3] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel HD
		{
			get { return _parameterGroups[1].Parameters[4] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel HC
		{
			get { return _parameterGroups[1].Parameters[5] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel FA
		{
			get { return _parameterGroups[2].Parameters[0] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel FB
		{
			get { return _parameterGroups[2].Parameters[1] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel FS
		{
			get { return _parameterGroups[2].Parameters[2] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel FH
		{
			get { return _parameterGroups[2].Parameters[3] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel HB
		{
			get { return _parameterGroups[3].Parameters[0] as ParameterRangedViewModel; }
		}

		/// <summary>
		/// The pile count is an integer parameter, so its code reads and writes Value rather than
		/// ValueInner.
		/// </summary>
		public ParameterIntViewModel N
		{
			get { return _parameterGroups[3].Parameters[1] as ParameterIntViewModel; }
		}

		public ParameterRangedViewModel D
		{
			get { return _parameterGroups[3].Parameters[2] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel WN
		{
			get { return _parameterGroups[3].Parameters[3] as ParameterRangedViewModel; }
		}

		#endregion

		/// <summary>
		/// Order matters: index 0 shows no wings and index 1 shows wings, matching the Wings
		/// selector indices.
		/// </summary>
		static protected Collection<BitmapImage> _abutmentWings = new Collection<BitmapImage>(new BitmapImage[]
		{
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_NoWings_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_WithWings_Image)
		});

		/// <summary>
		/// Order matches the Foundation selector: 0 spread footing, 1 piles, 2 no foundation.
		/// </summary>
		static protected Collection<BitmapImage> _abutmentFoundation = new Collection<BitmapImage>(new BitmapImage[]
		{
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_WithFoundation_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_PiledFoundation_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_NoFoundation_Image)
		});

		/// <summary>
		/// Combined previews in wings-major order: the index is Wings.SelectedIndex * 3 +
		/// Foundation.SelectedIndex. For example, wings (1) with piles (1) gives 1*3+1 = 4, the
		/// WingsPiled image.
		/// </summary>
		static protected Collection<BitmapImage> _abutmentImages = new Collection<BitmapImage>(new BitmapImage[]
		{
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_NoWingsFoundation_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_NoWingsPiled_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_NoWingsNoFoundation_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_WingsFoundation_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_WingsPiled_Image),
			BridgePartViewModel.GetBitmapImage(Texts.CurvedBridge_Abutment_WingsNoFoundation_Image)
		});

		/// <summary>
		/// Wings and Foundation are positions 0 and 1 of _types, set by the order of the two Add
		/// calls in Init.
		/// </summary>
		public TypesViewModel Wings
		{
			get { return _types[0]; }
		}

		public TypesViewModel Foundation
		{
			get { return _types[1]; }
		}

		#endregion

		#region Constructor

		public AbutmentShapeViewModel()
		{ }

		/// <summary>
		/// Builds the selectors, the parameter groups, the preview and the units. The metric test
		/// reads the field _lengthUnit, not the argument, after base.Init has run.
		/// </summary>
		public override void Init(BridgePartsViewModel parent, string lengthUnit)
		{
			base.Init(parent, lengthUnit);

			_name = Texts.CurvedBridge_Abutment;
			_types.Add(new TypesViewModel(this, Texts.CurvedBridge_Abutment_AbutmentType, new[]
				{
					new TypeViewModel(_abutmentWings[0], Texts.CurvedBridge_Abutment_WithoutWings),
					new TypeViewModel(_abutmentWings[1], Texts.CurvedBridge_Abutment_WithWings)
				}));
			_types.Add(new TypesViewModel(this, Texts.CurvedBridge_Abutment_FoundationType, new[]
				{
					new TypeViewModel(_abutmentFoundation[0], Texts.CurvedBridge_Abutment_WithFoundation),
					new TypeViewModel(_abutmentFoundation[1], Texts.CurvedBridge_Abutment_PiledFoundation),
					new TypeViewModel(_abutmentFoundation[2], Texts.CurvedBridge_Abutment_WithoutFoundation)
				}));

			// Both branches create the same parameters in the same order and differ only in units
			// and default values. The metric branch mixes m and cm, while the imperial branch uses
			// ft throughout.
			if (UnitSystemConverter.MetricUnits.Contains(_lengthUnit))
			{
				// In this group h and w are disabled and carry an Auto SourceParameter pointing at
				// their own group and position. st is created hidden.
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_Dimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_LeftAlignmentOffset, "bl", "m", 0.3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateBL_BR),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_RightAlignmentOffset, "br", "m", 0.3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateBL_BR),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_GroundLevelOffset, "hg", "m", 1.5, 0.0, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateHG),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_Height, "h", "m", 5.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: false){ SourceParameter = new ParameterReference{ Type = ReferenceType.Auto, Group = 0, Param = 3 } },
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_Width, "w", "m", 10.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: false, updateFunc: UpdateW_N){ SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 4 } },
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BackWallThickness, "t", "cm", 40.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BearingWallFrontDistance, "tf", "cm", 40.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BearingWallBackDistance, "tb", "cm", 70.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateTB),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_SideWallThickness, "st", "cm", 0.0, 0.0, double.PositiveInfinity, false, enabled: true)
					}));
				// Wing-wall group. It starts visible, but ChangeTypeAbutment shows it only when
				// wings are selected.
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_WingWallsDimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_LeftAngle, "al", "°", 0.0, -_angleMax, _angleMax, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_RightAngle, "ar", "°", 0.0, -_angleMax, _angleMax, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_WingWallThickness, "ws", "m", 0.3, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_WingWallLength, "ts", "m", 3.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_SlantHeight, "hd", "m", 0.6, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BottomOffset, "hc", "m", 1.5, 0.0, double.PositiveInfinity, visible: true, enabled: true)
					}));
				// Spread-foundation group, shown only for foundation type 0.
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_FoundationDimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationFrontOffset, "fa", "cm", 60.0, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationBackOffset, "fb", "cm", 100.0, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationSideOffset, "fs", "cm", 60.0, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationHeight, "fh", "cm", 80.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true)
					}));
				// Pile group, shown only for foundation type 1. Both n and w trigger UpdateW_N, so
				// the limits on d and wn follow any change of count or width.
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_PilesDimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BearingWallHeight, "hb", "cm", 160.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterIntViewModel(this, Texts.CurvedBridge_Abutment_NumberOfPiles, "n", 4, 1, int.MaxValue, visible: true, enabled: true, updateFunc: UpdateW_N),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_ColumnDiameter, "d", "cm", 100.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateD),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_ColumnSpacing, "wn", "cm", 300.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateWN)
					}));
			}
			else
			{
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_Dimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_LeftAlignmentOffset, "bl", "ft", 1.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateBL_BR),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_RightAlignmentOffset, "br", "ft", 1.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateBL_BR),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_GroundLevelOffset, "hg", "ft", 5.0, 0.0, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateHG),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_Height, "h", "ft", 15.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: false){ SourceParameter = new ParameterReference{ Type = ReferenceType.Auto, Group = 0, Param = 3 } },
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_Width, "w", "ft", 30.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: false, updateFunc: UpdateW_N){ SourceParameter = new ParameterReference { Type = ReferenceType.Auto, Group = 0, Param = 4 } },
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BackWallThickness, "t", "ft", 1.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BearingWallFrontDistance, "tf", "ft", 1.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BearingWallBackDistance, "tb", "ft", 1.75, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateTB),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_SideWallThickness, "st", "ft", 0.0, 0.0, double.PositiveInfinity, false, enabled: true)
					}));
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_WingWallsDimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_LeftAngle, "al", "°", 0.0, -_angleMax, _angleMax, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_RightAngle, "ar", "°", 0.0, -_angleMax, _angleMax, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_WingWallThickness, "ws", "ft", 0.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_WingWallLength, "ts", "ft", 10.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_SlantHeight, "hd", "ft", 2.0, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BottomOffset, "hc", "ft", 4.0, 0.0, double.PositiveInfinity, visible: true, enabled: true)
					}));
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_FoundationDimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationFrontOffset, "fa", "ft", 2.0, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationBackOffset, "fb", "ft", 4.0, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationSideOffset, "fs", "ft", 2.0, 0.0, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_FoundationHeight, "fh", "ft", 3.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true)
					}));
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Abutment_PilesDimensions, new ParameterViewModel[]
					{
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_BearingWallHeight, "hb", "ft", 5.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true),
						new ParameterIntViewModel(this, Texts.CurvedBridge_Abutment_NumberOfPiles, "n", 4, 1, int.MaxValue, visible: true, enabled: true, updateFunc: UpdateW_N),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_ColumnDiameter, "d", "ft", 2.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateD),
						new ParameterRangedViewModel(this, Texts.CurvedBridge_Abutment_ColumnSpacing, "wn", "ft", 8.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, visible: true, enabled: true, updateFunc: UpdateWN)
					}));
			}
			// One image slot, starting with the first combined preview (no wings, spread
			// foundation). OnTypeChange replaces it.
			_imagesList.Add(new ImagesViewModel(parent, new[] { _abutmentImages.First() }));
			SetUnits(UnitType.Length, _lengthUnit);

			// Set last. Until then, the methods guarded by _complete ignore calls, so callbacks
			// fired while parameters are being built do not touch a half-built model.
			_complete = true;
		}

		#endregion

		#region Event methods

		/// <summary>
		/// A null argument refreshes both selectors, and a selector is told apart by its position
		/// in _types. The preview index is then recomputed from both selections. It always returns
		/// true.
		/// </summary>
		public override bool OnTypeChange(TypesViewModel types)
		{
			if (_complete)
			{
				if (types == null)
				{
					ChangeTypeAbutment(Wings);
					ChangeTypeFoundation(Foundation);
				}
				else if (_types.IndexOf(types) == 0)
					ChangeTypeAbutment(types);
				else if (_types.IndexOf(types) == 1)
					ChangeTypeFoundation(types);
				_imagesList[0].Images[0] = _abutmentImages[Wings.SelectedIndex * Foundation.Types.Count + Foundation.SelectedIndex];
			}
			return true;
		}

		public void ChangeTypeAbutment(TypesViewModel types)
		{
			// The assignment inside the condition sets the wing group's visibility to "wings
			// selected", and only in that case runs the uniform-definition check. "wt" then
			// rebuilds the wings part of the descriptor.
			if (_parameterGroups[1].Visible = types.SelectedIndex == 1)
				UpdateUniformDefinition();
			UpdateDescriptor("wt");
		}

		public void ChangeTypeFoundation(TypesViewModel types)
		{
			// Index 0 shows the footing group, 1 shows the pile group, and 2 hides both. "ft" then
			// rebuilds the foundation part of the descriptor.
			_parameterGroups[2].Visible = types.SelectedIndex == 0;
			_parameterGroups[3].Visible = types.SelectedIndex == 1;
			UpdateDescriptor("ft");
		}

		/// <summary>
		/// Recomputes everything derived from the pier: H from HG, W from BL/BR, and the wing
		/// angles from the bent angle.
		/// </summary>
		public override void UpdateParentDependentParameters()
		{
			base.UpdateParentDependentParameters();

			if (_complete)
			{
				UpdateHG();
				UpdateBL_BR();
				UpdateWingAngles();
				if (Wings.SelectedIndex == 1)
					UpdateUniformDefinition();
			}
		}

		/// <summary>
		/// Both angles take the negated bent angle. UpdateAbutmentWings negates again, so the
		/// descriptor receives the bent angle itself. For example, a bent angle of 0.2 gives AL =
		/// -0.2 and LeftWingAngle = 0.2.
		/// </summary>
		public void UpdateWingAngles()
		{
			AL.ValueInner = -Pier.PierNode.Bent.Angle;
			AR.ValueInner = -Pier.PierNode.Bent.Angle;
		}

		/// <summary>
		/// Sets lower limits from neighbouring parts. When part is the deck, bearing or girder set
		/// that changed, it is used directly; otherwise each part is looked up. TF and TB must be
		/// at least the bearing's values. BL and BR must be at least the deck offset minus the
		/// girder set's side distance plus half the bearing WP. For example, 1.0 - 0.4 + 0.3*0.5 =
		/// 0.75.
		/// </summary>
		public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
		{
			base.UpdateLayoutDependentParameters(part);

			if (_complete)
			{
				DeckShapeViewModel deckShapeBase = part as DeckShapeViewModel ?? _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == Texts.Menu_Decks).Parts.OfType<DeckShapeViewModel>().FirstOrDefault();
				if (deckShapeBase != null)
				{
					// The bearing is the one whose StationInner equals this abutment's station.
					BearingShapeViewModel bearing = part as BearingShapeViewModel ?? Parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Bearings).Parts.OfType<BearingShapeViewModel>().FirstOrDefault(item => item.StationInner == StationInner);
					if (bearing != null)
					{
						TF.MinValueInner = bearing.TF.ValueInner;
						TB.MinValueInner = bearing.TB.ValueInner;

						IEnumerable<GirderSetsViewModel> girderSets = Parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_GirderSets).Parts.OfType<GirderSetsViewModel>();
						GirderSetsViewModel girderSet = part as GirderSetsViewModel;
						// The passed girder set is used only if it starts here; otherwise the
						// first active set starting at this station is searched for.
						if (girderSet == null || !girderSet.ActiveStart || girderSet.StartStation != StationInner)
							girderSet = girderSets.FirstOrDefault(item => item.ActiveStart && item.StartStationInner == StationInner);
						if (girderSet != null)
						{
							BL.MinValueInner = deckShapeBase.BL.ValueInner - girderSet.LDS.ValueInner + bearing.WP.ValueInner * 0.5;
							BR.MinValueInner = deckShapeBase.BR.ValueInner - girderSet.RDS.ValueInner + bearing.WP.ValueInner * 0.5;
							UpdateBL_BR();
						}
						// The same is done for a girder set ending here. If both exist, the end
						// values are written last and replace the start limits.
						girderSet = part as GirderSetsViewModel;
						if (girderSet == null || !girderSet.ActiveEnd || girderSet.EndStation != StationInner)
							girderSet = girderSets.FirstOrDefault(item => item.ActiveEnd && item.EndStationInner == StationInner);
						if (girderSet != null)
						{
							BL.MinValueInner = deckShapeBase.BL.ValueInner - girderSet.LDE.ValueInner + bearing.WP.ValueInner * 0.5;
							BR.MinValueInner = deckShapeBase.BR.ValueInner - girderSet.RDE.ValueInner + bearing.WP.ValueInner * 0.5;
							UpdateBL_BR();
						}
					}
				}
			}
		}

		/// <summary>
		/// A change of TB affects neighbouring layouts. This abutment is therefore passed to the
		/// first deck shape and to the first and last girder sets so they can recompute their own
		/// limits.
		/// </summary>
		internal void UpdateTB()
		{
			BridgePartsViewModel deckGroup = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == Texts.Menu_Decks);
			if (deckGroup != null)
			{
				DeckShapeViewModel deckShape = deckGroup.Parts.FirstOrDefault() as DeckShapeViewModel;
				if (deckShape != null)
					deckShape.UpdateLayoutDependentParameters(this);
			}

			BridgePartsViewModel girderSetsGroup = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == Texts.Menu_GirderSets);
			if (girderSetsGroup != null)
			{
				GirderSetsViewModel girderSetsStart = girderSetsGroup.Parts.FirstOrDefault() as GirderSetsViewModel;
				if (girderSetsStart != null)
					girderSetsStart.UpdateLayoutDependentParameters(this);
				GirderSetsViewModel girderSetsEnd = girderSetsGroup.Parts.LastOrDefault() as GirderSetsViewModel;
				if (girderSetsEnd != null)
					girderSetsEnd.UpdateLayoutDependentParameters(this);
			}
		}

		/// <summary>
		/// Width is the pier's total length plus both offsets. For example, 12 + (0.3 + 0.3) =
		/// 12.6.
		/// </summary>
		internal void UpdateBL_BR()
		{
			W.ValueInner = Pier.LengthTotal + (BL.ValueInner + BR.ValueInner);
		}

		/// <summary>
		/// The assignment in the condition shows wn only when there is more than one pile. The
		/// spacing limit (W - D)/(N - 1) keeps the outer piles inside the width: W = 10, D = 1, N =
		/// 4 gives a maximum spacing of 3. D is also capped by the spacing and by W/N, reduced by
		/// DoublePrecision.
		/// </summary>
		internal void UpdateW_N()
		{
			if (WN.Visible = N.Value > 1)
			{
				WN.MaxValueInner = (W.ValueInner - D.ValueInner) / (N.Value - 1);
				D.MaxValueInner = Math.Min(WN.ValueInner, W.ValueInner / N.Value * (1.0 - ParameterRangedViewModel.DoublePrecision));
			}
			else
			{
				// With a single pile the spacing is hidden. D may reach the full width, and WN is
				// capped at D.
				D.MaxValueInner = W.ValueInner;
				WN.MaxValueInner = D.ValueInner;
			}
		}

		/// <summary>
		/// H is the distance from the grade line to the ground plus HG. The unit is copied first so
		/// that H displays in HG's unit.
		/// </summary>
		internal void UpdateHG()
		{
			H.Unit = HG.Unit;
			H.ValueInner = Pier.PglToGroundDistanceInner + HG.ValueInner;
		}

		/// <summary>
		/// Keeps spacing at least equal to the diameter; UpdateWN applies the matching upper limit
		/// on D.
		/// </summary>
		internal void UpdateD()
		{
			WN.MinValueInner = D.ValueInner;
		}

		internal void UpdateWN()
		{
			D.MaxValueInner = WN.ValueInner;
		}

		#endregion

		#region BridgeDescriptor methods

		/// <summary>
		/// Builds one circular column of diameter D at the given transverse position, with
		/// half-widths D/2 and no foundation of its own.
		/// </summary>
		internal PillarDescriptor CreatePillarDescriptor(double position)
		{
			return new PillarDescriptor()
				{
					SectionPosition = position,
					SectionType = PillarSectionType.Circular,
					LeftWidth = D.ValueInner * 0.5,
					RightWidth = D.ValueInner * 0.5,
					Thickness = D.ValueInner,
					Foundation = null
				};
		}

		/// <summary>
		/// Splits W around the offset difference so that LeftWidth + RightWidth always equals W.
		/// For example, W = 12.6, BL = 0.5, BR = 0.3 gives an offset of 0.2, a left width of 6.5
		/// and a right width of 6.1.
		/// </summary>
		internal void UpdateAbutmentWidth(AbutmentDescriptor abutment)
		{
			abutment.LeftOffset = BL.ValueInner;
			abutment.RightOffset = BR.ValueInner;
			double offset = BL.ValueInner - BR.ValueInner;
			abutment.LeftWidth = W.ValueInner * 0.5 + offset;
			abutment.RightWidth = W.ValueInner * 0.5 - offset;
		}

		/// <summary>
		/// Writes the width first, then the wall thicknesses. FoundationElevation = Pgl - H is the
		/// inverse of what UpdateFromAbutmentCap reads back.
		/// </summary>
		internal void UpdateAbutmentCap(AbutmentDescriptor abutment)
		{
			UpdateAbutmentWidth(abutment);
			abutment.WallThickness = T.ValueInner;
			abutment.BackroundThickness = TB.ValueInner;
			abutment.ForegroundThickness = TF.ValueInner;
			abutment.SideWallThickness = ST.ValueInner;
			abutment.FoundationElevation = Pier.Pgl - H.ValueInner;
		}

		/// <summary>
		/// Rebuilds the pile list around the centre BR - BL, reusing an existing list. The write
		/// order is relied on by UpdateFromAbutmentColumnsCountAndSpacing, which takes the spacing
		/// from the first two entries.
		/// </summary>
		internal void UpdateAbutmentColumnsCountAndSpacing(AbutmentDescriptor abutment)
		{
			if (abutment.Pillars == null)
				abutment.Pillars = new List<PillarDescriptor>();
			else
				abutment.Pillars.Clear();

			double newWDiv2 = BR.ValueInner - BL.ValueInner;

			// Odd count: a centre pile, then pairs at ±i*WN. N = 3, WN = 3 around 0 gives 0, 3,
			// -3.
			if (N.Value % 2 != 0)
			{
				abutment.Pillars.Add(CreatePillarDescriptor(newWDiv2));
				for (int i = 1; i <= N.Value / 2; i++)
				{
					abutment.Pillars.Add(CreatePillarDescriptor(newWDiv2 + i * WN.ValueInner));
					abutment.Pillars.Add(CreatePillarDescriptor(newWDiv2 - i * WN.ValueInner));
				}
			}
			else
			{
				// Even count: pairs at ±(i*WN + WN/2), so no pile sits on the centre. N = 4, WN =
				// 3 gives 1.5, -1.5, 4.5, -4.5.
				double newWNDiv2 = WN.ValueInner * 0.5;
				for (int i = 0; i < N.Value / 2; i++)
				{
					double pos = i * WN.ValueInner + newWNDiv2;
					abutment.Pillars.Add(CreatePillarDescriptor(newWDiv2 + pos));
					abutment.Pillars.Add(CreatePillarDescriptor(newWDiv2 - pos));
				}
			}
		}

		/// <summary>
		/// Only one support form is kept: a footing clears Pillars, piles clear Foundation, and
		/// type 2 clears both. The footing widths are read from Abutment, the descriptor this view
		/// model holds; UpdateDescriptor passes that same object, and there it must already have
		/// its widths set.
		/// </summary>
		internal void UpdateAbutmentFoundation(AbutmentDescriptor abutment)
		{
			switch (Foundation.SelectedIndex)
			{
				case 0:
					// Footing size derives from the cap: each side gets FS, the front is TF + FA,
					// and the back is WS + TB + FB.
					abutment.Foundation = new FoundationDescriptor()
						{
							Height = FH.ValueInner,
							LeftWidth = Abutment.LeftWidth + FS.ValueInner,
							RightWidth = Abutment.RightWidth + FS.ValueInner,
							FrontThickness = TF.ValueInner + FA.ValueInner,
							BackThickness = WS.ValueInner + TB.ValueInner + FB.ValueInner
						};
					abutment.Pillars = null;
					break;
				case 1:
					// Piles replace the footing and add a cap of height HB above them.
					abutment.CapHeight = HB.ValueInner;
					abutment.Foundation = null;
					UpdateAbutmentColumnsCountAndSpacing(abutment);
					break;
				case 2:
					abutment.Foundation = null;
					abutment.Pillars = null;
					break;
			}
		}

		/// <summary>
		/// Index 0 removes wings. Index 1 builds them, negating the view angles back to the
		/// descriptor's sign.
		/// </summary>
		internal void UpdateAbutmentWings(AbutmentDescriptor abutment)
		{
			switch (Wings.SelectedIndex)
			{
				case 0:
					abutment.Wings = null;
					break;
				case 1:
					abutment.Wings = new WingsDescriptor()
					{
						LeftWingAngle = -AL.ValueInner,
						RightWingAngle = -AR.ValueInner,
						WingwallBottomHeightOffset = HC.ValueInner,
						WingwallUndercutHeight = HD.ValueInner,
						WingwallThickness = WS.ValueInner,
						WingwallLength = TS.ValueInner
					};
					break;
			}
		}

		/// <summary>
		/// Inverse of UpdateAbutmentWidth: the width is restored as the sum of both half-widths.
		/// </summary>
		internal void UpdateFromAbutmentWidth(AbutmentDescriptor abutment)
		{
			BL.ValueInner = abutment.LeftOffset;
			BR.ValueInner = abutment.RightOffset;
			W.ValueInner = abutment.LeftWidth + abutment.RightWidth;
		}

		internal void UpdateFromAbutmentCap(AbutmentDescriptor abutment)
		{
			UpdateFromAbutmentWidth(abutment);
			T.ValueInner = abutment.WallThickness;
			TB.ValueInner = abutment.BackroundThickness;
			TF.ValueInner = abutment.ForegroundThickness;
			ST.ValueInner = abutment.SideWallThickness;
			// Inverse of the elevation formula in UpdateAbutmentCap.
			H.ValueInner = Pier.Pgl - abutment.FoundationElevation;
		}

		/// <summary>
		/// Count is taken from the list, the diameter from the first pillar, and the spacing from
		/// the distance between the first two. With the order written by
		/// UpdateAbutmentColumnsCountAndSpacing, that distance equals WN for both odd and even
		/// counts.
		/// </summary>
		internal void UpdateFromAbutmentColumnsCountAndSpacing(AbutmentDescriptor abutment)
		{
			N.Value = abutment.Pillars.Count;
			PillarDescriptor pillar = abutment.Pillars.FirstOrDefault();
			if (pillar != null)
			{
				D.ValueInner = pillar.Thickness;
				if (abutment.Pillars.Count > 1)
					WN.ValueInner = Math.Abs(abutment.Pillars[1].SectionPosition - pillar.SectionPosition);
			}
		}

		internal void UpdateFromAbutmentFoundation(AbutmentDescriptor abutment)
		{
			// Any pile makes the type piled (1); otherwise a footing gives 0, and neither gives 2.
			// The selection is set before the switch, which reads it back.
			Foundation.SelectedType = Foundation.Types[abutment.Pillars == null || abutment.Pillars.Count == 0 ? abutment.Foundation != null ? 0 : 2 : 1];
			switch (Foundation.SelectedIndex)
			{
				case 0:
					FH.ValueInner = abutment.Foundation.Height;
					// Side offset is half the footing width beyond the abutment width. For
					// example, (7.1 + 6.7 - 12.6) / 2 = 0.6.
					FS.ValueInner = (abutment.Foundation.RightWidth + abutment.Foundation.LeftWidth - (abutment.RightWidth + abutment.LeftWidth)) / 2.0;
					FA.ValueInner = abutment.Foundation.FrontThickness - TF.ValueInner;
					FB.ValueInner = abutment.Foundation.BackThickness - WS.ValueInner - TB.ValueInner;
					break;
				case 1:
					HB.ValueInner = abutment.CapHeight;
					UpdateFromAbutmentColumnsCountAndSpacing(abutment);
					break;
				case 2:
					break;
			}
		}

		internal void UpdateFromAbutmentWings(AbutmentDescriptor abutment)
		{
			// Wings present select index 1. The angles are negated back to the view's sign.
			Wings.SelectedType = Wings.Types[abutment.Wings == null ? 0 : 1];
			switch (Wings.SelectedIndex)
			{
				case 0:
					break;
				case 1:
					AL.ValueInner = -abutment.Wings.LeftWingAngle;
					AR.ValueInner = -abutment.Wings.RightWingAngle;
					HC.ValueInner = abutment.Wings.WingwallBottomHeightOffset;
					HD.ValueInner = abutment.Wings.WingwallUndercutHeight;
					WS.ValueInner = abutment.Wings.WingwallThickness;
					TS.ValueInner = abutment.Wings.WingwallLength;
					break;
			}
		}

		/// <summary>
		/// The shared descriptor as an AbutmentDescriptor, or null when it is of another type.
		/// </summary>
		public AbutmentDescriptor Abutment
		{
			get { return _descriptor as AbutmentDescriptor; }
		}

		/// <summary>
		/// The descriptor is owned by the pier node, so this view model always works on the pier's
		/// instance.
		/// </summary>
		public override void GetActualDescriptor()
		{
			_descriptor = Pier.PierNode.Descriptor;
		}

		/// <summary>
		/// Fetches the pier's descriptor, applies defaults without reshaping (which only copies the
		/// deck offsets and recomputes derived values), and then writes every value into it.
		/// </summary>
		public override void CreateDescriptor(BridgeDescriptor bridgeDescriptor)
		{
			GetActualDescriptor();
			SetDefaultValues(Parent.Parent.Bridge.RoadPartInstance, false);
			UpdateDescriptor();
		}

		public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
		{
			_descriptor = null;
		}

		/// <summary>
		/// Full write; force is not used. Cap comes before foundation because the footing widths
		/// read the LeftWidth and RightWidth set by the cap step.
		/// </summary>
		public override void UpdateDescriptor(bool force = false)
		{
			AbutmentDescriptor abutment = Abutment;
			abutment.GenerateCap = true;
			UpdateAbutmentCap(abutment);
			UpdateAbutmentFoundation(abutment);
			UpdateAbutmentWings(abutment);
		}

		/// <summary>
		/// Writes only the descriptor fields that depend on the named parameter. Any exception is
		/// caught and discarded, so a failing write leaves the descriptor partly updated without
		/// notice.
		/// </summary>
		public override void UpdateDescriptor(string parameterName, bool force = false)
		{
			try
			{
				if (_complete)
				{
					// Changes are written only for a visible parameter, so values in hidden groups
					// never reach the descriptor. The type keys "wt" and "ft" match no parameter
					// and always pass.
					ParameterViewModel parameter = ParameterGroups.SelectMany(item => item.Parameters).FirstOrDefault(item => item.ClearSymbol == parameterName);
					if (parameter == null || parameter.Visible)
					{
						AbutmentDescriptor abutment = Abutment;
						// bl, br and w all recompute both half-widths. Wing and footing fields are
						// written only if that part exists. n and wn rebuild the piles only when
						// piled. d resizes the existing pillars in place without moving them.
						switch (parameterName)
						{
							case "bl":
							case "br":
							case "w":
								UpdateAbutmentWidth(abutment);
								break;
							case "t":
								abutment.WallThickness = T.ValueInner;
								break;
							case "tb":
								abutment.BackroundThickness = TB.ValueInner;
								break;
							case "tf":
								abutment.ForegroundThickness = TF.ValueInner;
								break;
							case "st":
								abutment.SideWallThickness = ST.ValueInner;
								break;
							case "h":
								abutment.FoundationElevation = Pier.Pgl - H.ValueInner;
								break;
							case "al":
								if (abutment.Wings != null)
									abutment.Wings.LeftWingAngle = -AL.ValueInner;
								break;
							case "ar":
								if (abutment.Wings != null)
									abutment.Wings.RightWingAngle = -AR.ValueInner;
								break;
							case "ws":
								if (abutment.Wings != null)
									abutment.Wings.WingwallThickness = WS.ValueInner;
								break;
							case "ts":
								if (abutment.Wings != null)
									abutment.Wings.WingwallLength = TS.ValueInner;
								break;
							case "hd":
								if (abutment.Wings != null)
									abutment.Wings.WingwallUndercutHeight = HD.ValueInner;
								break;
							case "hc":
								if (abutment.Wings != null)
									abutment.Wings.WingwallBottomHeightOffset = HC.ValueInner;
								break;
							case "fa":
								if (abutment.Foundation != null)
									abutment.Foundation.FrontThickness = TF.ValueInner + FA.ValueInner;
								break;
							case "fb":
								if (abutment.Foundation != null)
									abutment.Foundation.BackThickness = WS.ValueInner + TB.ValueInner + FB.ValueInner;
								break;
							case "fs":
								if (abutment.Foundation != null)
								{
									abutment.Foundation.LeftWidth = abutment.LeftWidth + FS.ValueInner;
									abutment.Foundation.RightWidth = abutment.RightWidth + FS.ValueInner;
								}
								break;
							case "fh":
								if (abutment.Foundation != null)
									abutment.Foundation.Height = FH.ValueInner;
								break;
							case "hb":
								abutment.CapHeight = HB.ValueInner;
								break;
							case "n":
							case "wn":
								if (Foundation.SelectedIndex == 1)
									UpdateAbutmentColumnsCountAndSpacing(abutment);
								break;
							case "d":
								if (abutment.Pillars != null)
									foreach (PillarDescriptor pillar in abutment.Pillars)
									{
										pillar.LeftWidth = D.ValueInner * 0.5;
										pillar.RightWidth = D.ValueInner * 0.5;
										pillar.Thickness = D.ValueInner;
									}
								break;
							case "wt":
								UpdateAbutmentWings(abutment);
								break;
							case "ft":
								UpdateAbutmentFoundation(abutment);
								break;
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Reads from a new AbutmentDescriptor built from the current one rather than from the live
		/// instance. HG is derived from H so that the ground offset matches the stored foundation
		/// elevation.
		/// </summary>
		protected override void UpdateFromDescriptor()
		{
			AbutmentDescriptor abutment = Abutment;
			if (abutment != null)
			{
				abutment = new AbutmentDescriptor(abutment);

				H.ValueInner = Pier.Pgl - abutment.FoundationElevation;
				HG.ValueInner = H.ValueInner - Pier.PglToGroundDistanceInner;

				UpdateFromAbutmentCap(abutment);
				UpdateFromAbutmentFoundation(abutment);
				UpdateFromAbutmentWings(abutment);
			}
		}

		/// <summary>
		/// With reshape and a road part that has sections, every dimension is scaled from BL =
		/// W/15. For example, a total length of 12 gives BL = BR = 0.8, TF = 1.04, TB = 1.6, WS =
		/// 0.48 and TS = 8. The deck's offsets then override BL and BR in every case, and the
		/// derived values and images are refreshed.
		/// </summary>
		public override void SetDefaultValues(RoadPart roadPart, bool reshape)
		{
			if (reshape && roadPart != null && roadPart.RoadSections != null && roadPart.RoadSections.Count > 0)
			{
				double pierHeight = Pier.PglToGroundDistanceInner;
				// Lower limit for HG: the larger of 1e6 times DoublePrecision and 2*10^(1 - digits
				// after the dot). Two digits, for example, give 0.2.
				double digitsAddition = Math.Max(1000000.0 * ParameterRangedViewModel.DoublePrecision, 2.0 * Math.Pow(10, 1.0 - FormatTypedConverter.GetDigitsAfterDot(new Tuple<int, string>(1, _lengthUnit))));

				// W is only a temporary basis for BL. UpdateParentDependentParameters later resets
				// it to LengthTotal + BL + BR.
				W.ValueInner = Pier.LengthTotal;
				BL.ValueInner = BR.ValueInner = W.ValueInner / 15.0;
				HG.ValueInner = Math.Max(pierHeight * 0.2, digitsAddition);
				H.ValueInner = pierHeight + HG.ValueInner;

				T.ValueInner = BL.ValueInner;
				TF.ValueInner = BL.ValueInner * 1.3;
				TB.ValueInner = BL.ValueInner * 2.0;
				ST.ValueInner = 0.0;

				WS.ValueInner = BL.ValueInner * 0.6;
				TS.ValueInner = BL.ValueInner * 10.0;
				HD.ValueInner = BL.ValueInner * 2.0;
				HC.ValueInner = BL.ValueInner * 3.0;

				FA.ValueInner = BL.ValueInner * 2.0;
				FB.ValueInner = BL.ValueInner * 4.0;
				FS.ValueInner = BL.ValueInner * 2.0;
				FH.ValueInner = BL.ValueInner * 3.0;
				// HB is taken from H, not from BL.
				HB.ValueInner = H.ValueInner * 0.2;

				D.ValueInner = BL.ValueInner * 0.6;
				WN.ValueInner = BL.ValueInner * 1.2;
			}
			var deck = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == Texts.Menu_Decks).Parts.FirstOrDefault() as DeckShapeViewModel;
			if (deck != null)
			{
				BL.ValueInner = deck.BL.ValueInner;
				BR.ValueInner = deck.BR.ValueInner;
			}
			UpdateParentDependentParameters();
			OnTypeChange(null);

			base.SetDefaultValues(roadPart, reshape);
		}

		/// <summary>
		/// When this abutment is in uniform mode, every sibling abutment whose pier skew angle
		/// differs is switched out of uniform mode and has its wing angles recomputed from its own
		/// pier. The change notification is raised for this instance.
		/// </summary>
		public void UpdateUniformDefinition()
		{
			if (UniformDefinition)
			{
				bool uniformDefinitionCopy = true;
				foreach (BridgePartViewModel partViewModel in Parent.Parts)
				{
					AbutmentShapeViewModel abutment = partViewModel as AbutmentShapeViewModel;
					if (abutment != null && abutment.Pier.SkewAngleInner != Pier.SkewAngleInner)
					{
						uniformDefinitionCopy = false;

						abutment.UniformDefinition = uniformDefinitionCopy;
						abutment.UpdateWingAngles();
					}
				}

				OnPropertyChanged("UniformDefinition");
			}
		}

		#endregion

		#region Setting methods

		/// <summary>
		/// An abutment at a position above 0 in the parent's parts binds to the first pier, and the
		/// one at position 0 binds to the last. The counter i is not used.
		/// </summary>
		protected override void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i, bool clone = false)
		{
			Descriptor descriptor;
			if (_parent.Parts.IndexOf(this) > 0)
				descriptor = (bridgeDescriptor.SubStructure.Piers.First()).Descriptor;
			else
				descriptor = (bridgeDescriptor.SubStructure.Piers.Last()).Descriptor;

			SetDescriptor(descriptor, clone);
		}

		internal override Descriptor Descriptor
		{
			get { return base.Descriptor; }
			// Setting the descriptor also stores it on the pier node, cast to SupportDescriptor,
			// so both sides share one instance; a value of another type stores null.
			set { base.Descriptor = Pier.PierNode.Descriptor = value as SupportDescriptor; }
		}

		#endregion
	}

	#endregion
}
