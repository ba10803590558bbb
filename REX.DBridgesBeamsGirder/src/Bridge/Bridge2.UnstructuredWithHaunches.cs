/*
 * Keeps the bridge's per-span and per-support collections in step with the pier list, and pushes
 * edits made in girder views into the model objects. Girder sets, haunch sets, girder set views
 * and girder type views hold one entry per span: entry i runs from support i (the first abutment,
 * then each pier) to support i+1. Bearing groups hold one entry per support, so pier k sits at
 * index k+1, with the abutments at both ends. _Piers_ListChanged inserts, removes, moves or trims
 * entries at these offsets and resets each span's BackSupport so that neighbouring spans stay
 * joined. SetParametersFromGirderSetView and SetParametersFromGirdersTypeView find a span's model
 * objects by its front and back supports and copy the view's values onto them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Parameters;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Road;
using System.Collections.Generic;
using REX.DBridgesBeamsGirder.Bridge.Parameters;

namespace REX.DBridgesBeamsGirder.Bridge
{
	public partial class Bridge2 : BBridge,
		IBridgeWithAbutments, IBridgeWithBarriers, IBridgeWithPiers, IBridgeWithHaunches,
		IBridgeWithDecks, IBridgeWithRoadways, IBridgeWithBearings2, IBridgeWithGirders
	{
		#region UnstructuredBridgeWithHaunches

		/// <summary>
		/// Reacts to pier-list changes of four kinds: add, delete, move and reset. Any other change
		/// type does nothing.
		/// </summary>
		private void _Piers_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				BPier newPier = Piers[e.NewIndex];
				newPier.CategoriesChanged += BElement_CategoriesChanged;
				PresetInvalidCategoriesForPier(newPier);

				// While deserializing, only the event hookup and the category preset above run,
				// and the collections below are left as read.
				if (!_deserializing)
				{
					if (Piers.Count == 1)
						newPier.AsIBElementWithFirst.IsFirst = true;

					SetFirstElementOn(Piers[0].AsIBElementWithFirst,newPier.AsIBElementWithFirst, true);

					// Example: with piers [P0], adding P1 at index 1 gives previousSupport P0 and
					// nextSupport the far abutment. The spans [A0-P0, P0-A1] then become [A0-P0,
					// P0-P1, P1-A1].
					BSupport previousSupport, nextSupport;
					if (e.NewIndex > 0)
						previousSupport = Piers[e.NewIndex - 1];
					else
						previousSupport = _Abutments[0];
					if (e.NewIndex < _Piers.Count - 1)
						nextSupport = Piers[e.NewIndex + 1];
					else
						nextSupport = _Abutments[1];

					_currentSupport = newPier;
					// AddNew appends at the end, so the new group is removed and re-inserted at
					// NewIndex+1, which is the new pier's slot after the first abutment at index
					// 0. _currentSupport is assigned just before this call.
					var bearingGroup = _bearingGroups.AddNew();
					_bearingGroups.Remove(bearingGroup);
					_bearingGroups.Insert(e.NewIndex + 1, bearingGroup);

					// update the backsupport value of existing elements.
					FindBackGirderSetFor(previousSupport).BackSupport = newPier;
					FindBackHaunchSetFor(previousSupport).BackSupport = newPier;
					
					FindBackGirderSetViewFor(previousSupport).BackSupport = newPier;
					FindBackGirderTypeViewFor(previousSupport).BackSupport = newPier;

					// update the front and back supports in CurrentXXXX.
					_currentFrontSupport = newPier;
					_currentBackSupport = nextSupport;

					// setup the new front girder set
					var girderSet = _beamGroups.AddNew();
					// The same reposition places the new span right after the span that now ends
					// at the new pier. _currentFrontSupport and _currentBackSupport are set before
					// this AddNew.
					_beamGroups.Remove(girderSet);
					_beamGroups.Insert(e.NewIndex + 1, girderSet);

					// setup the new back haunch set
					var haunchSet = _haunchSets.AddNew();
					_haunchSets.Remove(haunchSet);
					_haunchSets.Insert(e.NewIndex + 1, haunchSet);

					// setup the new GSV and GTV
					var girderSetView = _girderSetViewsNEW.AddNew();
					// Notifications are switched off for the move, so listeners of the view lists
					// see neither the transient removal nor the insert. They are switched back on
					// afterwards.
					_girderSetViewsNEW.RaiseListChangedEvents = false;
					_girderSetViewsNEW.Remove(girderSetView);
					_girderSetViewsNEW.Insert(e.NewIndex + 1, girderSetView);
					_girderSetViewsNEW.RaiseListChangedEvents = true;
					var girderTypeView = _girdersTypeViewsNEW.AddNew();
					_girdersTypeViewsNEW.RaiseListChangedEvents = false;
					_girdersTypeViewsNEW.Remove(girderTypeView);
					_girdersTypeViewsNEW.Insert(e.NewIndex + 1, girderTypeView);
					_girdersTypeViewsNEW.RaiseListChangedEvents = true;
				}
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// If the first pier was deleted and piers remain, the pier now at index 0 takes
				// over as the first element.
				if (e.NewIndex == 0 && Piers.Count > 0)
				    SetFirstElement(Piers[0], false, _Piers);

				BSupport nextSupport;
				// NewIndex is the deleted position, now held by the pier that followed, or by the
				// far abutment if the last pier went. Example: deleting P0 from [P0, P1] turns
				// span A0-P0 into A0-P1 and removes span P0-P1 and P0's bearing group, both at
				// index 1.
				if (e.NewIndex == _Piers.Count)
					nextSupport = _Abutments[1];
				else
					nextSupport = _Piers[e.NewIndex];

				// update the backsupport value of the element that followed
				_beamGroups[e.NewIndex].BackSupport = nextSupport;
				_haunchSets[e.NewIndex].BackSupport = nextSupport;
				_girderSetViewsNEW[e.NewIndex].BackSupport = nextSupport;
				_girdersTypeViewsNEW[e.NewIndex].BackSupport = nextSupport;

				// remove all related pier specific info
				_bearingGroups.RemoveAt(e.NewIndex + 1);
				// remove the beamGroup
				_beamGroups[e.NewIndex + 1].PropertyChanged -= GirderSetPropertyChangedEventHandler;
				_beamGroups.RemoveAt(e.NewIndex + 1);
				// remove the haunchSet
				_haunchSets.RemoveAt(e.NewIndex + 1);
				// remove the view
				DetachAllEvents(_girderSetViewsNEW[e.NewIndex + 1]);
				 // Handlers are detached before removal so that removed views no longer call back
				 // into the bridge.
				 DetachAllEvents(_girdersTypeViewsNEW[e.NewIndex + 1]);
				 _girdersTypeViewsNEW.RemoveAt(e.NewIndex + 1); 
				_girderSetViewsNEW.RemoveAt(e.NewIndex + 1);
			} 
			else if (e.ListChangedType == ListChangedType.ItemMoved)
			{
				// copy the piers related info
				BBearingGroup bg;
				// Only bearing groups follow a move, shifted by one for the first abutment. The
				// span collections are not reordered here.
				bg = _bearingGroups[e.OldIndex + 1];
				_bearingGroups.RemoveAt(e.OldIndex + 1);
				_bearingGroups.Insert(e.NewIndex + 1, bg);
			}
			else if (e.ListChangedType == ListChangedType.Reset)
			{
				// HaunchSets
				int count = _haunchSets.Count;
				// Each trim loop removes index 1 count-1 times and keeps only the first span. A
				// list with zero or one entry is left as it is.
				for (int i = 1; i < count; i++)
				{
					_haunchSets.RemoveAt(1);
				}
				// GirderSets
				count = _beamGroups.Count;
				for (int i = 1; i < count; i++)
				{
					DetachAllEvents(_beamGroups[1]); 
					_beamGroups.RemoveAt(1);
				}
				// BearingGroups
				count = _bearingGroups.Count;
				// This loop removes count-2 times and keeps both abutment groups, e.g. [A0, P0,
				// P1, A1] becomes [A0, A1].
				for (int i = 1; i < count - 1; i++)
				{
					_bearingGroups.RemoveAt(1);
				}
				// GirderSetViews
				count = _girderSetViewsNEW.Count;
				for (int i = 1; i < count; i++)
				{
					DetachAllEvents(_girderSetViewsNEW[1]);
					_girderSetViewsNEW.RemoveAt(1);
				}
				// GirderTypeViews
				count = _girdersTypeViewsNEW.Count;
				for (int i = 1; i < count; i++)
				{
					DetachAllEvents(_girdersTypeViewsNEW[1]);
					_girdersTypeViewsNEW.RemoveAt(1);
				}

				// fix the new binding between the only two elements
				_haunchSets[0].BackSupport = _Abutments[1];
				_beamGroups[0].BackSupport = _Abutments[1];
				_girderSetViewsNEW[0].BackSupport = _Abutments[1];
				_girdersTypeViewsNEW[0].BackSupport = _Abutments[1];
			}
		}

		/// <summary>
		/// Unsubscribes the bridge's handlers from a set view and clears its first-element link and
		/// flag, so a removed view no longer points at or notifies anything.
		/// </summary>
		private void DetachAllEvents(BGirderSetViewNEW bgv)
		{
			bgv.PropertyChanged -= GirderSetViewPropertyChangedEventHandler;
			bgv.CategoriesChanged -= GirderSetViewCategoriesChangedEventHandler;

			bgv.FrontSupportChanged -= GirderSetViewFrontSupportChangedEventHandler;
			bgv.BackSupportChanged -= GirderSetViewBackSupportChangedEventHandler;

			bgv.AsIBElementWithFirst.FirstElement = null;
			bgv.AsIBElementWithFirst.IsFirst = false;

		}

		/// <summary>
		/// The type-view counterpart detaches six handlers, including the category-update and
		/// family-name ones, and clears the first-element link and flag.
		/// </summary>
		private void DetachAllEvents(BGirdersTypeViewNEW btv)
		{
			btv.PropertyChanged -= GirderTypeViewPropertyChangedEventHandler;
			btv.CategoriesChanged -= GirderTypeViewCategoriesChangedEventHandler;
			btv.BeforeCategoryUpdate -= GirderTypeViewBeforeCategoryUpdateEventHandler;
			btv.AfterCategoryUpdate -= GirderTypeViewAfterCategoryUpdateEventHandler;

			btv.FamilyNameChanged -= GirderTypeViewFamilyNameChangedEventHander;
			btv.FamilyTypeNameChanged -= GirderTypeViewFamilyTypeNameChangedEventHandler;

			btv.AsIBElementWithFirst.FirstElement = null;
			btv.AsIBElementWithFirst.IsFirst = false;

		}

		/// <summary>
		/// Girder sets carry only the property-changed handler, so only that one is detached.
		/// </summary>
		private void DetachAllEvents(BGirderSet gs)
		{
			gs.PropertyChanged -= GirderSetPropertyChangedEventHandler;
		}

		/// <summary>
		/// Copies one span's view values onto the girder set and the haunch set of the same span,
		/// and onto the bearing groups at the span's two supports. All four are found by the view's
		/// FrontSupport and BackSupport.
		/// </summary>
		private void SetParametersFromGirderSetView(BGirderSetViewNEW bGirderSetViewNEW)
		{
			BGirderSet biggs = FindGirderSetFor(bGirderSetViewNEW.FrontSupport, bGirderSetViewNEW.BackSupport);
			BHaunchSet hs = FindHaunchSetFor(bGirderSetViewNEW.FrontSupport, bGirderSetViewNEW.BackSupport);
			BBearingGroup bgf = FindBearingGroupFor(bGirderSetViewNEW.FrontSupport);
			BBearingGroup bgb = FindBearingGroupFor(bGirderSetViewNEW.BackSupport);

			biggs.NOfElements = bGirderSetViewNEW.NoOfGirders;
			biggs.LeftmostElementOffsetOnBackSupport = bGirderSetViewNEW.BackGirderLeftOffset;
			biggs.RightmostElementOffsetOnBackSupport = bGirderSetViewNEW.BackGirderRightOffset;
			// Back-side offsets are stored with the opposite sign, e.g. a BackBearingOffsetFromCL
			// of 0.3 becomes -0.3, while front-side offsets are copied unchanged.
			biggs.OffsetFromBackSupportStation = -bGirderSetViewNEW.BackBearingOffsetFromCL;
			biggs.BackElementDistanceParameter.Value = bGirderSetViewNEW.BackGirderDistanceAtSupport; ;
			biggs.BackEndOffset = bGirderSetViewNEW.BackGirderEndOffset;

			biggs.LeftmostElementOffsetOnFrontSupport = bGirderSetViewNEW.FrontGirderLeftOffset;
			biggs.RightmostElementOffsetOnFrontSupport = bGirderSetViewNEW.FrontGirderRightOffset;
			biggs.OffsetFromFrontSupportStation = bGirderSetViewNEW.FrontBearingOffsetFromCL;
			biggs.FrontElementDistanceParameter.Value = bGirderSetViewNEW.FrontGirderDistanceAtSupport;
			biggs.FrontEndOffset = bGirderSetViewNEW.FrontGirderEndOffset;

			// The haunch set receives exactly the same values as the girder set, so the haunches
			// line up with the girders.
			hs.NOfElements = bGirderSetViewNEW.NoOfGirders;
			hs.LeftmostElementOffsetOnBackSupport = bGirderSetViewNEW.BackGirderLeftOffset;
			hs.RightmostElementOffsetOnBackSupport = bGirderSetViewNEW.BackGirderRightOffset;
			hs.OffsetFromBackSupportStation = -bGirderSetViewNEW.BackBearingOffsetFromCL;
			hs.BackElementDistanceParameter.Value = bGirderSetViewNEW.BackGirderDistanceAtSupport; ;
			hs.BackEndOffset = bGirderSetViewNEW.BackGirderEndOffset;

			hs.LeftmostElementOffsetOnFrontSupport = bGirderSetViewNEW.FrontGirderLeftOffset;
			hs.RightmostElementOffsetOnFrontSupport = bGirderSetViewNEW.FrontGirderRightOffset;
			hs.OffsetFromFrontSupportStation = bGirderSetViewNEW.FrontBearingOffsetFromCL;
			hs.FrontElementDistanceParameter.Value = bGirderSetViewNEW.FrontGirderDistanceAtSupport;
			hs.FrontEndOffset = bGirderSetViewNEW.FrontGirderEndOffset;

			// At the span's front support, a two-bent group gives its BackBearingGroup row to this
			// span, and a one-bent group is used directly. That row gets the front-side counts,
			// offsets and spacing.
			BOneBentBearingGroup bogf = null;
			if (bgf is BTwoBentBearingGroup)
				bogf = (bgf as BTwoBentBearingGroup).BackBearingGroup;
			else
				bogf = bgf as BOneBentBearingGroup;

			bogf.NBearings1 = bGirderSetViewNEW.NoOfGirders;
			bogf.LeftmostBearingOffset1 = bGirderSetViewNEW.FrontGirderLeftOffset;
			bogf.RightmostBearingOffset1 = bGirderSetViewNEW.FrontGirderRightOffset;
			bogf.OffsetFromSupportStation = bGirderSetViewNEW.FrontBearingOffsetFromCL;
			bogf.BearingDistance1 = bGirderSetViewNEW.FrontGirderDistanceAtSupport;

			// At the back support, a two-bent group's FrontBearingGroup row takes the back-side
			// values, with the offset negated as for the girder set.
			BOneBentBearingGroup bogb = null;
			if (bgb is BTwoBentBearingGroup)
				bogb = (bgb as BTwoBentBearingGroup).FrontBearingGroup;
			else
				bogb = bgb as BOneBentBearingGroup;

			bogb.NBearings1 = bGirderSetViewNEW.NoOfGirders;
			bogb.LeftmostBearingOffset1 = bGirderSetViewNEW.BackGirderLeftOffset;
			bogb.RightmostBearingOffset1 = bGirderSetViewNEW.BackGirderRightOffset;
			bogb.OffsetFromSupportStation = -bGirderSetViewNEW.BackBearingOffsetFromCL;
			bogb.BearingDistance1 = bGirderSetViewNEW.BackGirderDistanceAtSupport;
		}

	

		/// <summary>
		/// Returns the first haunch set joining both supports. Enumerable.First throws
		/// InvalidOperationException when none matches.
		/// </summary>
		private BHaunchSet FindHaunchSetFor(BSupport frontSupport, BSupport backSupport)
		{
			return _haunchSets.Where(hs => hs.FrontSupport.Equals(frontSupport) && hs.BackSupport.Equals(backSupport)).First();
		}

		/// <summary>
		/// Same lookup over girder sets, matched on both FrontSupport and BackSupport.
		/// </summary>
		private BGirderSet FindGirderSetFor(BSupport frontSupport, BSupport backSupport)
		{
			return _beamGroups.Where(hs => hs.FrontSupport.Equals(frontSupport) && hs.BackSupport.Equals(backSupport)).First();
		}

		/// <summary>
		/// Copies only the listed section and length parameters, matched by BridgeName, from the
		/// type view to the span's girder set. All other view parameters, haunch sets and bearings
		/// are untouched.
		/// </summary>
		private void SetParametersFromGirdersTypeView(BGirdersTypeViewNEW bGirdersTypeViewNEW)
		{
			BGirderSet biggs = FindGirderSetFor(bGirdersTypeViewNEW.FrontSupport, bGirdersTypeViewNEW.BackSupport);

			foreach (IBParameter par in bGirdersTypeViewNEW.GetParameters())
			{
				if (par.BridgeName == "TopWidth"
					|| par.BridgeName == "CenterWidth"
					|| par.BridgeName == "BottomWidth"
					|| par.BridgeName == "TopHeight"
					|| par.BridgeName == "TopSlopeHeight"
					|| par.BridgeName == "BottomSlopeHeight"
					|| par.BridgeName == "BottomHeight"
					|| par.BridgeName == "Height"
					|| par.BridgeName == "GirderFrontHeight"
					|| par.BridgeName == "GirderBackHeight"
					|| par.BridgeName == "GirderFrontLength"
					|| par.BridgeName == "GirderBackLength"
					|| par.BridgeName == "GirderFrontLengthSegment1"
					|| par.BridgeName == "GirderBackLengthSegment1"
					|| par.BridgeName == "GirderLengthSegment1"
					|| par.BridgeName == "GirderLengthSegment2"
					|| par.BridgeName == "MiddleHeight"
					|| par.BridgeName == "GirderHeight1"
					)
					biggs.GetParameterByBridgeName(par.BridgeName).Value = bGirdersTypeViewNEW.GetParameterByBridgeName(par.BridgeName).Value;
			}
		}

		/// <summary>
		/// Finds the type view of the span starting at the given support, i.e. whose FrontSupport
		/// equals it, and returns null if there is none. When a pier is added, this is the span
		/// whose BackSupport moves to the new pier.
		/// </summary>
		private BGirdersTypeViewNEW FindBackGirderTypeViewFor(BSupport previousSupport)
		{
			foreach (BGirdersTypeViewNEW btv in _girdersTypeViewsNEW)
			{
				if (btv.FrontSupport.Equals(previousSupport))
					return btv;
			}
			return null;
		}

		/// <summary>
		/// Finds the set view of the span starting at the given support in the same way, returning
		/// the first match or null.
		/// </summary>
		private BGirderSetViewNEW FindBackGirderSetViewFor(BSupport previousSupport)
		{
			foreach (BGirderSetViewNEW bc in _girderSetViewsNEW)
			{
				if (bc.FrontSupport.Equals(previousSupport))
					return bc;
			}
			return null;
		}


		#endregion
	}
}
