/*
 * Keeps the bridge wired to its girder set views and girder type views as rows are added to or
 * removed from their lists. Each added view gets the bridge's shared event handlers, has its
 * invalid categories preset and its parameters applied. Outside deserialization, each added view
 * is also linked to the view at index 0 of its list. When a girder set view's supports change
 * between pier and abutment, its bearing offsets are reset. Family name changes on a type view are
 * pushed to the girder set between the same supports. Lookup helpers find girder sets, haunch sets
 * and bearing groups by support, and new haunch sets copy their layout from the last beam group.
 */
using System;
using System.ComponentModel;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Contracts;
using REX.Bridges.Common.Utilities;
using REX.Controls.Forms;
using REX.Foundation.Forms;
using REX.Bridges.Common;
using REX.Bridges.Common.Collections;

namespace REX.DBridgesBeamsGirder.Bridge
{
    public partial class Bridge2 : BBridge, IBridgeWithAbutments, IBridgeWithBarriers, IBridgeWithPiers, IBridgeWithDecks, IBridgeWithRoadways, IBridgeWithBearings2, IBridgeWithGirders, IBridgeWithHaunches
    {
        #region Variables

        /// <summary>
        /// Minimum span length taken from the bridge defaults; being static, one value serves every
        /// Bridge2 instance.
        /// </summary>
        private static double MinSpanLenght = BDefaultValue.Bridge.BBridge.MinSpanLength;

        #endregion

        #region GirderSetViews

        /// <summary>
        /// Reacts to changes in the girder set view list, handling only item additions and the
        /// deletion of the item at index 0.
        /// </summary>
        private void _girderSetViewsNEW_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // Each handler delegate is created on the first addition and stored in a field, so
                // every later view is subscribed with the same delegate instance.
                if (GirderSetViewPropertyChangedEventHandler == null)
                {
                    GirderSetViewPropertyChangedEventHandler = new PropertyChangedEventHandler(GirderSetView_PropertyChanged);
                }
                if (GirderSetViewCategoriesChangedEventHandler == null)
                {
                    GirderSetViewCategoriesChangedEventHandler = new ListChangedEventHandler(BElement_CategoriesChanged);
                }
                if (GirderSetViewFrontSupportChangedEventHandler == null)
                {
                    GirderSetViewFrontSupportChangedEventHandler = new EventHandler<BSupportChangedEventArgs>(GirderSetView_FrontSupportChanged);
                }
                if (GirderSetViewBackSupportChangedEventHandler == null)
                {
                    GirderSetViewBackSupportChangedEventHandler = new EventHandler<BSupportChangedEventArgs>(GirderSetView_BackSupportChanged);
                }

                _girderSetViewsNEW[e.NewIndex].PropertyChanged += GirderSetViewPropertyChangedEventHandler;
                _girderSetViewsNEW[e.NewIndex].CategoriesChanged += GirderSetViewCategoriesChangedEventHandler;
                _girderSetViewsNEW[e.NewIndex].FrontSupportChanged += GirderSetViewFrontSupportChangedEventHandler;
                _girderSetViewsNEW[e.NewIndex].BackSupportChanged += GirderSetViewBackSupportChangedEventHandler;

                // Categories are preset before parameters are applied, and both run whether or not
                // the list is being deserialized.
                PresetInvalidCategoriesForGirderSetView(_girderSetViewsNEW[e.NewIndex]);
                SetParametersFromGirderSetView(_girderSetViewsNEW[e.NewIndex]);

