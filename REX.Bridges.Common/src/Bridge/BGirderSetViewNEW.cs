/*
 * Models the set of girders on one span between a front and a back support as a collection of
 * editable parameters: spacing at the span and at each support, girder count, left and right side
 * offsets, cap thicknesses, bearing offsets and girder end offsets. Each parameter is created
 * lazily by a private Core property. A matching wrapper returns it only when the element's
 * Parameters collection contains it, and otherwise falls back to an Empty parameter; the public
 * properties read and write through those wrappers. GetParameters decides which parameters are
 * read-only from the chosen spacing and positioning categories and from whether each support is an
 * abutment, then lists them all. Both constructors set the display texts, and OnCreating
 * preselects the default categories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Transactions.Contracts;
using REX.Foundation;

namespace REX.Bridges.Common.Bridge
{
	[Serializable]
	public class BGirderSetViewNEW : BSpannedElement
	{
		#region Private data

		/// <summary>
		/// Backing field for the lazily created span spacing parameter; it stays null until
		/// GirderDistanceAtSpanParameterCore is first read.
		/// </summary>
		private BParameter<IBLength> m_GirderDistanceAtSpanParameterCore;

		/// <summary>
		/// Backing fields for the remaining parameters. Each is filled on the first read of its
		/// Core property and reused afterwards, so every getter hands out the same instance.
		/// </summary>
		private BParameter<IBNumber> m_NoOfGirdersParameterCore;
		private BParameter<IBLength> m_FrontGirderEndOffsetParameterCore;
		private BParameter<IBLength> m_BackGirderEndOffsetParameterCore;
		private BParameter<IBLength> m_FrontGirderRightOffsetParameterCore;
		private BParameter<IBLength> m_FrontGirderLeftOffsetParameterCore;
		private BParameter<IBLength> m_FrontGirderDistanceAtSupportParameterCore;
		private BParameter<IBLength> m_FrontBearingOffsetFromCLParameterCore;
		private BParameter<IBLength> m_FrontSupportCapThicknessParameterCore;
		private BParameter<IBLength> m_BackGirderRightOffsetParameterCore;
		private BParameter<IBLength> m_BackGirderLeftOffsetParameterCore;
		private BParameter<IBLength> m_BackGirderDistanceAtSupportParameterCore;
		private BParameter<IBLength> m_BackBearingOffsetFromCLParameterCore;
		private BParameter<IBLength> m_BackSupportCapThicknessParameterCore;

		#endregion

		/// <summary>
		/// Passes the bridge and both supports to the spanned base, then labels the parameters.
		/// Reading the Core properties there creates each labelled parameter with its default
		/// value.
		/// </summary>
		public BGirderSetViewNEW(BBridge b, BSupport frontSupport, BSupport backSupport)
			: base(b, frontSupport, backSupport)
		{
			SetParameterTexts();
		}

		/// <summary>
		/// Assigns localized names to seven of the parameters, and symbols to the four side
		/// offsets. Both constructors call it, so a new element and one rebuilt from serialized
		/// data get the same labels.
		/// </summary>
		private void SetParameterTexts()
		{
			GirderDistanceAtSpanParameterCore.Text = Strings.Bridge.BParameterName_GirderDistanceOnSpan;
			FrontGirderLeftOffsetParameterCore.Text = Strings.Bridge.BParameterName_FrontLeftGirderOffset;
			FrontGirderLeftOffsetParameterCore.Symbol = Strings.BParameterSymbol.LeftmostElementOffsetOnFrontSupport;
			FrontGirderRightOffsetParameterCore.Text = Strings.Bridge.BParameterName_FrontRightGirderOffset;
			FrontGirderRightOffsetParameterCore.Symbol = Strings.BParameterSymbol.RightmostElementOffsetOnFrontSupport;
			BackGirderLeftOffsetParameterCore.Text = Strings.Bridge.BParameterName_BackLeftGirderOffset;
			BackGirderLeftOffsetParameterCore.Symbol = Strings.BParameterSymbol.LeftmostElementOffsetOnBackSupport;
			BackGirderRightOffsetParameterCore.Text = Strings.Bridge.BParameterName_BackRightGirderOffset;
			BackGirderRightOffsetParameterCore.Symbol = Strings.BParameterSymbol.RightmostElementOffsetOnBackSupport;
			FrontGirderDistanceAtSupportParameterCore.Text = Strings.Bridge.BParameterName_FrontGirderDistance;
			BackGirderDistanceAtSupportParameterCore.Text = Strings.Bridge.BParameterName_BackGirderDistance;
		}

		/// <summary>
		/// Runs base creation first, then selects "calculated by side offsets" spacing with
		/// manually given side offsets as the starting categories, and makes both category types
		/// visible. With this pair, GetParameters leaves all four side offsets editable and all
		/// three spacing values read-only.
		/// </summary>
		protected override void OnCreating()
		{
			base.OnCreating();
			Preset(BElementCategory.GirderSet.GirdersSpacing.CalculatedBySideOffsets,
				BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual);
			PresetVisibleTypes(BElementCategory.GirderSet.GirdersSpacing.CalculatedBySideOffsets.ElementCategoryType);
			PresetVisibleTypes(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual.ElementCategoryType);
		}

		/// <summary>
		/// Deserialization constructor: runs the base serialization constructor with info and
		/// context, then applies the labels again just as the public constructor does.
		/// </summary>
		protected BGirderSetViewNEW(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			SetParameterTexts();
		}

		/// <summary>
		/// Passes an ItemChanged notification for index 0 to OnCategoriesChanged, so the first
		/// category is reported as changed.
		/// </summary>
		public void FireCategoriesChangedEvent()
		{
			OnCategoriesChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, 0));
		}

		/// <summary>
		/// The getter returns true, which turns on the first-element mechanism that
		/// BElementCategoryChangedInternal checks through AsIBElementWithFirst.IsFirst.
		/// </summary>
		public override bool EnableBElementWithFirstMechanism
		{
			get { return true; }
		}

		/// <summary>
		/// After the base handling, only the element marked first forwards the changed category to
		/// OnDBridgeDataChanged; any other element stops after the base call.
		/// </summary>
		protected override void BElementCategoryChangedInternal(ListChangedEventArgs args)
		{
			base.BElementCategoryChangedInternal(args);
			if (AsIBElementWithFirst.IsFirst)
			{
				// args.NewIndex picks the changed entry, so it has to be a valid index into
				// Categories.
				OnDBridgeDataChanged(Categories[args.NewIndex]);
			}
		}

		//DBRIDGE-1760
		public override IEnumerable<IBParameter> GetParameters()
		{
			// GetParameters is an iterator, so none of these ReadOnly updates run when it is
			// called. They run when enumeration starts, and again on each new enumeration,
			// reflecting the categories at that moment. The blocks are independent ifs checked in
			// order: if several pairs match, the last one wins, and if none matches, the flags
			// keep whatever values they had. This first pair leaves only the span spacing
			// editable.
			if (Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSpans)
			&& Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual))
			{
				GirderDistanceAtSpanParameterCore.ReadOnly = false;
				FrontGirderDistanceAtSupportParameterCore.ReadOnly = true;
				BackGirderDistanceAtSupportParameterCore.ReadOnly = true;
				FrontGirderLeftOffsetParameterCore.ReadOnly = true;
				FrontGirderRightOffsetParameterCore.ReadOnly = true;
				BackGirderLeftOffsetParameterCore.ReadOnly = true;
				BackGirderRightOffsetParameterCore.ReadOnly = true;
			}
			// Spacing given at spans with manual side offsets: the span spacing and the two left
			// offsets are editable, while the support spacings and the right offsets are
			// read-only.
			if (Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSpans)
				&& Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
			{
				GirderDistanceAtSpanParameterCore.ReadOnly = false;
				FrontGirderDistanceAtSupportParameterCore.ReadOnly = true;
				BackGirderDistanceAtSupportParameterCore.ReadOnly = true;
				FrontGirderLeftOffsetParameterCore.ReadOnly = false;
				FrontGirderRightOffsetParameterCore.ReadOnly = true;
				BackGirderLeftOffsetParameterCore.ReadOnly = false;
				BackGirderRightOffsetParameterCore.ReadOnly = true;
			}
			// Spacing given at supports with equal side offsets: only the front and back support
			// spacings are editable.
			if (Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSupports)
				&& Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual))
			{
				GirderDistanceAtSpanParameterCore.ReadOnly = true;
				FrontGirderDistanceAtSupportParameterCore.ReadOnly = false;
				BackGirderDistanceAtSupportParameterCore.ReadOnly = false;
				FrontGirderLeftOffsetParameterCore.ReadOnly = true;
				FrontGirderRightOffsetParameterCore.ReadOnly = true;
				BackGirderLeftOffsetParameterCore.ReadOnly = true;
				BackGirderRightOffsetParameterCore.ReadOnly = true;
			}
			// Example: with spacing given at supports and manual offsets, the span spacing is
			// read-only, both support spacings and both left offsets are editable, and both right
			// offsets are read-only.
			if (Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.GivenAtSupports)
				&& Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
			{
				GirderDistanceAtSpanParameterCore.ReadOnly = true;
				FrontGirderDistanceAtSupportParameterCore.ReadOnly = false;
				BackGirderDistanceAtSupportParameterCore.ReadOnly = false;
				FrontGirderLeftOffsetParameterCore.ReadOnly = false;
				FrontGirderRightOffsetParameterCore.ReadOnly = true;
				BackGirderLeftOffsetParameterCore.ReadOnly = false;
				BackGirderRightOffsetParameterCore.ReadOnly = true;
			}
			// This is the default pair from OnCreating: all four side offsets are editable, and
			// all three spacing values are read-only.
			if (Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.CalculatedBySideOffsets)
				&& Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual))
			{
				GirderDistanceAtSpanParameterCore.ReadOnly = true;
				FrontGirderDistanceAtSupportParameterCore.ReadOnly = true;
				BackGirderDistanceAtSupportParameterCore.ReadOnly = true;
				FrontGirderLeftOffsetParameterCore.ReadOnly = false;
				FrontGirderRightOffsetParameterCore.ReadOnly = false;
				BackGirderLeftOffsetParameterCore.ReadOnly = false;
				BackGirderRightOffsetParameterCore.ReadOnly = false;
			}

			// Base parameters come first, then this element's in a fixed order: span spacing and
			// count, the front group, the back group, and finally the two end offsets.
			foreach (var parameter in base.GetParameters())
			{
				yield return parameter;
			}
			yield return GirderDistanceAtSpanParameterCore;
			yield return NoOfGirdersParameterCore;

			yield return FrontGirderRightOffsetParameterCore;
			yield return FrontGirderLeftOffsetParameterCore;
			yield return FrontGirderDistanceAtSupportParameterCore;

			yield return FrontSupportCapThicknessParameterCore;

			// This runs just before the front bearing offset is yielded. An abutment front support
			// makes that offset read-only; any other support makes it editable.
			if (FrontSupport is BAbutment)
			{
				FrontBearingOffsetFromCLParameterCore.ReadOnly = true;
			}
			else
			{
				FrontBearingOffsetFromCLParameterCore.ReadOnly = false;
			}
			yield return FrontBearingOffsetFromCLParameterCore;
			
			yield return BackGirderRightOffsetParameterCore;
			yield return BackGirderLeftOffsetParameterCore;
			yield return BackGirderDistanceAtSupportParameterCore;


			yield return BackSupportCapThicknessParameterCore;

			// The same rule for the back support, applied when enumeration reaches the back
			// bearing offset.
			if (BackSupport is BAbutment)
			{
				BackBearingOffsetFromCLParameterCore.ReadOnly = true;
			}
			else
			{
				BackBearingOffsetFromCLParameterCore.ReadOnly = false;
			}
			yield return BackBearingOffsetFromCLParameterCore;
			// The two girder end offsets sit in the "GirderDimensions" group. They are listed last
			// and have no category-dependent read-only rule here.
			yield return FrontGirderEndOffsetParameterCore;
			yield return BackGirderEndOffsetParameterCore;

		}

		#region Parameters

		/// <summary>
		/// Creates the span spacing parameter on first use, with key "ElementDistanceOnSpan", its
		/// symbol, the "General" group and the default span distance; later reads return the same
		/// object.
		/// </summary>
		private BParameter<IBLength> GirderDistanceAtSpanParameterCore
		{
			get
			{
				if (m_GirderDistanceAtSpanParameterCore == null)
				{
					m_GirderDistanceAtSpanParameterCore = new BParameter<IBLength>(this, "ElementDistanceOnSpan",
						Strings.BParameterSymbol.GirderDistanceAtSpan, "General");
					m_GirderDistanceAtSpanParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultGirderDistanceAtSpan;
				}
				return m_GirderDistanceAtSpanParameterCore;
			}
		}

		/// <summary>
		/// Returns the real parameter only when Parameters contains it, and
		/// BParameter&lt;IBLength&gt;.Empty otherwise. In that case the public property reads
		/// Empty's value, and its setter writes into Empty, leaving the stored parameter untouched.
		/// The other non-Core wrappers below follow the same pattern.
		/// </summary>
		private BParameter<IBLength> GirderDistanceAtSpanParameter
		{
			get
			{
				if (!Parameters.Contains(GirderDistanceAtSpanParameterCore))
					return BParameter<IBLength>.Empty;

				return GirderDistanceAtSpanParameterCore;
			}
		}

		/// <summary>
		/// The girder count sits in the "General" group and is created with the default number of
		/// girders.
		/// </summary>
		private BParameter<IBNumber> NoOfGirdersParameterCore
		{
			get
			{
				if (m_NoOfGirdersParameterCore == null)
				{
					m_NoOfGirdersParameterCore = new BParameter<IBNumber>(this, "NGirders", Strings.BParameterSymbol.NGirders, "General");
					m_NoOfGirdersParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultNumberOfGirders;
					// The minimum-count validation is attached once at creation, so it stays on
					// this instance for its whole lifetime.
					m_NoOfGirdersParameterCore.AddValidationFunction(BParameter<IBNumber>.Validations.MinNElementsValue(m_NoOfGirdersParameterCore));
				}
				return m_NoOfGirdersParameterCore;
			}
		}

		private BParameter<IBNumber> NoOfGirdersParameter
		{
			get
			{
				if (!Parameters.Contains(NoOfGirdersParameterCore))
					return BParameter<IBNumber>.Empty;

				return NoOfGirdersParameterCore;
			}
		}

		/// <summary>
		/// The front and back end offsets share one default value and the "GirderDimensions" group.
		/// </summary>
		private BParameter<IBLength> FrontGirderEndOffsetParameterCore
		{
			get
			{
				if (m_FrontGirderEndOffsetParameterCore == null)
				{
					m_FrontGirderEndOffsetParameterCore = new BParameter<IBLength>(this, "GirderFrontEndOffset",
						Strings.BParameterSymbol.GirderFrontEndOffset, "GirderDimensions");
					m_FrontGirderEndOffsetParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultGirderEndOffset;
				}
				return m_FrontGirderEndOffsetParameterCore;
			}
		}

		private BParameter<IBLength> FrontGirderEndOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(FrontGirderEndOffsetParameterCore))
					return BParameter<IBLength>.Empty;

				return FrontGirderEndOffsetParameterCore;
			}
		}

		private BParameter<IBLength> BackGirderEndOffsetParameterCore
		{
			get
			{
				if (m_BackGirderEndOffsetParameterCore == null)
				{
					m_BackGirderEndOffsetParameterCore = new BParameter<IBLength>(this, "GirderBackEndOffset",
						Strings.BParameterSymbol.GirderBackEndOffset, "GirderDimensions");
					m_BackGirderEndOffsetParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultGirderEndOffset;
				}
				return m_BackGirderEndOffsetParameterCore;
			}
		}

		private BParameter<IBLength> BackGirderEndOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(BackGirderEndOffsetParameterCore))
					return BParameter<IBLength>.Empty;

				return BackGirderEndOffsetParameterCore;
			}
		}

		/// <summary>
		/// Side offsets for the front support go in the "GirderSetFront" group, with separate
		/// defaults for right and left. The back support has matching parameters in
		/// "GirderSetBack".
		/// </summary>
		private BParameter<IBLength> FrontGirderRightOffsetParameterCore
		{
			get
			{
				if (m_FrontGirderRightOffsetParameterCore == null)
				{
					m_FrontGirderRightOffsetParameterCore = new BParameter<IBLength>(this, "RightmostElementOffsetOnFrontSupport",
						Strings.BParameterSymbol.RightmostElementOffsetOnFrontSupport, "GirderSetFront");
					m_FrontGirderRightOffsetParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultRightmostGirderOffset;
				}
				return m_FrontGirderRightOffsetParameterCore;
			}
		}

		private BParameter<IBLength> FrontGirderRightOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(FrontGirderRightOffsetParameterCore))
					return BParameter<IBLength>.Empty;

				return FrontGirderRightOffsetParameterCore;
			}
		}

		private BParameter<IBLength> FrontGirderLeftOffsetParameterCore
		{
			get
			{
				if (m_FrontGirderLeftOffsetParameterCore == null)
				{
					m_FrontGirderLeftOffsetParameterCore = new BParameter<IBLength>(this, "LeftmostElementOffsetOnFrontSupport",
						Strings.BParameterSymbol.LeftmostElementOffsetOnFrontSupport, "GirderSetFront");
					m_FrontGirderLeftOffsetParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultLeftmostGirderOffset;
				}
				return m_FrontGirderLeftOffsetParameterCore;
			}
		}

		private BParameter<IBLength> FrontGirderLeftOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(FrontGirderLeftOffsetParameterCore))
					return BParameter<IBLength>.Empty;

				return FrontGirderLeftOffsetParameterCore;
			}
		}

		/// <summary>
		/// The front support spacing shares its default value with the back support spacing.
		/// </summary>
		private BParameter<IBLength> FrontGirderDistanceAtSupportParameterCore
		{
			get
			{
				if (m_FrontGirderDistanceAtSupportParameterCore == null)
				{
					m_FrontGirderDistanceAtSupportParameterCore = new BParameter<IBLength>(this, "ElementDistanceOnFrontSupport",
						Strings.BParameterSymbol.ElementDistanceOnFrontSupport, "GirderSetFront");
					m_FrontGirderDistanceAtSupportParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultGirderDistanceAtSupport;
				}
				return m_FrontGirderDistanceAtSupportParameterCore;
			}
		}

		private BParameter<IBLength> FrontGirderDistanceAtSupportParameter
		{
			get
			{
				if (!Parameters.Contains(FrontGirderDistanceAtSupportParameterCore))
					return BParameter<IBLength>.Empty;

				return FrontGirderDistanceAtSupportParameterCore;
			}
		}

		/// <summary>
		/// Bearing offsets at both supports start from the same default; their read-only state is
		/// set only inside GetParameters.
		/// </summary>
		private BParameter<IBLength> FrontBearingOffsetFromCLParameterCore
		{
			get
			{
				if (m_FrontBearingOffsetFromCLParameterCore == null)
				{
					m_FrontBearingOffsetFromCLParameterCore = new BParameter<IBLength>(this, "FrontBearingOffsetFromCL",
						Strings.BParameterSymbol.FrontBearingOffsetFromCL, "GirderSetFront");
					m_FrontBearingOffsetFromCLParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultBearingOffsetFromSupportCL;
				}
				return m_FrontBearingOffsetFromCLParameterCore;
			}
		}

		private BParameter<IBLength> FrontBearingOffsetFromCLParameter
		{
			get
			{
				if (!Parameters.Contains(FrontBearingOffsetFromCLParameterCore))
					return BParameter<IBLength>.Empty;

				return FrontBearingOffsetFromCLParameterCore;
			}
		}

		/// <summary>
		/// Cap thickness parameters differ from the rest: they are read-only from creation, nothing
		/// in this class clears that flag, and their public properties have no setter.
		/// </summary>
		private BParameter<IBLength> FrontSupportCapThicknessParameterCore
		{
			get
			{
				if (m_FrontSupportCapThicknessParameterCore == null)
				{
					m_FrontSupportCapThicknessParameterCore = new BParameter<IBLength>(this, "FrontSupportCapThickness",
						Strings.BParameterSymbol.FrontSupportCapThickness, "GirderSetFront");
					m_FrontSupportCapThicknessParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultFrontSupportCapThickness;

					m_FrontSupportCapThicknessParameterCore.ReadOnly = true;
				}
				return m_FrontSupportCapThicknessParameterCore;
			}
		}

		private BParameter<IBLength> FrontSupportCapThicknessParameter
		{
			get
			{
				if (!Parameters.Contains(FrontSupportCapThicknessParameterCore))
					return BParameter<IBLength>.Empty;

				return FrontSupportCapThicknessParameterCore;
			}
		}

		private BParameter<IBLength> BackGirderRightOffsetParameterCore
		{
			get
			{
				if (m_BackGirderRightOffsetParameterCore == null)
				{
					m_BackGirderRightOffsetParameterCore = new BParameter<IBLength>(this, "RightmostElementOffsetOnBackSupport",
						Strings.BParameterSymbol.RightmostElementOffsetOnBackSupport, "GirderSetBack");
					m_BackGirderRightOffsetParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultRightmostGirderOffset;
				}
				return m_BackGirderRightOffsetParameterCore;
			}
		}

		private BParameter<IBLength> BackGirderRightOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(BackGirderRightOffsetParameterCore))
					return BParameter<IBLength>.Empty;

				return BackGirderRightOffsetParameterCore;
			}
		}
		private BParameter<IBLength> BackGirderLeftOffsetParameterCore
		{
			get
			{
				if (m_BackGirderLeftOffsetParameterCore == null)
				{
					m_BackGirderLeftOffsetParameterCore = new BParameter<IBLength>(this, "LeftmostElementOffsetOnBackSupport",
						Strings.BParameterSymbol.LeftmostElementOffsetOnBackSupport, "GirderSetBack");
					m_BackGirderLeftOffsetParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultLeftmostGirderOffset;
				}
				return m_BackGirderLeftOffsetParameterCore;
			}
		}

		private BParameter<IBLength> BackGirderLeftOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(BackGirderLeftOffsetParameterCore))
					return BParameter<IBLength>.Empty;

				return BackGirderLeftOffsetParameterCore;
			}
		}

		private BParameter<IBLength> BackGirderDistanceAtSupportParameterCore
		{
			get
			{
				if (m_BackGirderDistanceAtSupportParameterCore == null)
				{
					m_BackGirderDistanceAtSupportParameterCore = new BParameter<IBLength>(this, "ElementDistanceOnBackSupport",
						Strings.BParameterSymbol.ElementDistanceOnBackSupport, "GirderSetBack");
					m_BackGirderDistanceAtSupportParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultGirderDistanceAtSupport;
				}
				return m_BackGirderDistanceAtSupportParameterCore;
			}
		}

		private BParameter<IBLength> BackGirderDistanceAtSupportParameter
		{
			get
			{
				if (!Parameters.Contains(BackGirderDistanceAtSupportParameterCore))
					return BParameter<IBLength>.Empty;

				return BackGirderDistanceAtSupportParameterCore;
			}
		}

		private BParameter<IBLength> BackBearingOffsetFromCLParameterCore
		{
			get
			{
				if (m_BackBearingOffsetFromCLParameterCore == null)
				{
					m_BackBearingOffsetFromCLParameterCore = new BParameter<IBLength>(this, "BackBearingOffsetFromCL",
						Strings.BParameterSymbol.BackBearingOffsetFromCL, "GirderSetBack");
					m_BackBearingOffsetFromCLParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultBearingOffsetFromSupportCL;
				}
				return m_BackBearingOffsetFromCLParameterCore;
			}
		}

		private BParameter<IBLength> BackBearingOffsetFromCLParameter
		{
			get
			{
				if (!Parameters.Contains(BackBearingOffsetFromCLParameterCore))
					return BParameter<IBLength>.Empty;

				return BackBearingOffsetFromCLParameterCore;
			}
		}

		/// <summary>
		/// Like the front one, the back cap thickness is read-only from creation and starts from
		/// its own default.
		/// </summary>
		private BParameter<IBLength> BackSupportCapThicknessParameterCore
		{
			get
			{
				if (m_BackSupportCapThicknessParameterCore == null)
				{
					m_BackSupportCapThicknessParameterCore = new BParameter<IBLength>(this, "BackSupportCapThickness",
						Strings.BParameterSymbol.BackSupportCapThickness, "GirderSetBack");
					m_BackSupportCapThicknessParameterCore.Value = BDefaultValue.Bridge.BGirderSet.DefaultBackSupportCapThickness;

					m_BackSupportCapThicknessParameterCore.ReadOnly = true;
				}
				return m_BackSupportCapThicknessParameterCore;
			}
		}

		private BParameter<IBLength> BackSupportCapThicknessParameter
		{
			get
			{
				if (!Parameters.Contains(BackSupportCapThicknessParameterCore))
					return BParameter<IBLength>.Empty;

				return BackSupportCapThicknessParameterCore;
			}
		}
		#endregion

		#region IBGirderSet members

		/// <summary>
		/// The public accessors go through the wrappers rather than the Core properties, so they
		/// act on the Empty fallback whenever the parameter is absent from Parameters.
		/// </summary>
		public double GirderDistanceAtSpan
		{
			get { return GirderDistanceAtSpanParameter.Value; }
			set { GirderDistanceAtSpanParameter.Value = value; }
		}

		public int NoOfGirders
		{
			// The count parameter's value is cast to int for the public property; the setter
			// passes the int straight back.
			get { return (int)NoOfGirdersParameter.Value; }
			set { NoOfGirdersParameter.Value = value; }
		}

		public double FrontGirderEndOffset
		{
			get { return FrontGirderEndOffsetParameter.Value; }
			set { FrontGirderEndOffsetParameter.Value = value; }
		}

		public double BackGirderEndOffset
		{
			get { return BackGirderEndOffsetParameter.Value; }
			set { BackGirderEndOffsetParameter.Value = value; }
		}

		public double FrontGirderRightOffset
		{
			get { return FrontGirderRightOffsetParameter.Value; }
			set { FrontGirderRightOffsetParameter.Value = value; }
		}

		public double FrontGirderLeftOffset
		{
			get { return FrontGirderLeftOffsetParameter.Value; }
			set { FrontGirderLeftOffsetParameter.Value = value; }
		}

		public double BackGirderRightOffset
		{
			get { return BackGirderRightOffsetParameter.Value; }
			set { BackGirderRightOffsetParameter.Value = value; }
		}

		public double BackGirderLeftOffset
		{
			get { return BackGirderLeftOffsetParameter.Value; }
			set { BackGirderLeftOffsetParameter.Value = value; }
		}

		public double FrontGirderDistanceAtSupport
		{
			get { return FrontGirderDistanceAtSupportParameter.Value; }
			set { FrontGirderDistanceAtSupportParameter.Value = value; }
		}

		public double BackGirderDistanceAtSupport
		{
			get { return BackGirderDistanceAtSupportParameter.Value; }
			set { BackGirderDistanceAtSupportParameter.Value = value; }
		}

		public double FrontBearingOffsetFromCL
		{
			get { return FrontBearingOffsetFromCLParameter.Value; }
			set { FrontBearingOffsetFromCLParameter.Value = value; }
		}

		public double BackBearingOffsetFromCL
		{
			get { return BackBearingOffsetFromCLParameter.Value; }
			set { BackBearingOffsetFromCLParameter.Value = value; }
		}

		/// <summary>
		/// Read-only views of the cap thickness parameters, with no setter.
		/// </summary>
		public double FrontSupportCapThickness
		{
			get { return FrontSupportCapThicknessParameter.Value; }
		}

		public double BackSupportCapThickness
		{
			get { return BackSupportCapThicknessParameter.Value; }
		}
		#endregion


		/// <summary>
		/// The set view holds the girders' positions only, no height; its ends do not move with a
		/// height.
		/// </summary>
		protected override double GetFrontHeight()
		{
			return 0.0;
		}

		/// <summary>
		/// The back end mirrors the front end and also reports zero height.
		/// </summary>
		protected override double GetBackHeight()
		{
			return 0.0;
		}
	}
}
