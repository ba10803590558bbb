/*
 * Backs the roadway part of a bridge editor. Init builds one roadway-type selector, one group of
 * six ranged length parameters with defaults chosen by unit system, and a preview image list, then
 * sets _complete. Parameter values flow into the bound RoadDescriptor, either all at once or one
 * parameter at a time by its short key. UpdateFromDescriptor reads the values back the other way.
 * The left and right offset limits follow the deck's values, and editing those offsets refreshes
 * the barriers part. _complete keeps the guarded update methods idle until Init has finished.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;
using CommonConverters;
using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using Texts = REX.DBridgeContinuousGirders.Resources.Strings.Texts;

namespace REX.DBridgeContinuousGirders.Main
{
	public class RoadwayShapeViewModel : BridgePartViewModel
	{
		#region Constants and Fields

		/// <summary>
		/// Static collections shared by every instance and filled once when the class is first
		/// used; Init reads only index 0 of each.
		/// </summary>
		protected static Collection<BitmapImage> _roadwayTypes = new Collection<BitmapImage>
		{
			GetBitmapImage(Texts.CurvedBridge_Roadway_Height_Constant_Image),
		};

		protected static Collection<BitmapImage> _roadwayImages = new Collection<BitmapImage>
		{
			GetBitmapImage(Texts.CurvedBridge_Roadway_CrossSections_ConstantHeight_Image_Single),
		};

		#endregion

		#region Public Properties

		/// <summary>
		/// Each parameter property reads the first group by position, so the order built in Init
		/// (h, bl, br, v, ds, de) must stay in step with these indices.
		/// </summary>
		public ParameterRangedViewModel H
		{
			get { return _parameterGroups[0].Parameters[0] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel BL
		{
			get { return _parameterGroups[0].Parameters[1] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel BR
		{
			get { return _parameterGroups[0].Parameters[2] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel V
		{
			get { return _parameterGroups[0].Parameters[3] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel DS
		{
			get { return _parameterGroups[0].Parameters[4] as ParameterRangedViewModel; }
		}

		public ParameterRangedViewModel DE
		{
			get { return _parameterGroups[0].Parameters[5] as ParameterRangedViewModel; }
		}

		/// <summary>
		/// The selector that Init adds as the first and only entry of _types.
		/// </summary>
		public TypesViewModel Type
		{
			get { return _types[0]; }
		}

		public RoadDescriptor Road
		{
			get { return _descriptor as RoadDescriptor; }
		}

		#endregion

		#region Constructor

		public RoadwayShapeViewModel()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Must run before any parameter property is read, because those properties index into
		/// lists that are filled here.
		/// </summary>
		public override void Init(BridgePartsViewModel parent, string lengthUnit)
		{
			base.Init(parent, lengthUnit);

			_name = Texts.CurvedBridge_Roadway;

			_types.Add(new TypesViewModel(
				           this, Texts.CurvedBridge_Roadway_RoadwayType,
				           new[]
				           {
					           new TypeViewModel(_roadwayTypes[0], Texts.CurvedBridge_Roadway_ConstantHeight),
				           }, true, true, 0));

			// Metric units get centimetre defaults (7 cm thickness, 250 cm start and end offsets);
			// any other unit gets feet (0.25 ft thickness, 10 ft offsets).
			if (CommonConverters.UnitSystemConverter.MetricUnits.Contains(lengthUnit))
			{
				_parameterGroups.Add(new ParameterGroupViewModel(
					                     Texts.CurvedBridge_Roadway_Dimensions,
					                     new ParameterViewModel[]
					                     {
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_Thickness, "h", "cm",
							                     7, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, null),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetLeft, "bl", "cm",
							                     0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetRight, "br", "cm",
							                     0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetVertical, "v", "cm",
							                     0, 0, double.PositiveInfinity, false, true, null),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetStart, "ds", "cm",
							                     250, 0, double.PositiveInfinity, true, true, null),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetEnd, "de", "cm",
							                     250, 0, double.PositiveInfinity, true, true, null),
					                     }, true));
			}
			else
			{
				_parameterGroups.Add(new ParameterGroupViewModel(
					                     Texts.CurvedBridge_Roadway_Dimensions,
					                     new ParameterViewModel[]
					                     {
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_Thickness, "h", "ft",
							                     0.25, PropertyValidation.DoubleNonZero, double.PositiveInfinity, true, true, null),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetLeft, "bl", "ft",
							                     0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetRight, "br", "ft",
							                     0, 0, double.PositiveInfinity, true, true, UpdateBL_BR),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetVertical, "v", "ft",
							                     0, 0, double.PositiveInfinity, false, true, null),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetStart, "ds", "ft",
							                     10, 0, double.PositiveInfinity, true, true, null),
						                     new ParameterRangedViewModel(
							                     this, Texts.CurvedBridge_Roadway_OffsetEnd, "de", "ft",
							                     10, 0, double.PositiveInfinity, true, true, null),
					                     }, true));
			}

			// The image list is built with the parent part list, not with this part.
			_imagesList.Add(new ImagesViewModel(parent, new[]
			{
				_roadwayImages[0],
			}));

			// Runs after the parameters exist, so the length unit applies to the group that was
			// just built.
			SetUnits(UnitType.Length, _lengthUnit);

			// Set last, so calls that the guarded methods receive while the part is still being
			// built do nothing.
			_complete = true;
		}

		/// <summary>
		/// Passed in Init as the change callback of the bl and br parameters, so editing either
		/// offset refreshes the barriers part.
		/// </summary>
		public void UpdateBL_BR()
		{
			UpdateParts(Texts.Menu_Barriers);
		}

		public override void UpdateLayoutDependentParameters(BridgePartViewModel part)
		{
			base.UpdateLayoutDependentParameters(part);

			// Before Init completes, the BL and BR properties would index into an empty list, so
			// the caps below are skipped.
			if (_complete)
			{
				DeckShapeViewModel deck = part as DeckShapeViewModel;
				// If the caller is not a deck, the first part under the decks menu is used
				// instead.
				if (deck == null)
				{
					BridgePartsViewModel decksParent = Parent.Parent.Parts.First(item => item.MenuName == Texts.Menu_Decks);
					if (decksParent != null)
						deck = decksParent.Parts.FirstOrDefault() as DeckShapeViewModel;
				}

				if (deck != null)
				{
					// The roadway's lateral offsets are capped at the deck's offsets, so the
					// roadway cannot reach past the deck edges.
					BL.MaxValueInner = deck.BL.ValueInner;
					BR.MaxValueInner = deck.BR.ValueInner;
				}
			}
		}

		public override void SetDefaultValues(RoadPart roadPart, bool reshape)
		{
			// Defaults are derived from geometry only when reshaping and at least one road section
			// exists.
			if (reshape && roadPart != null && roadPart.RoadSections != null &&
			    roadPart.RoadSections.Count > 0)
			{
				double minLength = roadPart.RoadSections.Min(item => item.Length);

				// The minimum is the larger of a precision floor and 2·10^(1−digits), where digits
				// is the number of decimals shown for the length unit. For example, 2 decimals
				// gives 0.2.
				double minValue = Math.Max(
					ParameterRangedViewModel.DoublePrecision * 10000,
					2 * Math.Pow(
						10, 1 - FormatTypedConverter.GetDigitsAfterDot(
							new Tuple<int, string>((int) UnitType.Length, _lengthUnit))));

				// Only sections whose PGL lies above the ground count. Thickness is 2% of the
				// smallest such distance (500 gives 10), and if no section counts, negative
				// infinity makes the Max fall back to minValue.
				RoadSection[] canvasSections =
					roadPart.RoadSections.Where(item => item.PglToGroundDistance > 0).ToArray();
				H.ValueInner = Math.Max(
					canvasSections.Length > 0
						? canvasSections.Min(item => item.PglToGroundDistance) * 0.02
						: double.NegativeInfinity, minValue);

				// Start and end offsets are one fifteenth of the shortest section, so a shortest
				// length of 3000 gives 200.
				DS.ValueInner = minLength / 15.0;
				DE.ValueInner = minLength / 15.0;

			}

			// Runs whether or not reshaping happened, so the bl and br limits always follow the
			// current deck.
			UpdateLayoutDependentParameters(null);

			base.SetDefaultValues(roadPart, reshape);
		}

		public override void CreateDescriptor(BridgeDescriptor descriptor)
		{
			// The road descriptor is bound before the defaults are applied, so the
			// UpdateDescriptor that follows writes into it.
			_descriptor = descriptor.SuperStructure.Road;

			SetDefaultValues(
				Parent.Parent.Bridge != null ? Parent.Parent.Bridge.RoadPartInstance : null, false);

			UpdateDescriptor();
		}

		public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
		{
			_descriptor = null;
		}

		/// <summary>
		/// Writes every parameter into the bound road. Any exception is swallowed. The type is cast
		/// from the selector index, so the selector order must match RoadType.
		/// </summary>
		public override void UpdateDescriptor(bool force = false)
		{
			try
			{
				var road = _descriptor as RoadDescriptor;
				if (road != null)
				{
					road.Type = (RoadType) Type.SelectedIndex;
					road.Height = H.ValueInner;
					road.LeftOffset = BL.ValueInner;
					road.RightOffset = BR.ValueInner;
					road.VerticalOffset = V.ValueInner;
					road.Offset.Start = DS.ValueInner;
					road.Offset.End = DE.ValueInner;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Keys are the short names given in Init, plus "rt", which OnTypeChange sends. Unknown
		/// keys are ignored, and nothing is written before Init completes.
		/// </summary>
		public override void UpdateDescriptor(string parameterName, bool force = false)
		{
			try
			{
				if (_complete)
				{
					var road = _descriptor as RoadDescriptor;
					if (road != null)
						switch (parameterName)
						{
							case "h":
								road.Height = H.ValueInner;

								break;
							case "bl":
								road.LeftOffset = BL.ValueInner;
								break;
							case "br":
								road.RightOffset = BR.ValueInner;
								break;
							case "v":
								road.VerticalOffset = V.ValueInner;
								break;
							case "ds":
								road.Offset.Start = DS.ValueInner;
								break;
							case "de":
								road.Offset.End = DE.ValueInner;
								break;
							case "rt":
								road.Type = (RoadType) Type.SelectedIndex;
								break;
						}
				}
			}
			catch { }
		}

		#endregion

		#region Protected Methods

		protected override string ValidateParameterGroups()
		{
			string error = base.ValidateParameterGroups();
			if (error == null)
			{
				// A part with no group, or with fewer than five parameters in its first group,
				// gets an error text.
				if (_parameterGroups.Count < 1)
				{
					error = Texts.CurvedBridge_WrongParameters_MissingGroups;
				}
				else if (_parameterGroups[0].Parameters.Count < 5)
				{
					error = Texts.CurvedBridge_WrongParameters_MissingParameters;
				}
			}

			return error;
		}

		/// <summary>
		/// Reads from a descriptor built from Road. road.Type is used as an index into Types, so
		/// its value must be a valid selector position.
		/// </summary>
		protected override void UpdateFromDescriptor()
		{
			RoadDescriptor road = Road;
			if (road != null)
			{
				road = new RoadDescriptor(road);
				Type.SelectedType = Type.Types[(int) road.Type];
				H.ValueInner = road.Height;
				BL.ValueInner = road.LeftOffset;
				BR.ValueInner = road.RightOffset;
				V.ValueInner = road.VerticalOffset;
				DS.ValueInner = road.Offset.Start;
				DE.ValueInner = road.Offset.End;
			}
		}

		/// <summary>
		/// A type change is pushed to the descriptor only after Init completes, and this method
		/// returns true in every case.
		/// </summary>
		public override bool OnTypeChange(TypesViewModel types)
		{
			if (_complete)
			{
				UpdateDescriptor("rt");
			}

			return true;
		}

		/// <summary>
		/// Returns true for every pier, including null.
		/// </summary>
		public override bool IsPier(PierLayoutViewModel pier)
		{
			return true;
		}

		/// <summary>
		/// Always takes the road from the superstructure and hands it to SetDescriptor, passing the
		/// clone flag through.
		/// </summary>
		protected override void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i,
		                                           bool clone = false)
		{
			Descriptor road = bridgeDescriptor.SuperStructure.Road;
			SetDescriptor(road, clone);
		}

		#endregion
	}
}
