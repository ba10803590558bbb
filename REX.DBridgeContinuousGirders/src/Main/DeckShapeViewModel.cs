/*
 * Edits the deck slab and haunch cross-section of a bridge superstructure through two parameter
 * groups (dimensions, then haunch) and a haunch-type selector, all built in Init with metric or
 * imperial defaults. Edited values are written to two descriptors: a deck descriptor held in the
 * base _descriptor field and a haunch description in _descriptor2. They are written either all at
 * once by UpdateDescriptor() or one field at a time by parameter name, and UpdateFromDescriptor
 * reads both back into the parameters. The Update* callbacks keep the parameters' allowed ranges
 * consistent with each other and tell dependent menu parts to refresh. Init must run first,
 * because every parameter accessor indexes into the groups and types it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using REX.DBridgeContinuousGirders.Resources.Strings;
using static CommonConverters.FormatTypedConverter;

namespace REX.DBridgeContinuousGirders.Main
{
	public class DeckShapeViewModel : BridgePartViewModel
	{
		#region Parameters

		/// <summary>
		/// Holds the haunch description, paired with the base _descriptor that holds the deck; it
		/// is set by CreateDescriptor, SetDescriptor and SetDescriptor2, and cleared by
		/// RemoveDescriptor.
		/// </summary>
		protected object _descriptor2;
		/// <summary>
		/// These accessors depend on the exact order of parameters added in Init, so inserting or
		/// reordering an entry there shifts every accessor after it; the `as` cast yields null if
		/// an entry is not a ranged parameter.
		/// </summary>
		public ParameterRangedViewModel H { get { return _parameterGroups[0].Parameters[0] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel BL { get { return _parameterGroups[0].Parameters[1] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel BR { get { return _parameterGroups[0].Parameters[2] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel DS { get { return _parameterGroups[0].Parameters[3] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel DE { get { return _parameterGroups[0].Parameters[4] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel WM { get { return _parameterGroups[0].Parameters[5] as ParameterRangedViewModel; } }

		public ParameterRangedViewModel HM { get { return _parameterGroups[1].Parameters[0] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel W { get { return _parameterGroups[1].Parameters[1] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel A { get { return _parameterGroups[1].Parameters[2] as ParameterRangedViewModel; } }
		public ParameterRangedViewModel HF { get { return _parameterGroups[1].Parameters[3] as ParameterRangedViewModel; } }

		/// <summary>
		/// The selected index of this selector is cast directly to HaunchType elsewhere, so index
		/// 0, 1 and 2 must line up with the enum values.
		/// </summary>
		public TypesViewModel Type { get { return _types[0]; } }

		#endregion

		public DeckShapeViewModel() { }

		/// <summary>
		/// These are the selector thumbnails. _deckImages below holds the matching single preview
		/// images, and both lists are indexed by the selected haunch type.
		/// </summary>
		protected static System.Collections.ObjectModel.Collection<System.Windows.Media.Imaging.BitmapImage> _deckTypes =
			new System.Collections.ObjectModel.Collection<System.Windows.Media.Imaging.BitmapImage> {
				GetBitmapImage(Texts.CurvedBridge_Deck_Haunch_Straight_Image),
				GetBitmapImage(Texts.CurvedBridge_Deck_Haunch_Angle_Image),
				GetBitmapImage(Texts.CurvedBridge_Deck_Haunch_AngleAndStraight_Image)
			};

		protected static System.Collections.ObjectModel.Collection<System.Windows.Media.Imaging.BitmapImage> _deckImages =
			new System.Collections.ObjectModel.Collection<System.Windows.Media.Imaging.BitmapImage> {
				GetBitmapImage(Texts.CurvedBridge_Deck_Haunch_Straight_Image_Single),
				GetBitmapImage(Texts.CurvedBridge_Deck_Haunch_Angle_Image_Single),
				GetBitmapImage(Texts.CurvedBridge_Deck_Haunch_AngleAndStraight_Image_Single)
			};

		#region Methods

		public override void Init(BridgePartsViewModel parent, string lengthUnit)
		{
			base.Init(parent, lengthUnit);
			_name = Texts.CurvedBridge_Deck;

			// The order of these three entries defines the index-to-HaunchType mapping used by the
			// casts in UpdateDescriptor and UpdateFromDescriptor.
			_types.Add(new TypesViewModel(this, Texts.CurvedBridge_Deck_HaunchType, new[] {
				new TypeViewModel(_deckTypes[0], Texts.CurvedBridge_Deck_Straight),
				new TypeViewModel(_deckTypes[1], Texts.CurvedBridge_Deck_Angle),
				new TypeViewModel(_deckTypes[2], Texts.CurvedBridge_Deck_AngleAndStraight)
			}, true, true, 0));

			// Only the default values and unit labels differ between the two branches; both build
			// the same parameters in the same order.
			if (CommonConverters.UnitSystemConverter.MetricUnits.Contains(lengthUnit))
			{
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Deck_Dimensions, new ParameterViewModel[] {
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_Thickness, "h", "cm", 25.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetLeft, "bl", "cm", 35.0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetRight, "br", "cm", 35.0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetStart, "ds", "cm", 60.0, 0, double.PositiveInfinity, true, true, UpdateDS_DE),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetEnd, "de", "cm", 60.0, 0, double.PositiveInfinity, true, true, UpdateDS_DE),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_MinimalWidthAtPier, "wm", "cm", 20.0, 0, double.PositiveInfinity, false, false, UpdateWM)
				}, true));

				// The angle's upper bound is Math.PI * 0.5, so its inner value is in radians, as
				// Math.Tan and Math.Atan expect further down.
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Deck_Haunch, new[] {
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_HaunchMinHeight, "hmin", "cm", 1.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHM),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_HaunchWidth, "w", "cm", 30.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_Angle, "a", "°", 45.0, 0.2617993877991494, Math.PI * 0.5, false, true),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_TopPartHeight, "hf", "cm", 5.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateHF)
				}, true));
			}
			else
			{
				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Deck_Dimensions, new[] {
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_Thickness, "h", "in", 12.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetLeft, "bl", "in", 15.0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetRight, "br", "in", 15.0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetStart, "ds", "ft", 1.5, 0, double.PositiveInfinity, true, true, UpdateDS_DE),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_OffsetEnd, "de", "ft", 1.5, 0, double.PositiveInfinity, true, true, UpdateDS_DE),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_MinimalWidthAtPier, "wm", "ft", 0.6, 0, double.PositiveInfinity, false, false, UpdateWM)
				}, true));

				_parameterGroups.Add(new ParameterGroupViewModel(Texts.CurvedBridge_Deck_Haunch, new[] {
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_HaunchMinHeight, "hmin", "in", 1.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateHM),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_HaunchWidth, "w", "ft", 1.0, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, UpdateW),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_Angle, "a", "°", 45.0, 0.2617993877991494, Math.PI * 0.5, false, true),
					new ParameterRangedViewModel(this, Texts.CurvedBridge_Deck_TopPartHeight, "hf", "in", 0.5, PropertyValidation.DoubleNonZero, double.PositiveInfinity, false, true, UpdateHF)
				}, true));
			}

			// The preview starts with the first single image; OnTypeChange replaces entry 0
			// whenever the haunch type changes.
			_imagesList.Add(new ImagesViewModel(parent, new[] { _deckImages[0] }));

			// _complete is set only after units are applied, so handlers that check it ignore
			// changes fired while the view model is still being built.
			SetUnits(CommonConverters.UnitType.Length, _lengthUnit);
			_complete = true;
		}

		/// <summary>
		/// Returns null when valid, otherwise the first failing message. The base checks run first,
		/// and the structural checks run only if those pass, so the base message takes priority.
		/// </summary>
		protected override string ValidateParameterGroups()
		{
			var result = base.ValidateParameterGroups();
			if (result == null)
			{
				if (_types.Count < 1)
					result = Texts.CurvedBridge_WrongParameters_MissingCategories;
				else if (_parameterGroups.Count < 2)
					result = Texts.CurvedBridge_WrongParameters_MissingGroups;
				else if (Type.Types.Count < 3)
					result = Texts.CurvedBridge_WrongParameters_MissingTypes;
				else if (_parameterGroups[0].Parameters.Count < 3 || _parameterGroups[1].Parameters.Count < 4)
					result = Texts.CurvedBridge_WrongParameters_MissingParameters;
			}
			return result;
		}

		/// <summary>
		/// For the straight type (index 0) both the angle and top-part height are hidden, index 1
		/// shows only the angle, and index 2 shows only the top-part height. The method always
		/// returns true.
		/// </summary>
		public override bool OnTypeChange(TypesViewModel types)
		{
			if (_complete)
			{
				switch (Type.SelectedIndex)
				{
					case 0:
						_imagesList[0].Images[0] = _deckImages[0];
						A.Visible = false;
						HF.Visible = false;
						break;
					case 1:
						_imagesList[0].Images[0] = _deckImages[1];
						A.Visible = true;
						HF.Visible = false;
						break;
					case 2:
						_imagesList[0].Images[0] = _deckImages[2];
						A.Visible = false;
						HF.Visible = true;
						break;
				}
				// For type 2 the haunch minimum height may not fall below the top part, e.g. HF 5
				// cm makes HM's minimum 5 cm; other types drop back to the non-zero floor.
				HM.MinValueInner = Type.SelectedIndex == 2 ? HF.ValueInner : PropertyValidation.DoubleNonZero;
				UpdateDescriptor("ht");
			}
			return true;
		}

		/// <summary>
		/// Each of these is null when no descriptor is held or when the held object is of another
		/// type; every update method checks for that.
		/// </summary>
		public DeckDescriptor Deck => _descriptor as DeckDescriptor;
		public HaunchDescription Haunch => _descriptor2 as HaunchDescription;

		/// <summary>
		/// Existing descriptors are kept and only missing ones are taken from the bridge. Defaults
		/// are applied without reshaping, so only the base defaults run, and everything is then
		/// pushed out.
		/// </summary>
		public override void CreateDescriptor(BridgeDescriptor descriptor)
		{
			if (Deck == null)
				_descriptor = descriptor.SuperStructure.Deck;
			if (Haunch == null)
				_descriptor2 = descriptor.SuperStructure.Haunch;
			SetDefaultValues(Parent.Parent.Bridge == null ? null : Parent.Parent.Bridge.RoadPartInstance, false);
			UpdateDescriptor(false);
		}

		public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
		{
			_descriptor = null;
			_descriptor2 = null;
		}

		/// <summary>
		/// Writes all values regardless of _complete. The upper haunch widths are derived only for
		/// Angle and SimpleAngle; other types leave them untouched.
		/// </summary>
		public override void UpdateDescriptor(bool force = false)
		{
			if (Deck != null)
			{
				Deck.Height = H.ValueInner;
				Deck.LeftOffset = BL.ValueInner;
				Deck.RightOffset = BR.ValueInner;
				Deck.Offset.Start = DS.ValueInner;
				Deck.Offset.End = DE.ValueInner;
			}
			if (Haunch != null)
			{
				Haunch.Type = (HaunchType)Type.SelectedIndex;
				Haunch.MinimumHeight = HM.ValueInner;
				Haunch.Hf = HF.ValueInner;
				Haunch.Width = W.ValueInner;
				switch (Haunch.Type)
				{
					case HaunchType.Angle:
						// Horizontal run of the sloped side plus half the haunch width, e.g.
						// MinimumHeight 1.5, angle π/4 (tan 1) and Width 30 give 1.5 + 15 = 16.5
						// on both sides.
						Haunch.UpperLeftWidth = Haunch.UpperRightWidth = Haunch.MinimumHeight / Math.Tan(A.ValueInner) + Haunch.Width * 0.5;
						break;
					case HaunchType.SimpleAngle:
						// For this type the top-part height is used as the extra width, e.g. Hf 5
						// and Width 30 give 5 + 15 = 20.
						Haunch.UpperLeftWidth = Haunch.UpperRightWidth = Haunch.Hf + Haunch.Width * 0.5;
						break;
				}
			}
		}

		/// <summary>
		/// Does nothing unless construction is complete and both descriptors exist. Exceptions are
		/// swallowed, so a failing update leaves the descriptors partly written without any error.
		/// </summary>
		public override void UpdateDescriptor(string parameterName, bool force = false)
		{
			try
			{
				if (_complete)
				{
					var deck = Deck;
					var haunch = Haunch;
					if (deck != null && haunch != null)
					{
						switch (parameterName)
						{
							case "h":
								deck.Height = H.ValueInner;
								break;
							case "bl":
								deck.LeftOffset = BL.ValueInner;
								break;
							case "br":
								deck.RightOffset = BR.ValueInner;
								break;
							case "ds":
								deck.Offset.Start = DS.ValueInner;
								break;
							case "de":
								deck.Offset.End = DE.ValueInner;
								break;
							case "hmin":
								haunch.MinimumHeight = HM.ValueInner;
								break;
							case "w":
								haunch.Width = W.ValueInner;
								break;
							// Changing the angle only recomputes the derived upper widths, using
							// the haunch's current height, width and type; the angle itself is not
							// stored on the descriptor.
							case "a":
								switch (haunch.Type)
								{
									case HaunchType.Angle:
										haunch.UpperLeftWidth = haunch.UpperRightWidth = haunch.MinimumHeight / Math.Tan(A.ValueInner) + haunch.Width * 0.5;
										break;
									case HaunchType.SimpleAngle:
										haunch.UpperLeftWidth = haunch.UpperRightWidth = haunch.Hf + haunch.Width * 0.5;
										break;
								}
								break;
							case "hf":
								haunch.Hf = HF.ValueInner;
								break;
							case "ht":
								haunch.Type = (HaunchType)Type.SelectedIndex;
								break;
						}
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Reads from clones, so every value read here is the one held before this method started,
		/// even if assigning a parameter feeds back into the live descriptors.
		/// </summary>
		protected override void UpdateFromDescriptor()
		{
			var deck = Deck;
			if (deck != null)
				deck = deck.Clone() as DeckDescriptor;
			var haunch = Haunch;
			if (haunch != null)
				haunch = haunch.Clone() as HaunchDescription;
			if (deck != null)
			{
				H.ValueInner = deck.Height;
				BL.ValueInner = deck.LeftOffset;
				BR.ValueInner = deck.RightOffset;
				DS.ValueInner = deck.Offset.Start;
				DE.ValueInner = deck.Offset.End;
			}
			if (haunch != null)
			{
				// The type is selected before the heights so that OnTypeChange's range adjustments
				// run before HM and HF are assigned.
				Type.SelectedType = Type.Types[(int)haunch.Type];
				HM.ValueInner = haunch.MinimumHeight;
				HF.ValueInner = haunch.Hf;
				switch (haunch.Type)
				{
					case HaunchType.Angle:
						// Inverse of the width formula in UpdateDescriptor: 1.5 / (16.5 − 15) = 1
						// gives atan 1 = π/4. SimpleAngle leaves the angle unchanged.
						A.ValueInner = Math.Atan(haunch.MinimumHeight / (haunch.UpperRightWidth - haunch.Width * 0.5));
						break;
					case HaunchType.SimpleAngle:
						break;
				}
				W.ValueInner = haunch.Width;
			}
		}

		/// <summary>
		/// The last descriptor in the sequence is taken as the haunch before the base class
		/// processes the whole sequence.
		/// </summary>
		public override void SetDescriptor(IEnumerable<Descriptor> descriptors)
		{
			_descriptor2 = descriptors.LastOrDefault();
			base.SetDescriptor(descriptors);
		}

		public void UpdateW()
		{
			UpdateParts(Texts.Menu_GirderSets);
			UpdateParts(Texts.Menu_GirderType);
			UpdateParts(Texts.Menu_Piers);
			UpdateParts(Texts.Menu_Abutments);
		}

		/// <summary>
		/// The width limits are recomputed first, so the parts notified afterwards see the new
		/// ranges.
		/// </summary>
		public void UpdateBL_BR()
		{
			UpdateWM();
			UpdateParts(Texts.Menu_Roadways);
			UpdateParts(Texts.Menu_Piers);
			UpdateParts(Texts.Menu_Abutments);
			UpdateParts(Texts.Menu_Barriers);
		}

		/// <summary>
		/// Each end offset may go negative, but not past the whole bridge length plus the other
		/// offset, e.g. bridge length 100 and DE 0.6 give DS a minimum of −100.6. The bounds are
		/// skipped when no bridge exists.
		/// </summary>
		public void UpdateDS_DE()
		{
			var bridge = _parent.Parent.Bridge;
			if (bridge != null)
			{
				DS.MinValueInner = -(bridge.BridgeLengthInner + DE.ValueInner);
				DE.MinValueInner = -(bridge.BridgeLengthInner + DS.ValueInner);
			}
			UpdateParts(Texts.Menu_GirderSets);
			UpdateParts(Texts.Menu_Barriers);
		}

		public void UpdateHM()
		{
			// Keeps HF strictly below HM by a relative precision margin; UpdateHF below pairs with
			// this to keep HF < HM in both directions.
			HF.MaxValueInner = HM.ValueInner * (1.0 - ParameterRangedViewModel.DoublePrecision);
		}

		public void UpdateHF()
		{
			HM.MinValueInner = HF.ValueInner;
		}

		/// <summary>
		/// E.g. WM 20, BL 35 and BR 35 give a haunch width maximum of 90, while BL's minimum
		/// becomes −55, so the two offsets can never consume the whole minimum width.
		/// </summary>
		public void UpdateWM()
		{
			W.MaxValueInner = WM.ValueInner + (BL.ValueInner + BR.ValueInner);

			BL.MinValueInner = -(WM.ValueInner + BR.ValueInner);
			BR.MinValueInner = -(WM.ValueInner + BL.ValueInner);
			UpdateParts(Texts.Menu_GirderSets);
		}

		/// <summary>
		/// The changed part may be an abutment shape or a girder set; when it is neither, the
		/// matching part is looked up by menu name. Work is skipped until construction is complete.
		/// </summary>
		public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
		{
			base.UpdateLayoutDependentParameters(part);
			if (_complete)
			{
				var abutmentShape = part as AbutmentShapeViewModel;
				if (abutmentShape == null)
				{
					var abutments = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == Texts.Menu_Abutments);
					if (abutments != null)
						abutmentShape = abutments.Parts.FirstOrDefault() as AbutmentShapeViewModel;
				}
				if (abutmentShape != null)
				{
					// The start and end offsets are capped by the TB value of the first and last
					// abutment shapes respectively.
					DS.MaxValueInner = (abutmentShape.Parent.Parts.FirstOrDefault() as AbutmentShapeViewModel).TB.ValueInner;
					DE.MaxValueInner = (abutmentShape.Parent.Parts.LastOrDefault() as AbutmentShapeViewModel).TB.ValueInner;
				}

				var girders = part as GirderSetsViewModel;
				if (girders == null)
				{
					// The haunch width is capped by the smallest of S, SDS and SDE over every
					// girder set.
					var girders2 = _parent.Parent.Parts.FirstOrDefault(item => item.MenuName == Texts.Menu_GirderSets).Parts.OfType<GirderSetsViewModel>();
					if (girders2.Count() > 0)
						W.MaxValueInner = girders2.Min(item => Math.Min(item.S.ValueInner, Math.Min(item.SDS.ValueInner, item.SDE.ValueInner)));
				}
				else
					W.MaxValueInner = girders.Parent.Parts.OfType<GirderSetsViewModel>().Min(item => Math.Min(item.S.ValueInner, Math.Min(item.SDS.ValueInner, item.SDE.ValueInner)));

				var piers = _parent.Parent.Bridge.Piers;
				var abutments2 = _parent.Parent.Bridge.Abutments;
				// WM becomes the smallest SideLengthTotal across piers and abutments; if both
				// lists are empty the infinity sentinel leaves WM unchanged.
				var WM2 = Math.Min(piers.Count > 0 ? piers.Min(item => item.SideLengthTotal) : double.PositiveInfinity, abutments2.Count > 0 ? abutments2.Min(item => item.SideLengthTotal) : double.PositiveInfinity);
				if (WM2 != double.PositiveInfinity)
					WM.ValueInner = WM2;
			}
		}

		/// <summary>
		/// With reshape false only the base defaults run. The base is always called with reshape
		/// false, whatever this call received.
		/// </summary>
		public override void SetDefaultValues(RoadPart roadPart, bool reshape)
		{
			if (reshape)
			{
				// Smallest meaningful step for the unit; e.g. if two digits after the dot are
				// shown, the second term is 2 × 10^(−1) = 0.2.
				double precisionStep = Math.Max(100000.0 * ParameterRangedViewModel.DoublePrecision, 2.0 * Math.Pow(10.0, 1.0 - GetDigitsAfterDot(new Tuple<int, string>(1, _lengthUnit))));
				// WM defaults to the shortest road section length, floored at 20 steps; with no
				// sections it is exactly 20 steps.
				WM.ValueInner = roadPart.RoadSections.Count > 0 ? Math.Max(roadPart.RoadSections.Min(item => item.Length), 20.0 * precisionStep) : 20.0 * precisionStep;
				BL.ValueInner = BR.ValueInner = WM.ValueInner * 0.05;

				var roadSections = roadPart.RoadSections.Where(item => item.PglToGroundDistance > 0.0).ToArray();
				// Ten percent of the smallest positive PGL-to-ground distance, with negative
				// infinity making Math.Max fall back to one step when no section qualifies.
				H.ValueInner = Math.Max(roadSections.Length > 0 ? roadSections.Min(item => item.PglToGroundDistance) * 0.1 : double.NegativeInfinity, precisionStep);
				// Proportions follow from WM and H, e.g. WM 10 gives BL = BR = 0.5 and W ≈ 0.667,
				// and HF = 0.3 × HM keeps HF below HM.
				W.ValueInner = WM.ValueInner / 15.0;
				HM.ValueInner = H.ValueInner * 0.5;
				HF.ValueInner = HM.ValueInner * 0.3;
				// The start and end offsets are one fifteenth of the first and last abutments'
				// total length.
				DS.ValueInner = _parent.Parent.Bridge.Abutments.First().LengthTotal / 15.0;
				DE.ValueInner = _parent.Parent.Bridge.Abutments.Last().LengthTotal / 15.0;
			}
			base.SetDefaultValues(roadPart, false);
		}

		public override bool IsPier(PierLayoutViewModel pier)
		{
			// Every pier is accepted by this part.
			return true;
		}

		/// <summary>
		/// Takes the deck and haunch from the superstructure; the index i is neither read nor
		/// advanced here.
		/// </summary>
		protected override void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i, bool clone = false)
		{
			var descriptor = bridgeDescriptor.SuperStructure.Deck;
			var descriptor2 = bridgeDescriptor.SuperStructure.Haunch;

			SetDescriptor(descriptor, clone);
			SetDescriptor2(descriptor2, clone);
		}

		/// <summary>
		/// Clones only when a descriptor is given and cloning is requested; otherwise it stores the
		/// reference as is, including null.
		/// </summary>
		protected void SetDescriptor2(Descriptor descriptor, bool clone)
		{
			if (descriptor != null && clone)
				_descriptor2 = descriptor.Clone();
			else
				_descriptor2 = descriptor;
		}
		#endregion
	}
}
