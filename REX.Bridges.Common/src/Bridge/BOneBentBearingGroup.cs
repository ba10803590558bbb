/*
 * Models the bearings on a one-bent support as one group that owns either one centred bearing set
 * or a left and a right set, each paired with a matching pedestal set. The group holds its own
 * copies of the shared dimensions and of the per-set count, spacing and end offsets as parameters,
 * and NotifyParameterChanged forwards each edited value to the bearing sets, the pedestal sets or
 * both. Changing BearingSetCount merges or splits the sets in place, and serialization stores the
 * sets as ordered lists that OnCreating reads back by index. Validation sums passed checks over
 * each existing bearing/pedestal pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Resources.Images;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Serializable group of bearing and pedestal sets; set 1 always exists, set 2 exists only
	/// while the layout has two sets.
	/// </summary>
	[Serializable]
	public class BOneBentBearingGroup : BBearingGroup, IBElementWithValidation2
	{
		#region Private Fields

		/// <summary>
		/// Set 1 is the centre set in one-set layout and the left set in two-set layout.
		/// </summary>
		private BBearingSet2 _bearingSet1;
		/// <summary>
		/// Right-hand set; null whenever the group has a single set, so every use outside the
		/// two-set paths checks it for null.
		/// </summary>
		private BBearingSet2 _bearingSet2;
		/// <summary>
		/// Pedestal set paired with _bearingSet1; it always has the same side and is created,
		/// merged and split alongside it.
		/// </summary>
		private BBearingPedestalSet _bearingPedestalSet1;
		private BBearingPedestalSet _bearingPedestalSet2;
		/// <summary>
		/// Current layout; the LeftBearingSet, RightBearingSet and CenterBearingSet accessors and
		/// GetParameters all branch on it.
		/// </summary>
		private BElementSetCount _bearingSetCount;
		/// <summary>
		/// Gates the forwarding in NotifyParameterChanged, so parameter changes reach the owned
		/// sets only after the sets exist.
		/// </summary>
		private bool _initialized;

		/// <summary>
		/// Backing fields for the lazily built parameters below; each stays null until its Core
		/// property is first read.
		/// </summary>
		private BParameter<IBLength> m_BearingPedestalWidthParameterCore;
		private BParameter<IBLength> m_BearingPedestalMinHeightParameterCore;
		private BParameter<IBLength> m_BearingPedestalDepth1ParameterCore;
		private BParameter<IBLength> m_BearingPedestalDepth2ParameterCore;

		private BParameter<IBLength> m_bearingHeightParameterCore;
		private BParameter<IBLength> m_bearingDepthParameterCore;
		private BParameter<IBLength> m_bearingWidthParameterCore;

		/// <summary>
		/// Set 1 parameters sit in the "BearingSet" group; the matching set 2 fields below use
		/// "BearingSetRight".
		/// </summary>
		private BParameter<IBLength> m_bearingDistance1ParameterCore;
		private BParameter<IBNumber> m_nBearings1ParameterCore;
		private BParameter<IBLength> m_leftmostBearingOffset1ParameterCore;
		private BParameter<IBLength> m_rightmostBearingOffset1ParameterCore;

		private BParameter<IBLength> m_bearingDistance2ParameterCore;
		private BParameter<IBNumber> m_nBearings2ParameterCore;
		private BParameter<IBLength> m_leftmostBearingOffset2ParameterCore;
		private BParameter<IBLength> m_rightmostBearingOffset2ParameterCore;
		/// <summary>
		/// Serialized with the group and pushed to every owned set by the IsFront setter.
		/// </summary>
		private bool _isFront;

		private BElementValidator2 _validator;

		#endregion

		#region Constructors

		/// <summary>
		/// The base receives 0 as its third argument; this group's own counts come from the sets
		/// built here.
		/// </summary>
		public BOneBentBearingGroup(BBridge bridge, BSupport support, BElementSetCount bearingSetCount) : base(bridge, support, 0)
		{
			_bearingSetCount = bearingSetCount;

			// A single set is centred on the support; with two sets the first one takes the left
			// side.
			BElementSide side = BElementSide.Center;

			if (bearingSetCount == BElementSetCount.Two)
				side = BElementSide.Left;

			// Each new layout holds four bearings in total: one centre set of 4, or left and right
			// sets of 2 each.
			int NBearings = 4;

			if (bearingSetCount == BElementSetCount.Two)
				NBearings = 2;

			// Bearing and pedestal sets are built with identical side, count and support-station
			// offset so they stay aligned.
			_bearingSet1 = new BBearingSet2(support, side, NBearings, OffsetFromSupportStation);
			_bearingPedestalSet1 = new BBearingPedestalSet(support, side, NBearings, OffsetFromSupportStation);

			if (bearingSetCount == BElementSetCount.Two)
			{
				_bearingSet2 = new BBearingSet2(support, BElementSide.Right, NBearings, OffsetFromSupportStation);
				_bearingPedestalSet2 = new BBearingPedestalSet(support, BElementSide.Right, NBearings, OffsetFromSupportStation);
			}

			// Only the bearing sets carry the family name; the pedestal sets are not given one
			// here or in OnFamilyNameChanged.
			_bearingSet1.FamilyName = FamilyName;
			if (_bearingSet2 != null)
			{
				_bearingSet2.FamilyName = FamilyName;
			}

			// Set before the copy below, so the forwarding in NotifyParameterChanged is already
			// active while the group's parameters take their starting values from the sets.
			_initialized = true;
			CopyParametersFromBearingSets();
		}

		/// <summary>
		/// Deserialization path; the sets and layout are restored in OnCreating, and the group is
		/// marked initialized right away.
		/// </summary>
		protected BOneBentBearingGroup(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			_initialized = true;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Rebuilds the layout and sets from the keys written by GetObjectData; the list order used
		/// there decides which set is set 1.
		/// </summary>
		protected override void OnCreating(SerializationInfo info, StreamingContext context)
		{
			base.OnCreating(info, context);

			_bearingSetCount = (BElementSetCount)info.GetValue("BearingSetsCountPropertyName", typeof(BElementSetCount));
			// Data without the IsFront key makes the read throw; the catch falls back to false so
			// that data still loads.
			try
			{
				_isFront = info.GetBoolean("IsFrontPropertyName");
			}
			catch
			{
				_isFront = false;
			}

			List<BBearingSet2> sets = new List<BBearingSet2>();
			List<BBearingPedestalSet> psets = new List<BBearingPedestalSet>();
			BEx.Deserialize(info, context, "BearingSetsPropertyName", sets);
			BEx.Deserialize(info, context, "BearingPedestalSetsPropertyName", psets);

			// Index 0 is always set 1 because GetObjectData adds set 1 to each list first.
			_bearingSet1 = sets[0];
			_bearingPedestalSet1 = psets[0];

			// Index 1 is read only for the two-set layout; with one set the second fields stay
			// null.
			if (_bearingSetCount == BElementSetCount.Two)
			{
				_bearingSet2 = sets[1];
				_bearingPedestalSet2 = psets[1];
			}
		}

		/// <summary>
		/// Seeds the group's parameters from the owned sets: for each group parameter, a parameter
		/// with the same bridge name on bearing set 1, or failing that on pedestal set 1, supplies
		/// the value. Names found on neither keep their current value, and set 2 is never used for
		/// these shared dimensions.
		/// </summary>
		protected virtual void CopyParametersFromBearingSets()
		{
			foreach (IBParameter param in GetParameters())
			{
				IBParameter bsParam = _bearingSet1.GetParameterByBridgeName(param.BridgeName);

				if (bsParam == null)
					bsParam = _bearingPedestalSet1.GetParameterByBridgeName(param.BridgeName);

				// The set 1 lookup wins, so a name present on both bearing set 1 and pedestal set
				// 1 takes the bearing set's value.
				if (bsParam != null)
					param.Value = bsParam.Value;
			}

			// Count and end offsets come from bearing set 1, while the spacing comes from pedestal
			// set 1; these overwrite anything the name-matching loop assigned.
			NBearings1ParameterCore.Value = _bearingSet1.NOfElements;
			LeftmostBearingOffset1ParameterCore.Value = _bearingSet1.LeftmostElementOffset;
			RightmostBearingOffset1ParameterCore.Value = _bearingSet1.RightmostElementOffset;
			BearingDistance1ParameterCore.Value = _bearingPedestalSet1.ElementDistance;

			// Set 2 values are copied only in the two-set layout, matching the extra parameters
			// GetParameters yields in that case.
			if (BearingSetCount == BElementSetCount.Two)
			{
				NBearings2ParameterCore.Value = _bearingSet2.NOfElements;
				LeftmostBearingOffset2ParameterCore.Value = _bearingSet2.LeftmostElementOffset;
				RightmostBearingOffset2ParameterCore.Value = _bearingSet2.RightmostElementOffset;
				BearingDistance2ParameterCore.Value = _bearingPedestalSet2.ElementDistance;
			}
		}

		#endregion

		#region IBElement Members

		/// <summary>
		/// The group stands for several elements, listed by GetElements.
		/// </summary>
		public override bool IsCollection
		{
			get { return true; }
		}

		#endregion

		#region Parameters

		#region BearingPedestalWidth


		/// <summary>
		/// Lazily creates the pedestal width parameter with a maximum-length check and a
		/// positive-value check; the other dimension parameters below follow the same pattern.
		/// </summary>
		private BParameter<IBLength> BearingPedestalWidthParameterCore
		{
			get
			{
				if (m_BearingPedestalWidthParameterCore == null)
				{
					m_BearingPedestalWidthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalWidth", BParameterSymbol.BearingPedestalWidth, "BearingPedestalDimensions");
					m_BearingPedestalWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalWidthParameterCore));
					m_BearingPedestalWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_BearingPedestalWidthParameterCore));
				}

				return m_BearingPedestalWidthParameterCore;
			}
		}

		/// <summary>
		/// Returns the shared Empty parameter when the Core parameter is not in Parameters, so the
		/// public property then reads and writes Empty instead of the real parameter.
		/// </summary>
		private BParameter<IBLength> BearingPedestalWidthParameter
		{
			get
			{
				if (!Parameters.Contains(BearingPedestalWidthParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingPedestalWidthParameterCore;
			}
		}

		#endregion

		#region BearingPedestalMinHeight


		private BParameter<IBLength> BearingPedestalMinHeightParameterCore
		{
			get
			{
				if (m_BearingPedestalMinHeightParameterCore == null)
				{
					m_BearingPedestalMinHeightParameterCore = new BParameter<IBLength>(this, "Bearings_MinBearingPedestalHeight", BParameterSymbol.MinBearingPedestalHeight, "BearingPedestalDimensions");
					m_BearingPedestalMinHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalMinHeightParameterCore));
					m_BearingPedestalMinHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_BearingPedestalMinHeightParameterCore));
				}

				return m_BearingPedestalMinHeightParameterCore;
			}
		}

		private BParameter<IBLength> BearingPedestalMinHeightParameter
		{
			get
			{
				if (!Parameters.Contains(BearingPedestalMinHeightParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingPedestalMinHeightParameterCore;
			}
		}

		#endregion

		#region BearingPedestalDepth1


		private BParameter<IBLength> BearingPedestalDepth1ParameterCore
		{
			get
			{
				if (m_BearingPedestalDepth1ParameterCore == null)
				{
					m_BearingPedestalDepth1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth1", BParameterSymbol.BearingPedestalDepth1, "BearingPedestalDimensions");
					m_BearingPedestalDepth1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth1ParameterCore));
					m_BearingPedestalDepth1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_BearingPedestalDepth1ParameterCore));
				}

				return m_BearingPedestalDepth1ParameterCore;
			}
		}

		private BParameter<IBLength> BearingPedestalDepth1Parameter
		{
			get
			{
				if (!Parameters.Contains(BearingPedestalDepth1ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingPedestalDepth1ParameterCore;
			}
		}

		#endregion

		#region BearingPedestalDepth2


		private BParameter<IBLength> BearingPedestalDepth2ParameterCore
		{
			get
			{
				if (m_BearingPedestalDepth2ParameterCore == null)
				{
					m_BearingPedestalDepth2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth2", BParameterSymbol.BearingPedestalDepth2, "BearingPedestalDimensions");
					m_BearingPedestalDepth2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth2ParameterCore));
					m_BearingPedestalDepth2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_BearingPedestalDepth2ParameterCore));
				}

				return m_BearingPedestalDepth2ParameterCore;
			}
		}

		private BParameter<IBLength> BearingPedestalDepth2Parameter
		{
			get
			{
				if (!Parameters.Contains(BearingPedestalDepth2ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingPedestalDepth2ParameterCore;
			}
		}

		#endregion

		#region BearingHeight


		private BParameter<IBLength> BearingHeightParameterCore
		{
			get
			{
				if (m_bearingHeightParameterCore == null)
				{
					m_bearingHeightParameterCore = new BParameter<IBLength>(this, "Bearings_BearingHeight", BParameterSymbol.BearingHeight, "BearingDimensions");
					m_bearingHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingHeightParameterCore));
					m_bearingHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_bearingHeightParameterCore));
				}

				return m_bearingHeightParameterCore;
			}
		}

		private BParameter<IBLength> BearingHeightParameter
		{
			get
			{
				if (!Parameters.Contains(BearingHeightParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingHeightParameterCore;
			}
		}

		#endregion

		#region BearingDepth


		private BParameter<IBLength> BearingDepthParameterCore
		{
			get
			{
				if (m_bearingDepthParameterCore == null)
				{
					m_bearingDepthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDepth", BParameterSymbol.BearingDepth, "BearingDimensions");
					m_bearingDepthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDepthParameterCore));
					m_bearingDepthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_bearingDepthParameterCore));
				}

				return m_bearingDepthParameterCore;
			}
		}

		private BParameter<IBLength> BearingDepthParameter
		{
			get
			{
				if (!Parameters.Contains(BearingDepthParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingDepthParameterCore;
			}
		}

		#endregion

		#region BearingWidth


		private BParameter<IBLength> BearingWidthParameterCore
		{
			get
			{
				if (m_bearingWidthParameterCore == null)
				{
					m_bearingWidthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingWidth", BParameterSymbol.BearingWidth, "BearingDimensions");
					m_bearingWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingWidthParameterCore));
					m_bearingWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_bearingWidthParameterCore));
				}

				return m_bearingWidthParameterCore;
			}
		}

		private BParameter<IBLength> BearingWidthParameter
		{
			get
			{
				if (!Parameters.Contains(BearingWidthParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingWidthParameterCore;
			}
		}

		#endregion


		#region BearingDistance1

		/// <summary>
		/// Spacing parameter for set 1; it is read-only and only has a maximum-length check.
		/// Derived classes can override it.
		/// </summary>
		protected virtual BParameter<IBLength> BearingDistance1ParameterCore
		{
			get
			{
				if (m_bearingDistance1ParameterCore == null)
				{
					m_bearingDistance1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDistance1", BParameterSymbol.BearingDistance1, "BearingSet");
					m_bearingDistance1ParameterCore.ReadOnly = true;
					m_bearingDistance1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDistance1ParameterCore));
				}

				return m_bearingDistance1ParameterCore;
			}
		}

		private BParameter<IBLength> BearingDistance1Parameter
		{
			get
			{
				if (!Parameters.Contains(BearingDistance1ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingDistance1ParameterCore;
			}
		}

		#endregion

		#region NBearings1


		/// <summary>
		/// Bearing count for set 1; no validation function is attached, unlike the length
		/// parameters.
		/// </summary>
		private BParameter<IBNumber> NBearings1ParameterCore
		{
			get
			{
				if (m_nBearings1ParameterCore == null)
				{
					m_nBearings1ParameterCore = new BParameter<IBNumber>(this, "Bearings_NBearings1", BParameterSymbol.NBearings1, "BearingSet");
				}

				return m_nBearings1ParameterCore;
			}
		}

		private BParameter<IBNumber> NBearings1Parameter
		{
			get
			{
				if (!Parameters.Contains(NBearings1ParameterCore))
					return BParameter<IBNumber>.Empty;
				else
					return NBearings1ParameterCore;
			}
		}

		#endregion

		#region LeftmostBearingOffset1


		/// <summary>
		/// End offset parameters get only the maximum-length check, with no positive-value
		/// requirement.
		/// </summary>
		private BParameter<IBLength> LeftmostBearingOffset1ParameterCore
		{
			get
			{
				if (m_leftmostBearingOffset1ParameterCore == null)
				{
					m_leftmostBearingOffset1ParameterCore = new BParameter<IBLength>(this, "Bearings_LeftmostBearingOffset1", BParameterSymbol.LeftmostBearingOffset1, "BearingSet");
					m_leftmostBearingOffset1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_leftmostBearingOffset1ParameterCore));
				}

				return m_leftmostBearingOffset1ParameterCore;
			}
		}

		private BParameter<IBLength> LeftmostBearingOffset1Parameter
		{
			get
			{
				if (!Parameters.Contains(LeftmostBearingOffset1ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return LeftmostBearingOffset1ParameterCore;
			}
		}

		#endregion

		#region RightmostBearingOffset1


		private BParameter<IBLength> RightmostBearingOffset1ParameterCore
		{
			get
			{
				if (m_rightmostBearingOffset1ParameterCore == null)
				{
					m_rightmostBearingOffset1ParameterCore = new BParameter<IBLength>(this, "Bearings_RightmostBearingOffset1", BParameterSymbol.RightmostBearingOffset1, "BearingSet");
					m_rightmostBearingOffset1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_rightmostBearingOffset1ParameterCore));
				}

				return m_rightmostBearingOffset1ParameterCore;
			}
		}

		private BParameter<IBLength> RightmostBearingOffset1Parameter
		{
			get
			{
				if (!Parameters.Contains(RightmostBearingOffset1ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return RightmostBearingOffset1ParameterCore;
			}
		}

		#endregion


		#region BearingDistance2

		/// <summary>
		/// Set 2 spacing, read-only like set 1's, grouped under "BearingSetRight".
		/// </summary>
		protected virtual BParameter<IBLength> BearingDistance2ParameterCore
		{
			get
			{
				if (m_bearingDistance2ParameterCore == null)
				{
					m_bearingDistance2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDistance2", BParameterSymbol.BearingDistance2, "BearingSetRight");
					m_bearingDistance2ParameterCore.ReadOnly = true;
					m_bearingDistance2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDistance2ParameterCore));
				}

				return m_bearingDistance2ParameterCore;
			}
		}

		private BParameter<IBLength> BearingDistance2Parameter
		{
			get
			{
				if (!Parameters.Contains(BearingDistance2ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return BearingDistance2ParameterCore;
			}
		}

		#endregion

		#region NBearings2


		private BParameter<IBNumber> NBearings2ParameterCore
		{
			get
			{
				if (m_nBearings2ParameterCore == null)
				{
					m_nBearings2ParameterCore = new BParameter<IBNumber>(this, "Bearings_NBearings2", BParameterSymbol.NBearings2, "BearingSetRight");
				}

				return m_nBearings2ParameterCore;
			}
		}

		private BParameter<IBNumber> NBearings2Parameter
		{
			get
			{
				if (!Parameters.Contains(NBearings2ParameterCore))
					return BParameter<IBNumber>.Empty;
				else
					return NBearings2ParameterCore;
			}
		}

		#endregion

		#region LeftmostBearingOffset2


		private BParameter<IBLength> LeftmostBearingOffset2ParameterCore
		{
			get
			{
				if (m_leftmostBearingOffset2ParameterCore == null)
				{
					m_leftmostBearingOffset2ParameterCore = new BParameter<IBLength>(this, "Bearings_LeftmostBearingOffset2", BParameterSymbol.LeftmostBearingOffset2, "BearingSetRight");
					m_leftmostBearingOffset2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_leftmostBearingOffset2ParameterCore));
				}

				return m_leftmostBearingOffset2ParameterCore;
			}
		}

		private BParameter<IBLength> LeftmostBearingOffset2Parameter
		{
			get
			{
				if (!Parameters.Contains(LeftmostBearingOffset2ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return LeftmostBearingOffset2ParameterCore;
			}
		}

		#endregion

		#region RightmostBearingOffset2


		private BParameter<IBLength> RightmostBearingOffset2ParameterCore
		{
			get
			{
				if (m_rightmostBearingOffset2ParameterCore == null)
				{
					m_rightmostBearingOffset2ParameterCore = new BParameter<IBLength>(this, "Bearings_RightmostBearingOffset2", BParameterSymbol.RightmostBearingOffset2, "BearingSetRight");
					m_rightmostBearingOffset2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_rightmostBearingOffset2ParameterCore));
				}

				return m_rightmostBearingOffset2ParameterCore;
			}
		}

		private BParameter<IBLength> RightmostBearingOffset2Parameter
		{
			get
			{
				if (!Parameters.Contains(RightmostBearingOffset2ParameterCore))
					return BParameter<IBLength>.Empty;
				else
					return RightmostBearingOffset2ParameterCore;
			}
		}

		#endregion

		#endregion

		#region Public Properties and Methods

		/// <summary>
		/// Spacing between the bearings of set 1, as computed by its pedestal set.
		/// </summary>
		public double GetDistance1BetweenBearings()
		{
			return _bearingPedestalSet1.GetDistanceBetweenElements();
		}

		/// <summary>
		/// Requires the two-set layout, because _bearingPedestalSet2 is null otherwise.
		/// </summary>
		public double GetDistance2BetweenBearings()
		{
			return _bearingPedestalSet2.GetDistanceBetweenElements();
		}

		#endregion

		#region BElement Members

		/// <summary>
		/// Writes the layout, IsFront and the two set lists; set 1 is added first so that
		/// OnCreating can restore sets by index.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			List<BBearingSet2> sets = new List<BBearingSet2>();
			sets.Add(_bearingSet1);
			if (_bearingSet2 != null)
				sets.Add(_bearingSet2);

			List<BBearingPedestalSet> psets = new List<BBearingPedestalSet>();
			psets.Add(_bearingPedestalSet1);
			if (_bearingPedestalSet2 != null)
				psets.Add(_bearingPedestalSet2);

			info.AddValue("BearingSetsCountPropertyName", _bearingSetCount);
			info.AddValue("IsFrontPropertyName", _isFront);
			BEx.Serialize(info, context, "BearingSetsPropertyName", sets);
			BEx.Serialize(info, context, "BearingPedestalSetsPropertyName", psets);
		}

		#endregion

		#region BOnSupportElement Members

		/// <summary>
		/// Compares by reference against all six side accessors; since each returns null outside
		/// its own layout, in one-set layout only the centre sets match and in two-set layout only
		/// the left and right ones do.
		/// </summary>
		public override bool Contains(IBOnSupportElementSet element)
		{
			if (LeftBearingSet == element ||
				RightBearingSet == element ||
				LeftBearingPedestalSet == element ||
				RightBearingPedestalSet == element ||
				CenterBearingPedestalSet == element ||
				CenterBearingSet == element)
				return true;
			else
				return false;
		}

		/// <summary>
		/// After the base context is set up, a non-null Revit link refreshes values from the family
		/// and then reads the extra parameters from the stored data.
		/// </summary>
		public override void InitContext(SerializationInfo info, StreamingContext context)
		{
			base.InitContext(info, context);

			// If Revit was NOT NULL when this bearing was created, we should get the internal parameters from family
			if (this.Revit != null)
			{
				// The previous Initializing value is restored afterwards rather than forced to a
				// fixed value, so an enclosing initialization keeps its state.
				bool state = this.Initializing;
				this.Initializing = false;
				this.Revit.RefreshFromFamily();
				this.Initializing = state;

				DeserializeMoreParameters(this.GetMoreParameters(), info, context);
			}
		}

		/// <summary>
		/// Skipped while Initializing; otherwise the new family name goes to each existing bearing
		/// set before the base handler runs.
		/// </summary>
		protected override void OnFamilyNameChanged()
		{
			if (Initializing)
				return;

			if (_bearingSet1 != null)
			{
				_bearingSet1.FamilyName = FamilyName;
			}

			if (_bearingSet2 != null)
			{
				_bearingSet2.FamilyName = FamilyName;
			}

			base.OnFamilyNameChanged();
		}

		/// <summary>
		/// Unlike the family-name handler this one is not gated by Initializing; a null type name
		/// is not passed on, but the base handler still runs.
		/// </summary>
		protected override void OnFamilyTypeNameChanged()
		{
			if (FamilyTypeName != null)
			{
				if (_bearingSet1 != null)
				{
					_bearingSet1.FamilyTypeName = FamilyTypeName;
				}

				if (_bearingSet2 != null)
				{
					_bearingSet2.FamilyTypeName = FamilyTypeName;
				}
			}

			base.OnFamilyTypeNameChanged();
		}

		/// <summary>
		/// Routes each changed group parameter by bridge name: pedestal dimensions go to the
		/// pedestal sets, bearing dimensions to the bearing sets, and set 1/set 2 count, spacing
		/// and offsets to the bearing and pedestal set of that side. The support-station offset
		/// goes to all sets. The base handler runs in every case, even before _initialized is set.
		/// </summary>
		public override void NotifyParameterChanged(IBParameter parameter)
		{
			if (_initialized)
			{
				if (parameter.BridgeName == "Bearings_BearingPedestalWidth")
				{
					SetParameterOnBearingPedestalSets(parameter);
				}

				if (parameter.BridgeName == "Bearings_MinBearingPedestalHeight")
				{
					SetParameterOnBearingPedestalSets(parameter);
				}

				if (parameter.BridgeName == "Bearings_BearingPedestalDepth1")
				{
					SetParameterOnBearingPedestalSets(parameter);
				}

				if (parameter.BridgeName == "Bearings_BearingPedestalDepth2")
				{
					SetParameterOnBearingPedestalSets(parameter);
				}

				if (parameter.BridgeName == "Bearings_BearingHeight")
				{
					SetParameterValueOnBearingSets(parameter);
				}

				if (parameter.BridgeName == "Bearings_BearingDepth")
				{
					SetParameterValueOnBearingSets(parameter);
				}

				if (parameter.BridgeName == "Bearings_BearingWidth")
				{
					SetParameterValueOnBearingSets(parameter);
				}

				// Count, spacing and offsets are written to both the bearing set and its pedestal
				// set so the two stay aligned on the same side.
				if (parameter.BridgeName == "Bearings_NBearings1")
				{
					_bearingSet1.NOfElements = NBearings1;
					_bearingPedestalSet1.NOfElements = NBearings1;
				}

				if (parameter.BridgeName == "Bearings_BearingDistance1")
				{
					_bearingSet1.ElementDistance = BearingDistance1;
					_bearingPedestalSet1.ElementDistance = BearingDistance1;
				}

				if (parameter.BridgeName == "Bearings_LeftmostBearingOffset1")
				{
					_bearingSet1.LeftmostElementOffset = LeftmostBearingOffset1;
					_bearingPedestalSet1.LeftmostElementOffset = LeftmostBearingOffset1;
				}

				if (parameter.BridgeName == "Bearings_RightmostBearingOffset1")
				{
					_bearingSet1.RightmostElementOffset = RightmostBearingOffset1;
					_bearingPedestalSet1.RightmostElementOffset = RightmostBearingOffset1;
				}


				// The set 2 branches assume _bearingSet2 exists; the set 2 parameters are yielded
				// by GetParameters only in the two-set layout.
				if (parameter.BridgeName == "Bearings_NBearings2")
				{
					_bearingSet2.NOfElements = NBearings2;
					_bearingPedestalSet2.NOfElements = NBearings2;
				}

				if (parameter.BridgeName == "Bearings_BearingDistance2")
				{
					_bearingSet2.ElementDistance = BearingDistance2;
					_bearingPedestalSet2.ElementDistance = BearingDistance2;
				}

				if (parameter.BridgeName == "Bearings_LeftmostBearingOffset2")
				{
					_bearingSet2.LeftmostElementOffset = LeftmostBearingOffset2;
					_bearingPedestalSet2.LeftmostElementOffset = LeftmostBearingOffset2;
				}

				if (parameter.BridgeName == "Bearings_RightmostBearingOffset2")
				{
					_bearingSet2.RightmostElementOffset = RightmostBearingOffset2;
					_bearingPedestalSet2.RightmostElementOffset = RightmostBearingOffset2;
				}

				// The support-station offset is the one name sent to both bearing and pedestal
				// sets.
				if (parameter.BridgeName == "OnSupportElement_OffsetFromSupportStation")
				{
					SetParameterValueOnBearingSets(parameter);
					SetParameterOnBearingPedestalSets(parameter);
				}

			}

			base.NotifyParameterChanged(parameter);
		}

		/// <summary>
		/// Copies the value onto the parameter with the same bridge name on each pedestal set; the
		/// lookup result is used without a null check, so each pedestal set must have that
		/// parameter.
		/// </summary>
		private void SetParameterOnBearingPedestalSets(IBParameter param)
		{
			_bearingPedestalSet1.GetParameterByBridgeName(param.BridgeName).Value = param.Value;

			if (_bearingPedestalSet2 != null)
				_bearingPedestalSet2.GetParameterByBridgeName(param.BridgeName).Value = param.Value;
		}

		/// <summary>
		/// Same as the pedestal version but for the bearing sets; derived classes can override it.
		/// </summary>
		protected virtual void SetParameterValueOnBearingSets(IBParameter param)
		{
			_bearingSet1.GetParameterByBridgeName(param.BridgeName).Value = param.Value;

			if (_bearingSet2 != null)
				_bearingSet2.GetParameterByBridgeName(param.BridgeName).Value = param.Value;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Concatenates _bearingSet1 and _bearingSet2 into _bearingSet1 and destroys _bearingSet2 (sets it to NULL)
		/// and does the same thing with Pedestal sets
		/// </summary>
		public virtual void ConcatBearingSets()
		{
			// Needs both sets present. The counts add up (2 + 2 gives 4) and the merged set keeps
			// set 1's left offset and takes set 2's right offset, so it spans both sides. These
			// values are written straight to the sets, not through this group's parameters.
			_bearingSet1.NOfElements += _bearingSet2.NOfElements;
			_bearingSet1.RightmostElementOffset = _bearingSet2.RightmostElementOffset;
			_bearingSet1.Side = BElementSide.Center;
			_bearingSet2 = null;

			// The pedestal sets are merged the same way so they stay aligned with the bearings.
			_bearingPedestalSet1.NOfElements += _bearingPedestalSet2.NOfElements;
			_bearingPedestalSet1.RightmostElementOffset = _bearingPedestalSet2.RightmostElementOffset;
			_bearingPedestalSet1.Side = BElementSide.Center;
			_bearingPedestalSet2 = null;
		}

		/// <summary>
		/// Divides the set of bearings into two separate sets - BearingSet1 and BearingSet2
		/// and does the same thing with Pedestal sets
		/// </summary>
		public virtual void DivideBearingSets()
		{
			// we need to cut number of bearings from _bearingSet1 and create a new bearing set right from it
			int halfOfSet1NBearings; 
			// Receives the right-hand share of the split count from CalculateHalfsNBearings.
			int halfOfSet2NBearings;

			// The pedestal set decides how the bearing count of set 1 is split into two halves.
			_bearingPedestalSet1.CalculateHalfsNBearings(
				_bearingSet1.NOfElements, out halfOfSet1NBearings, out halfOfSet2NBearings);

			// The new right sets start with the right-hand share and the group's current
			// support-station offset.
			_bearingSet2 = new BBearingSet2(Support, BElementSide.Right, halfOfSet2NBearings, OffsetFromSupportStation);
			_bearingPedestalSet2 = new BBearingPedestalSet(Support, BElementSide.Right, halfOfSet2NBearings, OffsetFromSupportStation);

			// The outer offsets of the undivided set are saved: set 1 keeps the left one and the
			// new set 2 takes the right one.
			double offset = _bearingSet1.LeftmostElementOffset;
			double offset2 = _bearingSet1.RightmostElementOffset;

			// The split point gets half of set 1's element distance on each side, so with a
			// spacing of 1.2 both inner offsets become 0.6. Unlike ConcatBearingSets, these writes
			// go through the group's parameters rather than straight to the sets.
			RightmostBearingOffset1Parameter.Value = _bearingSet1.ElementDistance / 2;
			LeftmostBearingOffset1Parameter.Value = offset;
			RightmostBearingOffset2Parameter.Value = offset2;
			LeftmostBearingOffset2Parameter.Value = _bearingSet1.ElementDistance / 2;

			// Set 1 keeps the other half of the bearings and becomes the left set.
			NBearings1 = halfOfSet1NBearings;
			// Set 1's side changes from Center to Left.
			_bearingSet1.Side = BElementSide.Left;
			_bearingPedestalSet1.Side = BElementSide.Left;
		}

		#endregion

		/// <summary>
		/// Yields each bearing set followed by its pedestal set, with set 1 first; the second pair
		/// is yielded only when set 2 exists.
		/// </summary>
		public override IEnumerable<BElement> GetElements()
		{
			yield return _bearingSet1;
			yield return _bearingPedestalSet1;

			if (_bearingSet2 != null)
			{
				yield return _bearingSet2;
				yield return _bearingPedestalSet2;
			}
		}

		/// <summary>
		/// Base parameters come first, then the shared bearing and pedestal dimensions, then set
		/// 1's count, offsets and spacing. Set 2's four parameters are added only in the two-set
		/// layout. CopyParametersFromBearingSets walks this same sequence.
		/// </summary>
		public override IEnumerable<IBParameter> GetParameters()
		{
			foreach (IBParameter param in base.GetParameters())
				yield return param;

			yield return BearingHeightParameterCore;
			yield return BearingWidthParameterCore;
			yield return BearingDepthParameterCore;
			yield return BearingPedestalWidthParameterCore;
			yield return BearingPedestalMinHeightParameterCore;
			yield return BearingPedestalDepth1ParameterCore;
			yield return BearingPedestalDepth2ParameterCore;
			yield return NBearings1ParameterCore;
			yield return LeftmostBearingOffset1ParameterCore;
			yield return RightmostBearingOffset1ParameterCore;
			yield return BearingDistance1ParameterCore;

			if (BearingSetCount == BElementSetCount.Two)
			{
				yield return NBearings2ParameterCore;
				yield return LeftmostBearingOffset2ParameterCore;
				yield return RightmostBearingOffset2ParameterCore;
				yield return BearingDistance2ParameterCore;
			}
		}

		#region Properties

		public bool IsFront
		{
			get { return _isFront; }
			// Stores the flag and pushes it to every existing bearing and pedestal set so they all
			// face the same way.
			set
			{
				_isFront = value;

				_bearingSet1.IsFront = value;
				_bearingPedestalSet1.IsFront = value;

				if (_bearingSet2 != null)
					_bearingSet2.IsFront = value;
				if (_bearingPedestalSet2 != null)
					_bearingPedestalSet2.IsFront = value;
			}
		}

		public BElementSetCount BearingSetCount
		{
			get { return _bearingSetCount; }
			// The new layout is stored before the sets are merged or split, so those methods
			// already see the new count. A change away from Two merges the sets; any other change
			// splits them, and setting the same value does nothing.
			set
			{
				BElementSetCount old = _bearingSetCount;
				_bearingSetCount = value;

				if (old != _bearingSetCount)
				{
					if (old == BElementSetCount.Two)
						ConcatBearingSets();
					else
						DivideBearingSets();
				}
			}
		}

		/// <summary>
		/// Returns set 1 only in the two-set layout; otherwise null.
		/// </summary>
		public BBearingSet2 LeftBearingSet
		{
			get
			{
				if (_bearingSetCount == BElementSetCount.Two)
					return _bearingSet1;

				return null;
			}
		}

		/// <summary>
		/// Returns set 2 only in the two-set layout; otherwise null.
		/// </summary>
		public BBearingSet2 RightBearingSet
		{
			get
			{
				if (_bearingSetCount == BElementSetCount.Two)
					return _bearingSet2;

				return null;
			}
		}

		/// <summary>
		/// Returns set 1 only in the one-set layout; otherwise null.
		/// </summary>
		public BBearingSet2 CenterBearingSet
		{
			get
			{
				if (_bearingSetCount == BElementSetCount.One)
					return _bearingSet1;

				return null;
			}
		}

		/// <summary>
		/// The pedestal accessors follow the same layout rules as the bearing set accessors above.
		/// </summary>
		public BBearingPedestalSet LeftBearingPedestalSet
		{
			get
			{
				if (_bearingSetCount == BElementSetCount.Two)
					return _bearingPedestalSet1;

				return null;
			}
		}

		public BBearingPedestalSet RightBearingPedestalSet
		{
			get
			{
				if (_bearingSetCount == BElementSetCount.Two)
					return _bearingPedestalSet2;

				return null;
			}
		}

		public BBearingPedestalSet CenterBearingPedestalSet
		{
			get
			{
				if (_bearingSetCount == BElementSetCount.One)
					return _bearingPedestalSet1;

				return null;
			}
		}

		/// <summary>
		/// These properties read and write through the guarded parameter wrappers, so an
		/// unregistered parameter reads and writes Empty.
		/// </summary>
		public double BearingHeight
		{
			get { return BearingHeightParameter.Value; }
			set { BearingHeightParameter.Value = value;	}
		}

		public double BearingDistance1
		{
			get { return BearingDistance1Parameter.Value; }
			set { BearingDistance1Parameter.Value = value; }
		}

		public double BearingDistance2
		{
			get { return BearingDistance2Parameter.Value; }
			set { BearingDistance2Parameter.Value = value; }
		}

		public double BearingWidth
		{
			get { return BearingWidthParameter.Value; }
			set { BearingWidthParameter.Value = value; }
		}

		/// <summary>
		/// Thickness maps to the bearing depth parameter; the two pedestal thickness properties
		/// below map to pedestal depths 1 and 2.
		/// </summary>
		public double BearingThickness
		{
			get { return BearingDepthParameter.Value; }
			set { BearingDepthParameter.Value = value; }
		}

		public double BearingPedestalMinHeight
		{
			get { return BearingPedestalMinHeightParameter.Value; }
			set { BearingPedestalMinHeightParameter.Value = value; }
		}

		public double BearingPedestalWidth
		{
			get { return BearingPedestalWidthParameter.Value; }
			set { BearingPedestalWidthParameter.Value = value; }
		}

		public double BearingPedestalThickness1
		{
			get { return BearingPedestalDepth1Parameter.Value; }
			set { BearingPedestalDepth1Parameter.Value = value; }
		}

		public double BearingPedestalThickness2
		{
			get { return BearingPedestalDepth2Parameter.Value; }
			set { BearingPedestalDepth2Parameter.Value = value; }
		}

		/// <summary>
		/// The parameter value is cast to int on read.
		/// </summary>
		public int NBearings1
		{
			get { return (int)NBearings1Parameter.Value; }
			set { NBearings1Parameter.Value = value; }
		}

		public double LeftmostBearingOffset1
		{
			get { return LeftmostBearingOffset1Parameter.Value; }
			set { LeftmostBearingOffset1Parameter.Value = value; }
		}

		public double RightmostBearingOffset1
		{
			get { return RightmostBearingOffset1Parameter.Value; }
			set { RightmostBearingOffset1Parameter.Value = value; }
		}

		public int NBearings2
		{
			get { return (int)NBearings2Parameter.Value; }
			set { NBearings2Parameter.Value = value; }
		}

		public double LeftmostBearingOffset2
		{
			get { return LeftmostBearingOffset2Parameter.Value; }
			set { LeftmostBearingOffset2Parameter.Value = value; }
		}

		public double RightmostBearingOffset2
		{
			get { return RightmostBearingOffset2Parameter.Value; }
			set { RightmostBearingOffset2Parameter.Value = value; }
		}
		#endregion

		#region IBValidatable Members

		/// <summary>
		/// Created on first use with one validation function, ValidateOneBentBearingGroup; derived
		/// classes can override it.
		/// </summary>
		public virtual BElementValidator2 Validator
		{
			get
			{
				if (_validator == null)
				{
					_validator = new BElementValidator2(this);
					_validator.AddValidationFunction(ValidateOneBentBearingGroup);
				}

				return _validator;
			}
		}

		/// <summary>
		/// Adds up the passed checks for each existing bearing/pedestal pair, so the shared
		/// dimension checks count once per set. The set description passed down is empty.
		/// </summary>
		private int ValidateOneBentBearingGroup(BElement element, BElementMessages errorMessages)
		{
			string description = "";
			int validationsPassed = 0;

			if (_bearingSet1 != null)
			{
				validationsPassed += ValidateBearingSetAndBearingPedestalSet(_bearingSet1, description, _bearingPedestalSet1, errorMessages);
			}

			if (_bearingSet2 != null)
			{
				validationsPassed += ValidateBearingSetAndBearingPedestalSet(_bearingSet2, description, _bearingPedestalSet2, errorMessages);
			}

			return validationsPassed;
		}

		/// <summary>
		/// Validates the set of bearings and bearing pedestals (as a function taking paramaters from bearing pedestal)
		/// </summary>
		/// <param name="bset">Bearing set to validate</param>
		/// <param name="setDescription">Name of the bearing set to display in validation</param>
		/// <param name="bpset">Bearing pedestal set to validate</param>
		/// <param name="errorMessages">Validation error messages</param>
		/// <param name="validateAvailableSpace">True if we want to validate if the set is in the right place</param>
		/// <returns>Number of validations passed</returns>
		public virtual int ValidateBearingSetAndBearingPedestalSet(BBearingSet2 bset, string setDescription, BBearingPedestalSet bpset, BElementMessages errorMessages, bool validateAvailableSpace = true)
		{
			// Uses the pedestal set's own left offset, right offset and count parameters as the
			// parameters named in the validation messages.
			return ValidateBearingSetAndBearingPedestalSet(bset, setDescription, bpset, bpset.LeftElementOffsetParameter, bpset.RightElementOffsetParameter, bpset.NumberOfElementsParameter, errorMessages, validateAvailableSpace);
		}

		/// <summary>
		/// Validates the set of bearings and bearing pedestals
		/// </summary>
		/// <param name="bset">Bearing set to validate</param>
		/// <param name="setDescription">Name of the bearing set to display in validation</param>
		/// <param name="bpset">Bearing pedestal set to validate</param>
		/// <param name="leftElementOffsetParameter">The left element offset to display in validation</param>
		/// <param name="rightElementOffsetParameter">The right element offset to display in validation</param>
		/// <param name="elementDistanceParameter">The element distance to display in validation</param>
		/// <param name="errorMessages">Validation error messages</param>
		/// <param name="validateAvailableSpace">True if we want to validate if the set is in the right place</param>
		/// <returns>Number of validations passed</returns>
		public virtual int ValidateBearingSetAndBearingPedestalSet(BBearingSet2 bset, string setDescription, BBearingPedestalSet bpset, IBParameter leftElementOffsetParameter, IBParameter rightElementOffsetParameter, IBParameter elementDistanceParameter, BElementMessages errorMessages, bool validateAvailableSpace = true)
		{
			// Each Compare call adds to the running total, so the return value counts passed
			// checks rather than giving a single pass or fail.
			int validationsPassed = 0;

			string Validation_AllDimensionsMustBePositiveDetail = REX.Bridges.Common.Resources.Strings.Validation.Validation_AllDimensionsMustBePositiveDetail;

			//Bearing set must have at least one bearing (part 2 is that the bearing pedestal width -> BearingPedestalElementWidth -> must be greater than zero. This is already checked by part 1 of an "and" test)
			validationsPassed += BElementValidator2.Compare(this, bset.NumberOfElementsParameter,
				0, BParameterComparisonType.GreaterThan, null, "", null,
				REX.Bridges.Common.Resources.Strings.Validation.Validation_BearingSetCanNotBeEmpty, errorMessages);


			// The spacing check is skipped when the calculated spacing is exactly 0; otherwise the
			// spacing must be at least the pedestal width, and the message names the offset and
			// spacing parameters to change.
			if (bpset.ElementDistanceParameter.Value != 0)
			{
				string objectAndParameterDescriptionForElementDistance = string.Format(REX.Bridges.Common.Resources.Strings.Validation.Validation_CalculatedValue,
					BElementValidator2.GetDisplayFormattedNameStringFor(bpset.ElementDistanceParameter));
				string changeParametersToCorrectThis = string.Format(REX.Bridges.Common.Resources.Strings.Validation.Validation_ChangeParametersToCorrectThis,
					BElementValidator2.GetDisplayFormattedNameStringFor(leftElementOffsetParameter),
					BElementValidator2.GetDisplayFormattedNameStringFor(rightElementOffsetParameter),
					BElementValidator2.GetDisplayFormattedNameStringFor(elementDistanceParameter));

				validationsPassed += BElementValidator2.Compare(this, bpset.ElementDistanceParameter,
					BearingPedestalWidthParameter, BParameterComparisonType.GreaterThanOrEqual, objectAndParameterDescriptionForElementDistance,
					null, null, changeParametersToCorrectThis, errorMessages);
			}

			// Pedestal width, both pedestal depths, minimum pedestal height and bearing height
			// must each be greater than zero.
			validationsPassed += BElementValidator2.Compare(this, BearingPedestalWidthParameter,
				0, BParameterComparisonType.GreaterThan, null,
				string.Empty, null, Validation_AllDimensionsMustBePositiveDetail, errorMessages);

			validationsPassed += BElementValidator2.Compare(this, BearingPedestalDepth1Parameter,
				0, BParameterComparisonType.GreaterThan, null,
				string.Empty, null, Validation_AllDimensionsMustBePositiveDetail, errorMessages);

			validationsPassed += BElementValidator2.Compare(this, BearingPedestalDepth2Parameter,
				0, BParameterComparisonType.GreaterThan, null,
				string.Empty, null, Validation_AllDimensionsMustBePositiveDetail, errorMessages);

			validationsPassed += BElementValidator2.Compare(this, BearingPedestalMinHeightParameter,
				0, BParameterComparisonType.GreaterThan, null,
				string.Empty, null, Validation_AllDimensionsMustBePositiveDetail, errorMessages);

			validationsPassed += BElementValidator2.Compare(this, BearingHeightParameter,
				0, BParameterComparisonType.GreaterThan, null,
				string.Empty, null, Validation_AllDimensionsMustBePositiveDetail, errorMessages);

			// Bearing depth is limited to twice each pedestal depth of this pedestal set; for
			// example, a pedestal depth 1 of 0.3 allows a bearing depth of at most 0.6.
			validationsPassed += BElementValidator2.Compare(this, BearingDepthParameter,
				bpset.BearingPedestalDepth1 * 2, BParameterComparisonType.LessThanOrEqual, null,
				BElementValidator2.GetDisplayFormattedNameStringFor(BearingPedestalDepth1Parameter) + "*2", null,
				REX.Bridges.Common.Resources.Strings.Validation.Validation_BearingMustBeLessThanBearingSeat, errorMessages);

			validationsPassed += BElementValidator2.Compare(this, BearingDepthParameter,
				bpset.BearingPedestalDepth2 * 2, BParameterComparisonType.LessThanOrEqual, null,
				BElementValidator2.GetDisplayFormattedNameStringFor(BearingPedestalDepth2Parameter) + "*2", null,
				REX.Bridges.Common.Resources.Strings.Validation.Validation_BearingMustBeLessThanBearingSeat, errorMessages);

			// The bearing may be no wider than the pedestal it sits on.
			validationsPassed += BElementValidator2.Compare(this, BearingWidthParameter,
				BearingPedestalWidthParameter, BParameterComparisonType.LessThanOrEqual, null,
				null, null, REX.Bridges.Common.Resources.Strings.Validation.Validation_BearingMustBeLessThanBearingSeat, errorMessages);

			// When requested, the bridge checks whether the pedestal set's count, width and
			// spacing fit in the space on its support.
			if (validateAvailableSpace)
			{
				validationsPassed += Bridge.ValidateOnSupportElementSet(bpset, setDescription, bpset.ElementDistanceParameter,
					((IBElementSet)bpset).NOfElementsParameter, bpset.ElementWidthParameter, bpset.Support, errorMessages);
			}

			return validationsPassed;
		}

		#endregion
	}
}
