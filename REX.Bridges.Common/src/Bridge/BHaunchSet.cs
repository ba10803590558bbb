#region << 파일 설명 >>
/* ================================================================================
 * 교량 부재 Set - 헌치
 * ================================================================================
 */
#endregion << 파일 설명 >>

using System;
using System.Collections.Generic;
using System.ComponentModel;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Bridge.Forms;
using REX.Bridges.Common.Bridge.Process;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using Strings = REX.Bridges.Common.Resources.Strings;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Represents a <c>Haunch</c> object.
	/// </summary>
	[Serializable]
	public class BHaunchSet : BSpannedElementSet<BHaunch>
	{
		private BParameter<IBLength> m_HaunchMinHeightParameterCore;
		private BParameter<IBLength> m_HaunchWidthParameterCore;
		private BParameter<IBAngle> m_HaunchAngleParameterCore;
		private BParameter<IBLength> m_HaunchHeightWithAngleParameterCore;

		/// <summary>
		/// Constructor
		/// </summary>
		public BHaunchSet(BSupport frontSupport, BSupport backSupport, int initialNOfElements) : base(frontSupport, backSupport, initialNOfElements)
		{
			// Both constructors call this, so the labels are set on a fresh set and on one
			// restored from a stream.
			SetParameterTexts();
		}

		/// <summary>
		/// Gives the inherited front and back offset and distance parameters their display labels,
		/// reusing the girder-offset and girder-distance resource strings.
		/// </summary>
		private void SetParameterTexts()
		{
			FrontLeftElementOffsetParameter.Text = Strings.Bridge.BParameterName_FrontLeftGirderOffset;
			FrontRightElementOffsetParameter.Text = Strings.Bridge.BParameterName_FrontRightGirderOffset;
			FrontElementDistanceParameter.Text = Strings.Bridge.BParameterName_FrontGirderDistance;

			BackLeftElementOffsetParameter.Text = Strings.Bridge.BParameterName_BackLeftGirderOffset;
			BackRightElementOffsetParameter.Text = Strings.Bridge.BParameterName_BackRightGirderOffset;
			BackElementDistanceParameter.Text = Strings.Bridge.BParameterName_BackGirderDistance;
		}

		/// <summary>
		/// Occurs when the component is created.
		/// </summary>
		/// <remarks>
		/// This method is executed only once to initialize the default values.
		/// </remarks>
		protected override void OnCreating()
		{
			// Runs the base defaults first, then narrows the set to the straight haunch type. With
			// only Straight preset, OnGetParameters yields neither the angle parameter nor the
			// height-with-angle parameter at first.
			base.OnCreating();

			#region Element Types and Visible Types

			Preset(BElementCategory.Haunch.Type.Straight);
			// Limits the visible choices to the straight type's category type.
			PresetVisibleTypes(BElementCategory.Haunch.Type.Straight.ElementCategoryType);

			#endregion
		}

		protected override void OnAddingNewElement(object sender, AddingNewEventArgs e)
		{
			// Supplies each new list item through AddingNewEventArgs.NewObject, so every added
			// haunch is bound to this set's bridge and its front and back supports.
			e.NewObject = new BHaunch(Bridge, FrontSupport, BackSupport);
		}

		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected BHaunchSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			SetParameterTexts();
		}

		/// <inheritdoc />
		protected override string ElementSetName => Strings.Bridge.ElementName_BHaunchSet;

		/// <inheritdoc />
		protected override BParameter<IBNumber> GetNOfElementsParameterCore()
		{
			// Builds a new parameter on each call. The element count is labelled with the
			// "NGirders" name and symbol in the "Dimensions" group.
			return new BParameter<IBNumber>(this, "NGirders",
			                                BParameterSymbol.NGirders, "Dimensions");
		}

		/// <inheritdoc />
		protected override IEnumerable<IBParameter> OnGetParameters()
		{
			// Base parameters come first, and the haunch parameters follow in a fixed order.
			foreach (IBParameter t in base.OnGetParameters()) { yield return t; }

			// Minimum height and width are yielded whatever the categories are.
			yield return HaunchMinHeightParameterCore;
			yield return HaunchWidthParameterCore;

			// The angle is yielded only when the AngleOnly type is in Categories, and the
			// height-with-angle only when AngleAndStraight is. With only Straight, neither is
			// yielded; with both types, both are.
			if (Categories.Contains(BElementCategory.Haunch.Type.AngleOnly))
			{
				yield return HaunchAngleParameterCore;
			}

			if (Categories.Contains(BElementCategory.Haunch.Type.AngleAndStraight))
			{
				yield return HaunchHeightWithAngleParameterCore;
			}
		}

		#region Parameters

		#region HaunchMinHeight

		/// <summary>
		/// Gets the Core of BParameter for <c>HaunchMinHeight</c> of the Bridge object.
		/// </summary>
		protected virtual BParameter<IBLength> HaunchMinHeightParameterCore
		{
			get
			{
				// The parameter is created lazily on first access and cached, so every later call
				// returns the same instance with its value and validation intact.
				if (m_HaunchMinHeightParameterCore == null)
				{
					m_HaunchMinHeightParameterCore = new BParameter<IBLength>(this, "HaunchMinHeight",
					                                                          BParameterSymbol.HaunchMinHeight,
					                                                          "Haunch");

					// The maximum-length check is registered before the default value is assigned;
					// the width and height-with-angle parameters do these two steps in the
					// opposite order.
					m_HaunchMinHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.
					                                                     MaxLengthValue(m_HaunchMinHeightParameterCore));

					m_HaunchMinHeightParameterCore.Value = REX.Bridges.Common.BDefaultValue.Bridge.BHaunch.
					                                       DefaultHaunchMinHeight;
				}
				return m_HaunchMinHeightParameterCore;
			}
		}

		private BParameter<IBLength> HaunchMinHeightParameter
		{
			get
			{
				// Returns the shared Empty parameter rather than the core when Parameters does not
				// list the core, so callers never touch a parameter that is not currently offered.
				if (!Parameters.Contains(HaunchMinHeightParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}

				return HaunchMinHeightParameterCore;
			}
		}

		#endregion HaunchMinHeight

		#region HaunchWidthParameter

		/// <summary>
		/// Gets the Core of BParameter for <c>HaunchWidth</c> of the Bridge object.
		/// </summary>
		protected virtual BParameter<IBLength> HaunchWidthParameterCore
		{
			get
			{
				// Same lazy create-and-cache pattern as the minimum height: it sets the name,
				// symbol, "Haunch" group and default value, then adds a maximum-length validation.
				if (m_HaunchWidthParameterCore == null)
				{
					m_HaunchWidthParameterCore = new BParameter<IBLength>(this, "HaunchWidth",
					                                                      BParameterSymbol.HaunchWidth,
					                                                      "Haunch");

					m_HaunchWidthParameterCore.Value = REX.Bridges.Common.BDefaultValue.Bridge.BHaunch.
					                                   DefaultHaunchWidth;

					m_HaunchWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.
					                                                 MaxLengthValue(m_HaunchWidthParameterCore));
				}
				return m_HaunchWidthParameterCore;
			}
		}

		private BParameter<IBLength> HaunchWidthParameter
		{
			get
			{
				// Gated like the other private accessors: it gives Empty unless Parameters
				// contains the width core.
				if (!Parameters.Contains(HaunchWidthParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}

				return HaunchWidthParameterCore;
			}
		}

		#endregion HaunchWidthParameter

		#region HaunchAngleParameter

		/// <summary>
		/// Gets the Core of BParameter for <c>HaunchAngle</c> of the Bridge object.
		/// </summary>
		protected virtual BParameter<IBAngle> HaunchAngleParameterCore
		{
			get
			{
				// Lazily created with its default angle. Unlike the length parameters, no
				// validation function is attached here.
				if (m_HaunchAngleParameterCore == null)
				{
					m_HaunchAngleParameterCore = new BParameter<IBAngle>(this, "HaunchAngle",
					                                                     BParameterSymbol.HaunchAngle,
					                                                     "Haunch");

					m_HaunchAngleParameterCore.Value = REX.Bridges.Common.BDefaultValue.Bridge.BHaunch.
					                                   DefaultHaunchAngle;
				}
				return m_HaunchAngleParameterCore;
			}
		}

		private BParameter<IBAngle> HaunchAngleParameter
		{
			get
			{
				// Yields Empty unless Parameters holds the angle core.
				if (!Parameters.Contains(HaunchAngleParameterCore))
				{
					return BParameter<IBAngle>.Empty;
				}

				return HaunchAngleParameterCore;
			}
		}

		#endregion HaunchAngleParameter

		#region HaunchHeightWithAngleParameter

		/// <summary>
		/// Gets the Core of BParameter for <c>HaunchHeightWithAngle</c> of the Bridge object.
		/// </summary>
		protected virtual BParameter<IBLength> HaunchHeightWithAngleParameterCore
		{
			get
			{
				if (m_HaunchHeightWithAngleParameterCore == null)
				{
					// The parameter's name is "TopHeight", while its symbol is
					// HaunchHeightWithAngle.
					m_HaunchHeightWithAngleParameterCore = new BParameter<IBLength>(this, "TopHeight",
					                                                                BParameterSymbol.
					                                                                HaunchHeightWithAngle,
					                                                                "Haunch");

					m_HaunchHeightWithAngleParameterCore.Value = REX.Bridges.Common.BDefaultValue.Bridge.BHaunch.
					                                             DefaultHaunchHeightWithAngle;

					m_HaunchHeightWithAngleParameterCore.AddValidationFunction(BParameter<IBLength>.
					                                                           Validations.
					                                                           MaxLengthValue(
					                                                                          m_HaunchHeightWithAngleParameterCore));
				}
				return m_HaunchHeightWithAngleParameterCore;
			}
		}

		private BParameter<IBLength> HaunchHeightWithAngleParameter
		{
			get
			{
				// Yields Empty unless Parameters holds the height-with-angle core.
				if (!Parameters.Contains(HaunchHeightWithAngleParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}

				return HaunchHeightWithAngleParameterCore;
			}
		}

		#endregion HaunchHeightWithAngleParameter

		/// <inheritdoc />
		public override IBParameter ElementWidthParameter => HaunchWidthParameter;

		#endregion Parameters

		/// <summary>
		/// Uses the same resource string as ElementSetName.
		/// </summary>
		public override string DisplayName => Strings.Bridge.ElementName_BHaunchSet;
	}
}