                // Skipped while _deserializing is set, so loading a saved bridge does not rewrite
                // the first-element flags of the views being restored.
                if (!_deserializing)
                {
                    //Set first
                    if (_girderSetViewsNEW.Count == 1)
                    {
                        // The only view in the list becomes the first element and has no
                        // FirstElement of its own.
                        _girderSetViewsNEW[e.NewIndex].AsIBElementWithFirst.IsFirst = true;
                        _girderSetViewsNEW[e.NewIndex].AsIBElementWithFirst.FirstElement = null;
                    }
                    if (_girderSetViewsNEW.Count > 1)
                    {
                        // Any later view is linked to the view at index 0, with true passed as
                        // isSetPropertyFromFirst.
                        bool isSetPropertyFromFirst = true;
                        SetFirstElementOn(_girderSetViewsNEW[0].AsIBElementWithFirst, _girderSetViewsNEW[e.NewIndex].AsIBElementWithFirst, isSetPropertyFromFirst);
                    }
                }
            }
            // For ItemDeleted, NewIndex is the index that was removed, so this runs only when the
            // first view goes. For example, deleting A from [A, B, C] leaves [B, C]; B is marked
            // first, then SetFirstElement is called with false to relink the whole list to B.
            if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex == 0)
            {
                //Set first
                _girderSetViewsNEW[0].AsIBElementWithFirst.IsFirst = true;
                _girderSetViewsNEW[0].AsIBElementWithFirst.FirstElement = null;
                SetFirstElement(_girderSetViewsNEW[0], false, _girderSetViewsNEW);
            }
        }

        /// <summary>
        /// Only a change between the pier and abutment support types resets the offset. Moving to
        /// an abutment sets it to 0, moving to a pier sets the bridge default, and pier-to-pier or
        /// abutment-to-abutment changes leave it as it is.
        /// </summary>
        private void GirderSetView_FrontSupportChanged(object sender, BSupportChangedEventArgs args)
        {
            BGirderSetViewNEW view = sender as BGirderSetViewNEW;
            //Change default bearing offset according to support types
            if ((args.OldSupport is BPier) && (view.FrontSupport is BAbutment))
            {
                view.FrontBearingOffsetFromCL = 0;
            }
            if ((args.OldSupport is BAbutment) && (view.FrontSupport is BPier))
            {
                view.FrontBearingOffsetFromCL = BDefaultValue.Bridge.BGirderSet.DefaultBearingOffsetFromSupportCL;
            }
        }

        /// <summary>
        /// Follows the same pier/abutment rule as the front handler. It also makes
        /// BackBearingOffsetFromCL read-only on an abutment and editable on a pier, then fires
        /// CategoriesChanged so listeners see the new read-only state.
        /// </summary>
        private void GirderSetView_BackSupportChanged(object sender, BSupportChangedEventArgs args)
        {
            BGirderSetViewNEW view = sender as BGirderSetViewNEW;
            //Change default bearing offset according to support types
            if ((args.OldSupport is BPier) && (view.BackSupport is BAbutment))
            {
                view.BackBearingOffsetFromCL = 0;
                (view as BElement).GetParameterByBridgeName("BackBearingOffsetFromCL").ReadOnly = true;
                view.FireCategoriesChangedEvent();
            }
            if ((args.OldSupport is BAbutment) && (view.BackSupport is BPier))
            {
                view.BackBearingOffsetFromCL = BDefaultValue.Bridge.BGirderSet.DefaultBearingOffsetFromSupportCL;
                (view as BElement).GetParameterByBridgeName("BackBearingOffsetFromCL").ReadOnly = false;
                view.FireCategoriesChangedEvent();
            }
        }

        #endregion

        #region GirderTypeViews

        /// <summary>
        /// Supplies the object the list adds, so a new type view is built for this bridge and bound
        /// to the current front and back supports instead of being default-constructed.
        /// </summary>
        private void _girdersTypeViewsNEW_AddingNew(object sender, AddingNewEventArgs e)
        {
            BGirdersTypeViewNEW girdersTypeView = new BGirdersTypeViewNEW(this as BBridge, _currentFrontSupport, _currentBackSupport);
            e.NewObject = girdersTypeView;
        }

        /// <summary>
        /// Mirrors the girder set view list handler, but subscribes six events, including the
        /// before and after category update events.
        /// </summary>
        private void _girdersTypeViewsNEW_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                if (GirderTypeViewPropertyChangedEventHandler == null)
                {
                    GirderTypeViewPropertyChangedEventHandler = new PropertyChangedEventHandler(GirderTypeView_PropertyChanged);
                }
                if (GirderTypeViewCategoriesChangedEventHandler == null)
                {
                    GirderTypeViewCategoriesChangedEventHandler = new ListChangedEventHandler(BElement_CategoriesChanged);
                }
                if (GirderTypeViewFamilyNameChangedEventHander == null)
                {
                    GirderTypeViewFamilyNameChangedEventHander = new EventHandler(GirderTypeView_FamilyNameChanged);
                }
                if (GirderTypeViewFamilyTypeNameChangedEventHandler == null)
                {
                    GirderTypeViewFamilyTypeNameChangedEventHandler = new EventHandler(GirderTypeView_FamilyTypeNameChanged);
                }
                if (GirderTypeViewBeforeCategoryUpdateEventHandler == null)
                {
                    GirderTypeViewBeforeCategoryUpdateEventHandler = new CategoryChangedEventHandler(GirderTypeView_BeforeCategoryUpdateEventHandler);
                }
                if (GirderTypeViewAfterCategoryUpdateEventHandler == null)
                {
                    GirderTypeViewAfterCategoryUpdateEventHandler = new CategoryChangedEventHandler(GirderTypeView_AfterCategoryUpdateEventHandler);
                }

                // The new view is found by e.NewIndex, the position the list reports for the added
                // item.
                _girdersTypeViewsNEW[e.NewIndex].PropertyChanged += GirderTypeViewPropertyChangedEventHandler;
                _girdersTypeViewsNEW[e.NewIndex].CategoriesChanged += GirderTypeViewCategoriesChangedEventHandler;
                _girdersTypeViewsNEW[e.NewIndex].FamilyNameChanged += GirderTypeViewFamilyNameChangedEventHander;
                _girdersTypeViewsNEW[e.NewIndex].FamilyTypeNameChanged += GirderTypeViewFamilyTypeNameChangedEventHandler;
                _girdersTypeViewsNEW[e.NewIndex].BeforeCategoryUpdate += GirderTypeViewBeforeCategoryUpdateEventHandler;
                _girdersTypeViewsNEW[e.NewIndex].AfterCategoryUpdate += GirderTypeViewAfterCategoryUpdateEventHandler;

                PresetInvalidCategoriesForGirderTypeView(_girdersTypeViewsNEW[e.NewIndex]);
                SetParametersFromGirdersTypeView(_girdersTypeViewsNEW[e.NewIndex]);

                if (!_deserializing)
                {
                    //Set first
                    if (_girdersTypeViewsNEW.Count == 1)
                    {
                        _girdersTypeViewsNEW[e.NewIndex].AsIBElementWithFirst.IsFirst = true;
                        _girdersTypeViewsNEW[e.NewIndex].AsIBElementWithFirst.FirstElement = null;
                    }
                    if (_girdersTypeViewsNEW.Count > 1)
                    {
                        bool isSetPropertyFromFirst = true;
                        SetFirstElementOn(_girdersTypeViewsNEW[0].AsIBElementWithFirst, _girdersTypeViewsNEW[e.NewIndex].AsIBElementWithFirst, isSetPropertyFromFirst);
                    }
                }
            }
            // Promotes the new view at index 0 to first element when the previous first view is
            // deleted, the same as for girder set views.
            if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex == 0)
            {
                //Set first
                _girdersTypeViewsNEW[0].AsIBElementWithFirst.IsFirst = true;
                _girdersTypeViewsNEW[0].AsIBElementWithFirst.FirstElement = null;
                SetFirstElement(_girdersTypeViewsNEW[0], false, _girdersTypeViewsNEW);
            }
        }

        /// <summary>
        /// Passes the family name of the view to the girder set between the same supports.
        /// </summary>
        private void GirderTypeView_FamilyNameChanged(object sender, EventArgs args)
        {
            BGirdersTypeViewNEW view = sender as BGirdersTypeViewNEW;
            // While the view's category is changing, name changes are not passed on to the girder
            // set.
            if (view.IsCategoryChanging) return;
            FindGirderSetFor(view.FrontSupport, view.BackSupport).FamilyName = view.FamilyName;
        }

        /// <summary>
        /// Passes the family type name of the view to the girder set between the same supports.
        /// </summary>
        private void GirderTypeView_FamilyTypeNameChanged(object sender, EventArgs args)
        {
            BGirdersTypeViewNEW view = sender as BGirdersTypeViewNEW;
            if (view.IsCategoryChanging) return;
            FindGirderSetFor(view.FrontSupport, view.BackSupport).FamilyTypeName = view.FamilyTypeName;
        }

        /// <summary>
        /// Try to find the girder set in front of the given support.
        /// </summary>
        /// <param name="support">The support on the back side of the girder set.</param>
        private BGirderSet FindFrontGirderSetFor(BSupport support)
        {
            // Linear scan over all bridge elements of type BGirderSet. It returns the first set in
            // enumeration order whose BackSupport equals the given support, or null if none
            // matches.
            foreach (var girderSet in GetElements()
                    .GetAll()
                    .AsEnumerable<BGirderSet>())
            {
                if (girderSet.BackSupport.Equals(support))
                {
                    return girderSet;
                }
            }

            return null;
        }
        /// <summary>
        /// Same scan as FindFrontGirderSetFor, but over haunch sets. It returns the first haunch
        /// set whose BackSupport equals the support, or null.
        /// </summary>
        private BHaunchSet FindFrontHaunchSetFor(BSupport support)
        {
            foreach (var haunchSet in GetElements()
                    .GetAll()
                    .AsEnumerable<BHaunchSet>())
            {
                if (haunchSet.BackSupport.Equals(support))
                {
                    return haunchSet;
                }
            }

            return null;
        }

        /// <summary>
        /// Scans _bearingGroups in order and returns the first group whose Support equals the given
        /// support, or null if no group matches.
        /// </summary>
        public BBearingGroup FindBearingGroupFor(BSupport support)
        {
            foreach (BBearingGroup bearingGroup in _bearingGroups)
            {
                if (bearingGroup.Support.Equals(support))
                {
                    return bearingGroup;
                }
            }

            return null;
        }

        /// <summary>
        /// Try to find the girder set behind the given support.
        /// </summary>
        /// <param name="support">The support on the front side of the girder set.</param>
        private BGirderSet FindBackGirderSetFor(BSupport support)
        {
            // Matches on FrontSupport, so the result is the girder set that ends at the given
            // support. It returns the first match in enumeration order, or null.
            foreach (var girderSet in GetElements()
                    .GetAll()
                    .AsEnumerable<BGirderSet>())
            {
                if (girderSet.FrontSupport.Equals(support))
                {
                    return girderSet;
                }
            }

            return null;
        }
        /// <summary>
        /// Haunch set counterpart of FindBackGirderSetFor: it returns the first haunch set whose
        /// FrontSupport equals the support, or null.
        /// </summary>
        private BHaunchSet FindBackHaunchSetFor(BSupport support)
        {
            foreach (var haunchSet in GetElements()
                    .GetAll()
                    .AsEnumerable<BHaunchSet>())
            {
                if (haunchSet.FrontSupport.Equals(support))
                {
                    return haunchSet;
                }
            }

            return null;
        }
        #endregion
        /// <summary>
        /// Returns the _haunchSets field itself.
        /// </summary>
        public BElements<BHaunchSet> HaunchSets
        {
            get
            {
                return _haunchSets;
            }
        }

        /// <summary>
        /// Builds each added haunch set from the last entry of _beamGroups, so that list must hold
        /// at least one group. For example, with three groups, the group at index 2 is copied.
        /// </summary>
        private void _haunchSets_AddingNew(object sender, AddingNewEventArgs e)
        {
            BGirderSet setToMimic = _beamGroups[_beamGroups.Count - 1];
            // The new set spans the current front and back supports. It takes its element count
            // and its leftmost, rightmost and station offsets at both supports from the copied
            // girder set.
            BHaunchSet newHaunchSet = new BHaunchSet(_currentFrontSupport, _currentBackSupport, setToMimic.NOfElements)
            {
                LeftmostElementOffsetOnBackSupport = setToMimic.LeftmostElementOffsetOnBackSupport,
                LeftmostElementOffsetOnFrontSupport = setToMimic.LeftmostElementOffsetOnFrontSupport,
                RightmostElementOffsetOnBackSupport = setToMimic.RightmostElementOffsetOnBackSupport,
                RightmostElementOffsetOnFrontSupport = setToMimic.RightmostElementOffsetOnFrontSupport,
                OffsetFromBackSupportStation = setToMimic.OffsetFromBackSupportStation,
                OffsetFromFrontSupportStation = setToMimic.OffsetFromFrontSupportStation
            };

            // Handing the object back through e.NewObject makes the list add this configured
            // haunch set instead of creating its own.
            e.NewObject = newHaunchSet;
        }
    }
}
