/*
 * Provides the base REX extension for bridge products. During OnInitialize it creates the shared
 * helpers, data, factory, results and controls bridge once. Each later REX event (create, layout,
 * dialogs, data load and save, run, close) does its own bridge work and then passes the event on
 * to the product extension object that NewExtension returns. The bridge lives in Data, so Bridge,
 * Road and the change events all go through that object. The outcome of IsBridgeValid is stored
 * and later decides whether the extension may run, close and show results.
 */
namespace REX.Bridges.Common.Extension
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    using Autodesk.REX.Framework;

    using REX.Common;
    
    using REX.Bridges.Common.Bridge;
    using REX.Bridges.Common.Bridge.Interfaces;
    using REX.Bridges.Common.Extension.UserPreferences;
    using REX.Bridges.Common.Extension.Civil3D;
    using REX.Bridges.Common.Extension.Revit;
    using REX.Bridges.Common.Geometry;
    using REX.Bridges.Common.Resources.Dialogs;
    using REX.Bridges.Common.Resources.Dialogs.Bridge;
    using REX.Bridges.Common.Resources.Dialogs.Common;
    using REX.Bridges.Common.Utilities;

    using RoadDataModel;
    using RoadDataModel.Common;
    using RoadDataModel.Road;

    using ErrorStrings = REX.Bridges.Common.Resources.Strings.BExtensionErrors;

    /// <summary>
    /// Extension class in REX, all products inherits this class
    /// </summary>
    public abstract partial class BExtension : REXExtension
    {
        #region Constructor

        /// <summary>
        /// Constructor initializes the Application
        /// </summary>
        /// <param name="application">Application REXApplication reference</param>
        protected BExtension(REXApplication application) : 
            base(application)
        {
        }

        #endregion

        #region New methods - create a class of desired type

        /// <summary>
        /// Creates a new ControlsBridge class
        /// </summary>
        /// <returns>ControlsBridge</returns>
        protected virtual BExtensionControlsBridge NewControlsBridge()
        {
            // Subclasses override this to supply their own controls bridge. OnInitializeBridge
            // calls it only while the field is still null.
            return new BExtensionControlsBridge(this);
        }

        /// <summary>
        /// Abstract function to create new data
        /// </summary>
        /// <returns>BData</returns>
        protected abstract BData NewData();

        /// <summary>
        /// Creates a new REX unit bridge class
        /// </summary>
        /// <returns>BExtensionUnitsBridge</returns>
        protected virtual BExtensionUnitsBridge NewUnitsBridge()
        {
            // OnInitializeBridge calls this only while no units bridge exists. An override can
            // return a derived class, and that object is then kept for the life of the extension.
            return new BExtensionUnitsBridge(this);
        }

        #endregion

        #region Events processing

        #region OnActivateLayout

        /// <summary>
        /// Overrides OnActivateLayout which activates the desired tab
        /// </summary>
        /// <param name="LItem">REXLayoutItem layout item</param>
        /// <param name="Activate">If Activate is true</param>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            // The base class handles the switch first. After that, the controls bridge is told
            // which layout item is now current, and only when a layout is being activated, not
            // when one is being deactivated.
            base.OnActivateLayout(LItem, Activate);
            if (Activate && ControlsBridge != null)
            {
                ControlsBridge.SetSelected(this.Layout.Current);
            }
            // The extension object is notified on both activation and deactivation, with the same
            // Activate flag it received.
            if (this.ExtensionRef != null)
            {
                this.ExtensionRef.OnActivateLayout(LItem, Activate);
            }
        }

        #endregion

        #region OnErrorSelected

        /// <summary>
        /// Select the item (form and control) where is the error, move the mouse and focus it
        /// </summary>
        /// <param name="e">REXErrorsEventArgs Arguments</param>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);

            // A null tag carries nothing that points to a control. In that case the method returns
            // early, and the extension object is not notified either.
            if (e.Tag == null)
            {
                return;
            }

            // In bridge extensions the tag must be a BErrorTagInfo, which IsBridgeValid attaches
            // to every element message. Any other non-null tag makes the `as` casts below yield
            // null, and reading Element then throws.
            if (this.IsBridgeExtension)
            {
                Control control = null;
                BElement element = (e.Tag as BErrorTagInfo).Element;
                IBParameter param = (e.Tag as BErrorTagInfo).Parameter;

                if (this._ControlsBridge != null)
                {
                    // The parameter gives the more specific mapping, so it is tried first. The
                    // element's control is only a fallback for parameters that
                    // GetControlByParameter does not know, or when no parameter was given.
                    control = this.GetControlByParameter(param);
                    if (control == null)
                    {
                        control = this.GetControlByElement(element);
                    }

                    if (control != null)
                    {
                        // The layout holding the control has to be selected before Focus can reach
                        // a control on a page that is not shown.
                        this.ActivateLayout(control);
                        control.Focus();

                        IBElementsControl elementsControl = control as IBElementsControl;
                        // A control that hosts several elements gets a tab for the failing
                        // element. If SelectTab reports that it has no such tab, the code falls
                        // back to the control mapped from the element type and activates and
                        // focuses that control instead.
                        if (elementsControl != null && !elementsControl.SelectTab(element))
                        {
                            control = this.GetControlByElement(element);
                            if (control != null)
                            {
                                this.ActivateLayout(control);
                                control.Focus();
                                elementsControl = control as IBElementsControl;

                                if (elementsControl != null)
                                {
                                    elementsControl.SelectTab(element);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // In non-bridge extensions the tag is either the control itself or a parameter
                // that can resolve its own control. If neither applies, the code focuses nothing.
                Control control = e.Tag as Control;
                if (control == null && e.Tag is IBParameter)
                {
                    control = (e.Tag as IBParameter).GetControl();
                }

                if (control != null)
                {
                    // Focus and tab selection happen only if ActivateLayout found a layout item
                    // that contains the control and was allowed to switch to it.
                    if (this.ActivateLayout(control))
                    {
                        // The control may sit on a page of a BTabPanel further up its parent
                        // chain. That page is brought forward so the focused control can be seen.
                        BTabPanel tabPanel = BExtensionControl.FindParent<BTabPanel>(control);
                        if (tabPanel != null)
                        {
                            tabPanel.SelectTab(control);
                        }

                        control.Focus();
                    }
                }
            }

            // The extension object is always notified once the tag is non-null, whether or not a
            // control was found.
            if (this.ExtensionRef != null)
            {
                this.ExtensionRef.OnErrorSelected(e);
            }
        }

        /// <summary>
        /// Maps a parameter to the editor control by comparing its BridgeName with fixed names. A
        /// null parameter or an unknown name returns null. The caller must make sure
        /// _ControlsBridge is set before calling.
        /// </summary>
        public Control GetControlByParameter(IBParameter param)
        {
            Control control = null;

            if (param != null)
            {
                #region GroundLevelOffset

                // For example, a parameter named GroundLevelOffset maps to the main bridge layout
                // control, while HaunchWidth maps to the decks control.
                if (param.BridgeName == "GroundLevelOffset")
                {
                    control = this._ControlsBridge.BridgeLayoutControl;
                }

                #endregion
                #region BearingsForm

                else if (
                    param.BridgeName == "Bearings_RightmostBearingOffset" ||
                    param.BridgeName == "Bearings_LeftmostBearingOffset" ||
                    param.BridgeName == "Bearings_BearingPedestalWidth" ||
                    param.BridgeName == "Bearings_BearingWidth" ||
                    param.BridgeName == "Bearings_BearingPedestalWidth")
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region DecksForm

                else if (param.BridgeName == "HaunchWidth" || param.BridgeName == "TopWidth")
                {
                    control = this._ControlsBridge.DecksControl;
                }

                #endregion
                #region GirderForm

                else if (
                    param.BridgeName == "BottomWidth" ||
                    param.BridgeName == "MiddleHeight" ||
                    param.BridgeName == "GirderFrontHeight" ||
                    param.BridgeName == "GirderBackHeight" ||
                    param.BridgeName == "GirderLengthSegment1" ||
                    param.BridgeName == "Height" ||
                    param.BridgeName == "FrontEndOffset" ||
                    param.BridgeName == "BackEndOffset")
                {
                    control = this._ControlsBridge.GirderTypeControl;
                }

                #endregion
                #region GirdersForm

                else if (
                    param.BridgeName == "FrontSideOffset" ||
                    param.BridgeName == "BackSideOffset" ||
                    param.BridgeName == "BackOffsetFromSupportStation" ||
                    param.BridgeName == "FrontOffsetFromSupportStation")
                {
                    control = this._ControlsBridge.GirdersControl;
                }

                #endregion
                #region SupportPlacement

                else if (
                    param.BridgeName == "LeftmostElementOffsetOnBackSupport" ||
                    param.BridgeName == "LeftmostElementOffsetOnFrontSupport" ||
                    param.BridgeName == "RightmostElementOffsetOnBackSupport" ||
                    param.BridgeName == "RightmostElementOffsetOnFrontSupport" ||
                    param.BridgeName == "ElementDistanceOnBackSupport" ||
                    param.BridgeName == "ElementDistanceOnFrontSupport")
                {
                    // Element placement on supports is edited in the girders control when the
                    // bridge has girders. For any other bridge it is edited in the bearings
                    // control, so the same parameter name can lead to different controls.
                    if (this.Bridge is IBridgeWithGirders)
                    {
                        control = this._ControlsBridge.GirdersControl;
                    }
                    else
                    {
                        control = this._ControlsBridge.BearingsControl;
                    }
                }

                #endregion
                #region PierPlacement

                else if (
                    param.BridgeName == "RightmostElementOffset" ||
                    param.BridgeName == "LeftmostElementOffset" ||
                    param.BridgeName == "ElementDistance")
                {
                    // Pier placement parameters follow the same rule as support placement: the
                    // girders control for bridges with girders, and the bearings control
                    // otherwise.
                    if (this.Bridge is IBridgeWithGirders)
                    {
                        control = this._ControlsBridge.GirdersControl;
                    }
                    else
                    {
                        control = this._ControlsBridge.BearingsControl;
                    }
                }

                #endregion
            }

            return control;
        }

        /// <summary>
        /// Maps an element to its editor control by runtime type. The branches are tested in order
        /// and the first match wins. A null element or an unlisted type returns null, and
        /// _ControlsBridge must be set before calling.
        /// </summary>
        public Control GetControlByElement(BElement el)
        {
            Control control = null;

            if (el != null)
            {
                #region ...BearingSet2

                // Every kind of bearing, bearing set, group and pedestal is edited in the same
                // bearings control.
                if (el is BBearingSet2)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...BearingSet

                else if (el is BBearingSet)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...Bearing

                else if (el is BBearing)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...Bearing2

                else if (el is BBearing2)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...BearingGroup

                else if (el is BBearingGroup)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...BearingPedestal

                else if (el is BBearingPedestal)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...BearingPedestal2

                else if (el is BBearingPedestal2)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...BearingPedestalSet

                else if (el is BBearingPedestalSet)
                {
                    control = this._ControlsBridge.BearingsControl;
                }

                #endregion
                #region ...Pier

                else if (el is BPier)
                {
                    // The remaining element kinds each have their own control: piers, abutments,
                    // decks, roadways and barriers.
                    control = this._ControlsBridge.PiersControl;
                }

                #endregion
                #region ...Abutment

                else if (el is BAbutment)
                {
                    control = this._ControlsBridge.AbutmentsControl;
                }

                #endregion
                #region ...MassDeck

                else if (el is BMassDeck)
                {
                    control = this._ControlsBridge.DecksControl;
                }

                #endregion
                #region ...MassRoadway

                else if (el is BMassRoadway)
                {
                    control = this._ControlsBridge.RoadwaysControl;
                }

                #endregion
                #region ...MassBarrier

                else if (el is BMassBarrier)
                {
                    control = this._ControlsBridge.BarriersControl;
                }

                #endregion
            }

            return control;
        }
        #endregion

        #region OnPreferencesChanged - Bridges and Extension

        /// <summary>
        /// If user changes preferences
        /// </summary>
        public override void OnPreferencesChanged()
        {
            // The paired calls wrap both the base handling and the extension's handling of the
            // preferences change. Anything that has to run after all parameters have changed
            // therefore sees the final state.
            this.DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            if (this.ExtensionRef != null)
            {
                this.ExtensionRef.OnPreferencesChanged();
            }
            this.DFM.AfterParamsChange();
        }

        #endregion

        #region OnGet

        /// <summary>
        /// Returns text by name
        /// </summary>
        /// <param name="Name">Name</param>
        /// <returns>Extension name</returns>
        public override string OnGetText(string Name)
        {
            if (this.ExtensionRef != null)
            {
                // Only the extension object supplies texts. If it returns null or an empty string,
                // the result is null, so an empty text counts the same as a missing one.
                string Text = this.ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(Text))
                {
                    return Text;
                }
            }

            return null;
        }
        #endregion

        #region OnCommand & Event

        /// <summary>
        /// Calls an internal member's function dynamically. 
        /// </summary>
        /// <param name="CommandStruct">REX command structure</param>
        /// <returns>Returns value</returns>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object value = null;
            if (this.ExtensionRef != null)
            {
                // The extension object gets the command first. Any non-null value it returns is
                // used as the answer. A null value, or a missing extension object, hands the
                // command to the base class.
                value = this.ExtensionRef.OnCommand(ref CommandStruct);
            }

            if (value == null)
            {
                return base.OnCommand(ref CommandStruct);
            }

            return value;
        }

        /// <summary>
        /// Calls an internal member's event dynamically.
        /// </summary>
        /// <param name="EventStruct">REX event structure</param>
        /// <returns>Returns value</returns>
        public override object OnEvent(ref REXEvent EventStruct)
        {
            object value = null;
            if (this.ExtensionRef != null)
            {
                // Events are dispatched the same way as commands. The extension object answers
                // first, and the base class handles the event only when that answer is null.
                value = this.ExtensionRef.OnEvent(ref EventStruct);
            }

            if (value == null)
            {
                return base.OnEvent(ref EventStruct);
            }

            return value;
        }
        #endregion
        #endregion

        #region Extension methods
        #region ControlsContainRecursive - recursive checking of the datagridview or any other
        /// <summary>
        /// Controls contain the recurvise control
        /// </summary>
        /// <param name="controls">Control.ControlCollection</param>
        /// <param name="c">Control</param>
        /// <returns>True if yes, false otherwise</returns>
        protected virtual bool ControlsContainRecursive(Control.ControlCollection controls, Control c)
        {
            // Checks whether c is found anywhere below the given collection. All direct children
            // are compared first, then each child's subtree is searched in turn, and the method
            // returns at the first match. An empty collection returns false.
            bool result = false;

            foreach (Control cc in controls)
            {
                if (cc.Equals(c))
                {
                    return true;
                }
            }

            foreach (Control control in controls)
            {
                // The recursion ends at controls with no children. Their empty collection skips
                // both loops and returns false.
                result |= ControlsContainRecursive(control.Controls, c);

                if (result)
                {
                    return result;
                }
            }

            return result;
        }
        #endregion

        #region ActivateLayout

        /// <summary>
        /// Activate layout and dialog/view which contains the appropriate control
        /// </summary>
        /// <param name="control">Control</param>
        /// <returns>True if success</returns>
        public virtual bool ActivateLayout(Control control)
        {
            // Find the layout item, where the control is
            REXLayoutItem searchedLayoutItem = null;
            // Layout items are checked in order, and the first one whose dialog or view contains
            // the control, or is the control itself, is chosen. For each item the dialog is
            // checked before the view.
            foreach (REXLayoutItem item in this.LayoutItems)
            {
                if (item.Dialog != null)
                {
                    if (this.ControlsContainRecursive(item.Dialog.Controls, control) ||
                        item.Dialog.Equals(control))
                    {
                        searchedLayoutItem = item;
                        break;
                    }
                }

                if (item.View != null)
                {
                    if (this.ControlsContainRecursive(item.View.Controls, control) || item.View.Equals(control))
                    {
                        searchedLayoutItem = item;
                        break;
                    }
                }

            }

            // The extension can veto the switch through OnCanActivateLayout. A veto, like a
            // control found in no layout item, returns false and leaves the current layout
            // unchanged.
            if (searchedLayoutItem == null || !OnCanActivateLayout(searchedLayoutItem))
            {
                return false;
            }

            // The layout is selected by name through the toolbox and then refreshed. Callers such
            // as OnErrorSelected rely on a true result meaning that this switch has happened.
            this.Layout.ToolboxSelectLayout(searchedLayoutItem.Name);
            this.Layout.Update();

            return true;
        }

        #endregion
        #region GetData

        /// <summary>
        /// Returns data - referenced by REX to serialize and deserialize the data
        /// </summary>
        /// <returns>Data</returns>
        public override REXData GetData()
        {
            // REX serializes and deserializes whatever this returns. It is the same object that
            // Data and Bridge read from, so loading a file replaces the bridge seen everywhere.
            return this.DataRef;
        }

        #endregion

        #region GetMainControl

        public virtual BExtensionMainControl GetMainControl()
        {
            // Returns null when the extension's control is not a BExtensionMainControl.
            return this.GetControl() as BExtensionMainControl;
        }

        #endregion
        #region NewResults

        /// <summary>
        /// Returns results - referenced by REX
        /// </summary>
        /// <returns>Results</returns>
        public override REXResults GetResults()
        {
            return this.ResultsRef;
        }

        /// <summary>
        /// New function to create results class of the bridge
        /// </summary>
        /// <returns>New results</returns>
        protected virtual BResults NewResults()
        {
            return new BResults(this);
        }

        #endregion

        #region NewBridge

        /// <summary>
        /// This function creates new bridge
        /// </summary>
        /// <returns>Bridge</returns>
        protected virtual BBridge NewBridge()
        {
            // The parameterless overload turns change notification on. OnCreateBridge uses it for
            // an interactive new bridge, and uses NewBridge(false) for New and File run contexts.
            return NewBridge(true);
        }

        /// <summary>
        /// Virtual function creates a new bridge without setting the notifyParameterValueChanged property
        /// if false
        /// </summary>
        /// <param name="notifyParameterValueChanged">Bool</param>
        /// <returns>New bridge with notifyParameterValueChanged</returns>
        public virtual BBridge NewBridge(bool notifyParameterValueChanged)
        {
            // The base returns null, so products that create bridges must override this. If it
            // stays null, the CanRefresh call in OnCreateBridge throws, and that path records a
            // wrong-road-geometry error.
            return null;
        }

        #endregion

        #region GetName

        /// <summary>
        /// Returns the extension name used by REX
        /// </summary>
        /// <param name="nameContext">Name context</param>
        /// <returns>Extension name</returns>
        public override string OnGetExtensionName(REXExtensionNameContext nameContext)
        {
            // Get version serialization type, if it is xml version, return the REX.Bridges.Common (and it is loaded as a default)
            if (nameContext == REXExtensionNameContext.MDI)
            {
                // For the MDI name context, data whose serialization type includes the common name
                // is reported under the common extension name. Any product's file of that type is
                // then handled by the common extension.
                if (this.Data.DataSerializationType.Contains(BDataSerializationTypes.CommonName))
                {
                    return "REX.Bridges.Common";
                }
            }

            string name = this.ThisContext.Extension.Name;
            if (!string.IsNullOrEmpty(name))
            {
                // A trailing x64 or X64 suffix is removed, so an extension named Demox64 reports
                // Demo. A null or empty name is returned unchanged.
                if (name.EndsWith("x64") || name.EndsWith("X64"))
                {
                    name = name.Substring(0, name.Length - 3);
                }
            }

            return name;
        }

        #endregion

        #region MergeStripMenu

        /// <summary>
        /// Merge a menu strip, used instead of with REX_UI
        /// </summary>
        /// <param name="mergeMenuStrip">Menu strip</param>
        /// <returns>True if is merged, false otherwise</returns>
        public virtual bool MenuStripMerge(MenuStrip mergeMenuStrip)
        {
            // This needs a menu strip with the REXUI menu name somewhere under the main control,
            // because Find searches all descendants. If there is none, indexing the empty result
            // throws.
            MenuStrip menuStrip = (MenuStrip)(this.GetControl().Controls.Find(REXUI.NameMenu, true))[0];

            // The target strip has to allow merging, or the merge manager will not merge items
            // into it.
            menuStrip.AllowMerge = true;
            return ToolStripManager.Merge(mergeMenuStrip, menuStrip);
        }

        /// <summary>
        /// Unmerge a menu strip, used instead of with REX_UI
        /// </summary>
        /// <param name="unmergeMenuStrip">Menu strip</param>
        /// <returns>True if is unmerged, false otherwise</returns>
        public virtual bool MenuStripUnmerge(MenuStrip unmergeMenuStrip)
        {
            // Reverts a merge made by MenuStripMerge against the same named menu strip, with the
            // same need for that strip to exist.
            MenuStrip menuStrip = (MenuStrip)(this.GetControl().Controls.Find(REXUI.NameMenu, true))[0];

            return ToolStripManager.RevertMerge(unmergeMenuStrip, menuStrip);
        }

        #endregion

        #region GetSettings

        /// <summary>
        /// Returns extension settings
        /// </summary>
        /// <returns>Extension settings</returns>
        public override REXExtensionSettings GetSettings()
        {
            // REX may ask for settings before OnInitializeBridge has run, so the settings object
            // is created on first request. OnInitializeBridge then finds it already set and keeps
            // it.
            if (this.ExtensionSettingsRef == null)
            {
                this._ExtensionSettingsRef = this.NewSettings();
            }

            return this.ExtensionSettingsRef;
        }

        /// <summary>
        /// New extension settings
        /// </summary>
        /// <returns>New extension settings</returns>
        protected virtual BExtensionSettings NewSettings()
        {
            return new BExtensionSettings(this);
        }
        
        #endregion
        #endregion

        #region Properties
        #region CenterPoint and ScaleFactor - TemporaryXYZ and double - bridge temporary stuff

        /// <summary>
        /// Temporary central point referenced by the extensions (in global coordinates and after translation moving it to 0,0,0
        /// </summary>
        public TemporaryXYZ CenterPoint
        {
            get
            {
                return _centerPoint;
            }
            set
            {
                _centerPoint = value;
            }
        }

        /// <summary>
        /// Temporary scale factor
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                return _scaleFactor;
            }
            set
            {
                _scaleFactor = value;
            }
        }

        #endregion

        #region DataRef and Data - BData

        /// <summary>
        /// Reference of bridge data
        /// </summary>
        protected virtual BData DataRef
        {
            get
            {
                return _DataRef;
            }
        }

        /// <summary>
        /// Get data, refernced by REX, it must be public, because REX has reflection property
        /// </summary>
        public virtual BData Data
        {
            get
            {
                return this.DataRef;
            }
        }

        #endregion
        #region ResultsRef - BResults

        /// <summary>
        /// Reference of bridge results
        /// </summary>
        protected virtual BResults ResultsRef
        {
            get
            {
                return _ResultsRef;
            }
        }

        #endregion
        #region Errors - BExtensionErrors

        /// <summary>
        /// All extension errors and warnings
        /// </summary>
        public virtual BExtensionErrors Errors
        {
            get
            {
                return _Errors;
            }
        }

        #endregion
        #region ExtensionCivil - BExtensionCivil3D

        /// <summary>
        /// Civil extension if this extension is BExtensionCivil3D
        /// </summary>
        public virtual BExtensionCivil3D ExtensionCivil
        {
            get
            {
                return this.ExtensionRef as BExtensionCivil3D;
            }
        }

        #endregion
        #region ExtensionData - IBDataExtension

        /// <summary>
        /// Extension data
        /// </summary>
        public virtual IBData ExtensionData
        {
            get
            {
                if (this.ExtensionRef != null)
                {
                    return this.ExtensionRef.Data;
                }

                return null;
            }
        }

        #endregion
        #region ExtensionRvt - BExtensionRevit

        /// <summary>
        /// Revit extension if this extension is BExtensionRevit
        /// </summary>
        public virtual BExtensionRevit ExtensionRevit
        {
            get
            {
                return this._ExtensionRef as BExtensionRevit;
            }
        }

        #endregion
        #region ExtensionRef - IBDataExtension

        /// <summary>
        /// Reference of extension class (Bridges, Section, Profile, ...)
        /// </summary>
        protected virtual IBDataExtension ExtensionRef
        {
            get
            {
                return _ExtensionRef;
            }
        }

        #endregion
        #region Factory - BFactory

        /// <summary>
        /// Reference of bridge factory, it generates all bridge classes
        /// </summary>
        public virtual BFactory Factory
        {
            get
            {
                return _Factory;
            }
        }

        #endregion
        #region LayoutItems - ReadOnlyCollection<REXLayoutItem>

        /// <summary>
        /// Cached ReadOnlyCollection of the layout items
        /// </summary>
        public virtual ReadOnlyCollection<REXLayoutItem> LayoutItems
        {
            get
            {
                // The cache is rebuilt only when it is missing or when the number of layout items
                // has changed. Replacing one item with another while keeping the count leaves the
                // old list in use.
                if (_LayoutItems == null || _LayoutItems.Count != this.Layout.Count)
                {
                    // Items are collected from the control tree of the main control, not taken
                    // from Layout. Layout.Count serves only as the signal that the cache is out of
                    // date.
                    System.Collections.Generic.List<REXLayoutItem> items = new System.Collections.Generic.List<REXLayoutItem>(BExtensionMainControl.FindLayoutItems(this.GetControl()));
                    _LayoutItems = items.AsReadOnly();
                }

                return _LayoutItems;
            }
        }

        #endregion
        #region ProgressBridge - BExtentionProgressBridge

        /// <summary>
        /// Common functionality used by calculation libraries (Progress) 
        /// </summary>
        public virtual BExtensionProgressBridge ProgressBridge
        {
            get
            {
                return _ProgressBridge;
            }
        }

        #endregion
        #region TempPath - string

        /// <summary>
        /// Temporary folder
        /// </summary>
        public virtual string TempPath
        {
            get
            {
                // The folder is created on first read of a non-empty path, so callers can write
                // into it straight away. An empty path is returned as it is and nothing is
                // created.
                if (!string.IsNullOrEmpty(_TempPath))
                {
                    if (!Directory.Exists(_TempPath))
                    {
                        Directory.CreateDirectory(_TempPath);
                    }
                }

                return _TempPath;
            }
        }

        #endregion
        #region Transaction - BExtentionTransaction

        /// <summary>
        /// Transaction, used to process the bridge
        /// </summary>
        public virtual BExtensionTransaction Transaction
        {
            get
            {
                return _Transaction;
            }
        }

        #endregion
        #region UnitsBridge - BExtensionUnitsBridge

        /// <summary>
        /// Functionality to convert units
        /// </summary>
        public virtual BExtensionUnitsBridge UnitsBridge
        {
            get
            {
                return _UnitsBridge;
            }
        }

        #endregion
        #region ControlsBridge - BExtensionControlsBridge

        /// <summary>
        /// Functionality to load values into the extension and the extension into the values
        /// </summary>
        public virtual BExtensionControlsBridge ControlsBridge
        {
            get
            {
                return _ControlsBridge;
            }
        }

        #endregion
        #region IsBridgeExtension - bool

        /// <summary>
        /// Returns true if bridge parameters are loaded from rxd
        /// </summary>
        public virtual bool IsBridgeExtension
        {
            get
            {
                // The base always reports true. Subclasses that do not load bridge parameters
                // override this, which turns off the bridge-specific branches in error selection,
                // creation, clearing and validation.
                return true;
            }
        }

        #endregion

        #region ProductType REXInterfaceType - road or bridge

        /// <summary>
        /// Get product type, just a shortcut
        /// </summary>
        public virtual REXInterfaceType ProductType
        {
            get
            {
                return this.Context.Product.Type;
            }
        }

        #endregion

        #region ExtensionSettingsRef - BExtensionSettigns

        /// <summary>
        /// Preferences defined in the extension, like debug version etc.
        /// </summary>
        protected virtual BExtensionSettings ExtensionSettingsRef
        {
            get
            {
                return _ExtensionSettingsRef;
            }
        }

        #endregion
        
        #region ExtensionSettings - BExtensionSettigns

        /// <summary>
        /// Returns reference of this.ExtensionSettingsRef
        /// </summary>
        public virtual BExtensionSettings ExtensionSettings
        {
            get
            {
                return this.ExtensionSettingsRef;
            }
        }

        #endregion
        #endregion

        #region Events

        #region OnInitialize - creation of data, bridge, and everything else

        #region OnInitialize - initialization of everything

        /// <summary>
        /// Initializes all bridge, extension, ... stuff
        /// </summary>
        /// <returns>True if success, if false REX will close the extension</returns>
        public override bool OnInitialize()
        {
            // The base and bridge initialization both run before the extension object is
            // initialized, since it may need the data, factory and helpers created here.
            bool result1 = base.OnInitialize();
            bool result2 = this.OnInitializeBridge();

            // A failed extension initialization returns false at once. Otherwise the result is
            // false if either of the first two steps failed, and REX then closes the extension.
            if (this.ExtensionRef != null && !this.ExtensionRef.OnInitialize())
            {
                return false;
            }

            return result1 && result2;
        }

        #endregion

        #region OnInitializeBridge - important stuff in initialization

        /// <summary>
        /// Virtual function on initialize
        /// </summary>
        /// <returns>Bool</returns>
        protected virtual bool OnInitializeBridge()
        {
            // When no folder is set yet, the temp path gets a per-session subfolder under Bridges,
            // named from the current time in the yyyy-MM-dd HH.mm.ss pattern. The folder itself is
            // created later, on first read of TempPath.
            if (string.IsNullOrEmpty(this.TempPath))
            {
                this._TempPath = Path.GetTempPath() + "\\Bridges\\" + DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
            }

            // The comparer is initialized with this extension on every call, unlike the members
            // below, which are created only when missing.
            BComparer.Initialize(this);

            // Each helper is created only while still null. Repeated initialization keeps the
            // existing objects, and anything a subclass has already set is not replaced.
            if (this.Errors == null)
            {
                this._Errors = new BExtensionErrors(this);
            }

            if (this.ProgressBridge == null)
            {
                this._ProgressBridge = new BExtensionProgressBridge(this);
            }

            if (this.Transaction == null)
            {
                this._Transaction = new BExtensionTransaction(this);
            }

            if (this.ExtensionRef == null)
            {
                // The extension object is created before units, settings, data, factory, results
                // and controls bridge. Later parts of initialization, and the forwarding in every
                // event handler, can therefore reach it.
                this._ExtensionRef = this.NewExtension();
            }

            if (this._UnitsBridge == null)
            {
                this._UnitsBridge = this.NewUnitsBridge();
            }

            if (this.ExtensionSettingsRef == null)
            {
                this._ExtensionSettingsRef = this.NewSettings();
            }

            if (this.Data == null)
            {
                // The data object must exist before the factory, results and controls bridge are
                // created, and before Bridge or Road are read, since both read through Data.
                this._DataRef = this.NewData();
            }

            if (this.Factory == null)
            {
                this._Factory = this.NewFactory();
            }

            if (this.ResultsRef == null)
            {
                this._ResultsRef = this.NewResults();
            }

            if (this.ControlsBridge == null)
            {
                this._ControlsBridge = this.NewControlsBridge();
            }

            return true;
        }

        #endregion

        #endregion

        #region OnCreate - creating bridge and data

        /// <summary>
        /// Creates the bridge parameters, with special mode... because methods are overriden in children
        /// </summary>
        public override void OnCreate()
        {
            // The errors dialog is requested before the base OnCreate and the bridge creation,
            // both of which may add errors.
            this.Errors.GetDialog();
            base.OnCreate();
            if (this.ExtensionRef != null)
            {
                this.ExtensionRef.OnCreate();
            }

            // The bridge is built after the extension object's OnCreate, so the product-specific
            // setup made there is in place when NewBridge runs.
            this.OnCreateBridge();
        }

        #region OnCreateBridge

        /// <summary>
        /// On create bridge
        /// </summary>
        protected virtual void OnCreateBridge()
        {
            if (!string.IsNullOrEmpty(this.ExtensionContext.Control.RunContext))
            {
                // For New and File run contexts, a default road part is put in place if none is
                // present. A bridge is then built with change notification off, replacing any
                // bridge already in the data.
                if (this.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.New ||
                    this.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.File)
                {
                    if (this.Road == null)
                    {
                        this.Data.Road = LandXMLProject.GetDefaultRoadPart();
                    }

                    this.Bridge = this.NewBridge(false);
                }
            }

            if (this.IsBridgeExtension)
            {
                // Hack to deserialize everything from AutoCAD
                if (this.ProductType == REXInterfaceType.Road)
                {
                    // Road products read the combined road-and-bridge content into Data before the
                    // road check below, so a road that comes from the host product is present when
                    // it is tested.
                    this.Data.Deserialize(BDataSerializationType.RoadAndBridgeFile);
                }

                if (this.Road == null)
                {
                    // Without a road no bridge can be built. The error is recorded, and the debug
                    // display at the end is skipped.
                    this.Errors.AddExtensionStartedWithoutAnyRoadObjectSelected();
                    return;
                }
            
                // A new bridge is built only when none exists, the run is not a clear run, and the
                // control mode is not Modify. Modify mode therefore never creates a bridge here.
                if (this.Bridge == null && this.IsClearing == false && this.Context.Control.ControlMode != REXControlMode.Modify)
                {
                    try
                    {
                        this.Bridge = this.NewBridge();
                        // CanRefresh runs against the new bridge's product here, so failures at
                        // construction or refresh time are caught below. Any exception, including
                        // one caused by NewBridge returning null, is recorded as wrong road
                        // geometry.
                        this.Bridge.BridgeProduct.CanRefresh();
                    }
                    catch
                    {
                        this.Errors.AddExtensionWasUnableToCreateBridgeWrongRoadGeometry();
                        return;
                    }
                }
                else if (this.Errors.Count == 0 && this.Bridge != null)
                {
                    // An existing bridge is checked only when no errors are pending. Its runtime
                    // type must exactly equal BridgeType, which the extension assembly declares. A
                    // subclass or a different product's bridge is reported with that bridge's
                    // description.
                    Type t = this.Bridge.GetType();
                    string desc = this.Bridge.BridgeExtensionDescription;

                    if (t != this.BridgeType)
                    {
                        this.Errors.AddBridgeCreatedByAnotherExtension(desc);
                        return;
                    }

                    // A matching existing bridge is refreshed only outside clear runs and only
                    // when its product reports that a refresh is possible.
                    if (this.IsClearing == false && this.Bridge.BridgeProduct.CanRefresh())
                    {
                        this.Bridge.BridgeProduct.Refresh();
                    }
                }
            }

            // In debug mode any errors gathered during creation are shown right away and then
            // cleared, so they are not shown a second time later.
            if (this.Debug && this.Errors.Is)
            {
                this.Errors.Show(true);
                this.Errors.Clear();
            }
        }

        #endregion
        #endregion
        #region OnCreateLayout - creating layout files

        /// <summary>
        /// Create layout files
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            // The base layout is created first, then the caption is set and the controls bridge
            // initialized. The extension object's own layout comes last.
            this.OnCreateLayoutBridge();
            if (this.ExtensionRef != null)
            {
                this.ExtensionRef.OnCreateLayout();
            }
        }

        #region OnCreateLayoutBridge

        /// <summary>
        /// On create layout bridge
        /// </summary>
        protected virtual void OnCreateLayoutBridge()
        {
            this.System.SetCaption();

            if (this.ControlsBridge != null)
            {
                this.ControlsBridge.Initialize();
            }
        }

        #endregion

        #endregion
        #region OnSetDialogs - setting of forms and views (Dialog->Propertygrid, Dialog->Custom, View->Custom, ...)

        /// <summary>
        /// Sets the dialogs of the extension
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            this.OnSetDialogsBridge();
            if (this.ExtensionRef != null)
            {
                this.ExtensionRef.OnSetDialogs();
            }
        }

        #region OnSetDialogs

        protected virtual void OnSetDialogsBridge()
        {
            // Raising the changed event once the dialogs are set lets every BridgeChanged
            // subscriber fill its controls from the current bridge.
            this.Data.RaiseBridgeChangedEvent();
        }

        #endregion

        #endregion
        #region OnSetData - setting of controls 

        public override void OnSetData()
        {
            base.OnSetData();
            this.OnSetDataBridge();
            if (this.ExtensionRef != null)
            {
                this.ExtensionRef.OnSetData();
            }
        }

        protected virtual void OnSetDataBridge()
        {
        }

        #endregion
        #region OnDataLoad, OnDataLoaded, OnDataSave, OnDataSaved - DataSerialization

        #region OnDataLoad - before data is loaded

        /// <summary>
        /// Before data is loaded
        /// </summary>
        /// <returns>True if success, false otherwise</returns>
        public override bool OnDataLoad()
        {
            // The current bridge is kept before REX loads a file, so OnDataLoaded can put it back
            // if the load fails. The flag marks this as a load started from the menu.
            this._tempBridge = this.Data.Bridge;
            this.Data.SerializationFromMenu = true;
            return true;
        }

        #endregion

        #region OnDataLoaded - after data is loaded

        /// <summary>
        /// After data is loaded
        /// </summary>
        /// <param name="Result">Parameter indicates whether the operation succeeded or not</param>
        public override void OnDataLoaded(bool Result)
        {
            // The flag is read and then reset at once, so a later load that does not pass through
            // OnDataLoad is not treated as a menu load.
            bool serializationFromMenu = this.Data.SerializationFromMenu;
            this.Data.SerializationFromMenu = false;

            if (!Result)
            {
                // An invalid-file error is reported only for menu loads. Whatever the source, a
                // failed load restores the bridge kept in OnDataLoad.
                if (serializationFromMenu)
                {
                    this.Errors.Add(new BExtensionError(ErrorStrings.InvalidRXDFile, ErrorStrings.InvalidRXDFile, REXErrorLevel.Error)); 
                }

                this.Data.Bridge = this._tempBridge;
            }
            else
            {
                // After a successful load the kept bridge is released, so the old bridge is no
                // longer referenced from here.
                this._tempBridge = null;
            }

            // Errors from this load, or any errors still pending, are shown and then cleared.
            if (this.Errors.Is)
            {
                this.Errors.Show(true);
                this.Errors.Clear();
            }
        }

        #endregion

        #region OnDataSave - before data is saved

        /// <summary>
        /// Before data save
        /// </summary>
        /// <returns>True if success, false otherwise</returns>
        public override bool OnDataSave()
        {
            // The flag stays set while REX saves the data, and OnDataSaved clears it whether or
            // not the save succeeded.
            this.Data.SerializationFromMenu = true;
            return true;
        }

        #endregion

        #region OnDataSaved - after data is saved

        /// <summary>
        /// After data save
        /// </summary>
        /// <param name="Result">True if success, false otherwise</param>
        public override void OnDataSaved(bool Result)
        {
            this.Data.SerializationFromMenu = false;
        }

        #endregion

        #endregion
        #region OnClear - deleting of the temporary objects

        /// <summary>
        /// Called of clear button
        /// </summary>
        /// <param name="Implemented">Output is implemented</param>
        /// <returns>True if success, false otherwise</returns>
        public override bool OnClear(out bool Implemented)
        {
            Implemented = false;

            if (this.IsBridgeExtension)
            {
                // Only bridge extensions report the clear as implemented. They delete the bridge
                // from Data. Others leave Implemented false, and both cases return true.
                Implemented = true;
                this.Data.DeleteBridge();
            }

            return true;
        }

        #endregion

        #region OnLoad/SaveTemplate() - loading and saving of templates

        /// <summary>
        /// Before the template is loaded
        /// </summary>
        /// <returns>True if yes</returns>
        public override bool OnLoadTemplate()
        {
            return true;
        }

        /// <summary>
        /// Before the template is saved
        /// </summary>
        /// <returns>True if yes</returns>
        public override bool OnSaveTemplate()
        {
            return true;
        }
        #endregion

        #region OnCanRun() - before running of the bridge

        /// <summary>
        /// Can run the bridge, if there is some error, prevents it
        /// </summary>
        /// <returns>True is success, false otherwise</returns>
        public override bool OnCanRun()
        {
            bool result = base.OnCanRun();
            // Bridge validation runs only when the extension has layout items and is not in a
            // clear run. In every other case its result is left out.
            if (this.Layout.Count > 0 && this.IsClearing == false)
            {
                // The results are combined with &= so that any false blocks the run. The extension
                // object's check is still evaluated even after an earlier false.
                result &= this.OnCanRunBridge();
            }

            if (this.ExtensionRef != null)
            {
                result &= this.ExtensionRef.OnCanRun();
            }

            return result;
        }

        /// <summary>
        /// Can run the bridge, if there is some error, prevents it
        /// </summary>
        /// <returns>True is success, false otherwise</returns>
        protected virtual bool OnCanRunBridge()
        {
            return IsBridgeValid();
        }

        /// <summary>
        /// Calculates and validates the bridge, reports the element messages as errors
        /// </summary>
        /// <returns>True if the bridge is valid, false otherwise</returns>
        internal virtual bool IsBridgeValid()
        {
            // The stored result is reset to true first, so non-bridge extensions always count as
            // valid. OnCanCloseBridge and OnShowResults read this field later.
            this._isBridgeValid = true;

            if (this.IsBridgeExtension)
            {
                BBridge bridge = this.Bridge;
                bool calculationFailed = false;

                try
                {
                    // A null bridge makes this call throw. The exception is caught like any
                    // calculation failure, and the null check below then marks the bridge invalid.
                    bridge.CalculateBridge();
                }
                catch (Exception)
                {
                    calculationFailed = true;
                }

                bool isValid = !calculationFailed;
                if (bridge == null)
                {
                    isValid = false;
                }
                else if (!bridge.ValidateBridge() | calculationFailed)
                {
                    isValid = false;
                    // Old errors are cleared, and each element message is added as an error that
                    // carries its parameter and element. OnErrorSelected uses that tag to focus
                    // the matching control.
                    this.Errors.Clear();

                    foreach (BElementMessage message in bridge.ElementMessages.Messages)
                    {
                        this.Errors.Add(message.Message, message.Text, message.Details, new BErrorTagInfo(message.Parameter, message.Element), REXErrorLevel.Error);
                    }
                }

                this._isBridgeValid = isValid;
            }

            return this._isBridgeValid;
        }

        #endregion

        #region OnRun() - running of the bridge MDI and MDI files

        /// <summary>
        /// On run
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();
            // The bridge's own run step, which hides the form, happens after the base run and
            // before the extension object runs.
            this.OnRunBridge();
            
            if (this.ExtensionRef != null)
            {
                // Revit extensions get hooks right before and right after the extension object's
                // run, so Revit-specific preparation and cleanup wrap it.
                if (this.ExtensionRevit != null)
                {
                    this.ExtensionRevit.BeforeOnRun();
                }

                this.ExtensionRef.OnRun();

                if (this.ExtensionRevit != null)
                {
                    this.ExtensionRevit.AfterOnRun();
                }
            }
        }

        /// <summary>
        /// On Run bridge
        /// </summary>
        protected virtual void OnRunBridge()
        {
            // The extension form is hidden and the main window activated once the bridge has run.
            this.GetForm().Hide();
            REXLibrary.ActivateMainWindow(false);
        }

        #endregion

        #region OnCanClose() - before closing of the bridge

        /// <summary>
        /// This is an event when extension can close.
        /// </summary>
        /// <param name="Type">Type of closing</param>
        /// <returns>True if success, false otherwise</returns>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            // The extension object, the bridge check and the base are all asked, and all of them
            // run even after one returns false. Any false keeps the extension open.
            bool result = true;
            if (this.ExtensionRef != null)
            {
                result &= this.ExtensionRef.OnCanClose(Type);
            }

            // The bridge validity check applies only to User and Inner close types. Other close
            // types ignore an invalid bridge.
            if (Type == REXCanCloseType.User || Type == REXCanCloseType.Inner)
            {
                result &= this.OnCanCloseBridge();
            }

            result &= base.OnCanClose(Type);
            return result;
        }

        /// <summary>
        /// This is an event when extension can close.
        /// </summary>
        /// <returns>True if success, false otherwise</returns>
        protected virtual bool OnCanCloseBridge()
        {
            // Uses the result of the last IsBridgeValid call. It is true before any validation has
            // run, so closing is blocked only after a validation has failed.
            return this._isBridgeValid;
        }

        #endregion

        #region OnClose - closing of the bridge

        /// <summary>
        /// On close the extenion
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();
            // The form is taken after the base close and hidden, and the main window activated,
            // before the extension object closes.
            REXExtensionForm form = this.GetForm();
            REXLibrary.ActivateMainWindow(false);
            form.Hide();

            if (this.ExtensionRef != null)
            {
                // Revit extensions get hooks right before and right after the extension object's
                // close, in the same way as for run.
                if (this.ExtensionRevit != null)
                {
                    this.ExtensionRevit.BeforeOnClose();
                }

                this.ExtensionRef.OnClose();

                if (this.ExtensionRevit != null)
                {
                    this.ExtensionRevit.AfterOnClose();
                }
            }

            // The errors dialog is closed, then the bridge-specific close runs, and then every
            // cached image is disposed.
            this.Errors.GetDialog().Close();

            // On close bridge
            this.OnCloseBridge();
            
            // Release images
            this.ClearImages();

            // ... because of memory leak in the SystemControls (Errors)
            try
            {
                // The private ErrorsEventHandler field on the system errors object is set to null
                // by reflection, so the handlers it holds no longer keep objects alive. If the
                // field is missing, f is null and the call throws, and the catch swallows that.
                FieldInfo f = this.System.Errors.GetType().GetField("ErrorsEventHandler", BindingFlags.Instance | BindingFlags.NonPublic);
                f.GetValue(this.System.Errors);
                f.SetValue(this.System.Errors, null);
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// On close the extenion bridge
        /// </summary>
        protected virtual void OnCloseBridge()
        {
            // The progress display is hidden whatever the debug state.
            this.Progress.Hide();
            if (this.IsBridgeExtension && this.Debug && this.DebugFormVisible)
            {
                // ShowDialog needs a form that is not visible, so the visible debug form is hidden
                // first. It is then shown modally after the main window is activated.
                this.ControlsBridge.DebugExtensionForm.Hide();
                REXLibrary.ActivateMainWindow(true);
                this.ControlsBridge.DebugExtensionForm.ShowDialog();
            }
        }

        #endregion

        #region OnShowResults() - after results are created

        /// <summary>
        /// Add the results to tho layout
        /// </summary>
        public override void OnShowResults()
        {
            base.OnShowResults();
            // Results are added only when the last validation passed, which skips both the bridge
            // and the extension object results for an invalid bridge.
            if (this._isBridgeValid)
            {
                this.OnShowResultsBridge();
                if (this.ExtensionRef != null)
                {
                    this.ExtensionRef.OnShowResults();
                }
            }
        }

        /// <summary>
        /// Adds the results of the bridge to the layout
        /// </summary>
        protected virtual void OnShowResultsBridge()
        {
        }

        #endregion
        #endregion
        #region Extended events of factory and errors
        #region Road

        /// <summary>
        /// Returns road, necessary to get road information from one variable
        /// </summary>
        public virtual RoadPart Road
        {
            get
            {
                // Reads through Data, so it is null until a road part is set. Road products fill
                // it through deserialization, and New and File runs get the default road.
                return this.Data.Road;
            }
        }

        #endregion

        #region Bridge - BBridge

        /// <summary>
        /// Returns bridge - container of all bridge elements
        /// </summary>
        public virtual BBridge Bridge
        {
            get
            {
                return this.Data.Bridge;
            }

            protected set
            {
                // Setting the bridge replaces it inside Data, so GetData, Bridge and the change
                // events all see the new instance.
                this.Data.Bridge = value;
            }
        }
        #endregion

        #region UserPreferences - user preferences

        /// <summary>
        /// Returns true if the extension has user preferences
        /// </summary>
        public abstract bool HasUserPreferences
        {
            get;
        }

        /// <summary>
        /// UserPreferences - BUserPreferences
        /// </summary>
        public virtual BUserPreferences UserPreferences
        {
            get
            {
                // The preferences are built on first read. The cross-section codes are loaded from
                // their file when it exists and can be read. Otherwise the built-in defaults are
                // used, so the key is always present.
                if (this._userPreferences == null)
                {
                    this._userPreferences = new BUserPreferences();

                    string path = (new CrossSectionCodesSection()).GetFilePath();
                    bool loaded = false;
                    if (File.Exists(path))
                    {
                        try
                        {
                            this._userPreferences.SettingsDictionary.Add(
                                "CrossSectionCodes",
                                BUserPreferencesHelper.LoadUserPreferencesFromFile(path));
                            loaded = true;
                        }
                        catch (System.Exception ex)
                        {
                            // A failed load records a detailed debug entry and a user-facing
                            // error, then falls back to the defaults below.
                            this.Errors.AddDebug(string.Format("Could not load user preferences from file, details: {0}", ex.ToString()));
                            this.Errors.AddCouldNotLoadUserPreferencesFromFile();
                        }
                    }

                    if (!loaded)
                    {
                        CrossSectionCodesSection section = CrossSectionCodesDefaultValues.InitializeDefaultCrossSectionCodes();
                        this._userPreferences.SettingsDictionary.Add("CrossSectionCodes", section);
                    }

                    // After the cross-section codes are in place, subclasses can add their own
                    // sections. This runs once, because the object is then cached.
                    this.OnLoadUserPreferencesSections();
                }

                return this._userPreferences;
            }
        }

        protected virtual void OnLoadUserPreferencesSections()
        {
        }

        #endregion

        #region NewExtension()
        /// <summary>
        /// Function to create extension class, the corresponding class to the type of bridge
        /// </summary>
        /// <returns>Bridges data extension</returns>
        protected abstract IBDataExtension NewExtension();
        #endregion
        #region Events to notify that bridge has changed
        /// <summary>
        /// Event to notify that bridge has changed
        /// </summary>
        public event EventHandler BridgeChanged
        {
            add
            {
                // Subscriptions are passed straight to the data object. Data must exist when
                // subscribing, and handlers stay attached to that data object rather than to this
                // extension.
                this.Data.BridgeChanged += value;
            }
            remove
            {
                this.Data.BridgeChanged -= value;
            }
        }
        #endregion

        #region NewFactory() to create new BFactory
        /// <summary>
        /// Function to create new BFactory which will be uset to construct bridge
        /// This is overriden
        /// </summary>
        /// <returns>BFactory</returns>
        protected abstract BFactory NewFactory();
        #endregion

        #region GetConversionBinder(), SerializationBinder
        /// <summary>
        /// Returns binder used for the conversion
        /// </summary>
        /// <returns>SerializationBinder</returns>
        public virtual System.Runtime.Serialization.SerializationBinder GetConversionBinder()
        {
            // A new binder is returned on every call.
            return new BBridgesConversionBinder();
        }
        #endregion

        #region Event BridgeChanging - if something funny happens before bridge is changed
        /// <summary>
        /// Event BridgeChanging
        /// </summary>
        public event EventHandler BridgeChanging
        {
            add
            {
                // Like BridgeChanged, this passes subscriptions to the current data object.
                this.Data.BridgeChanging += value;
            }
            remove
            {
                this.Data.BridgeChanging -= value;
            }
        }
        #endregion
        #endregion

        #region Debug - bool
        /// <summary>
        /// If disabled in preferences don't allow floater form debug version
        /// </summary>
        public virtual bool Debug
        {
            get
            {
                bool value = false;
                // Returns false when no settings exist yet.
                if (this.ExtensionSettings != null)
                {
                    value = this.ExtensionSettings.Debug;
                }

                return value;
            }
        }

        #endregion

        #region DebugFormVisible - bool
        /// <summary>
        /// Returns is debug form visible
        /// </summary>
        public virtual bool DebugFormVisible
        {
            get
            {
                // False when there is no controls bridge or no debug form, so callers do not need
                // their own null checks.
                return this.ControlsBridge != null && this.ControlsBridge.DebugExtensionForm != null && this.ControlsBridge.DebugExtensionForm.Visible;
            }
        }
		
        #endregion

        #region ExtensionAssembly - Reflection.Assembly of the extension
        /// <summary>
        /// Reference of bridge extension assembly
        /// The bridge class which is created is defined in the same assembly
        /// </summary>
        protected virtual Assembly ExtensionAssembly
        {
            get
            {
                // A null lookup result is not cached, so the search runs again on each read until
                // the assembly is found.
                if (this._ExtensionAssembly == null)
                {
                    this._ExtensionAssembly = this.FindExtensionAssembly();
                }

                return _ExtensionAssembly;
            }
        }

        /// <summary>
        /// FindExtensionAssembly from the list of all the assemblies
        /// </summary>
        /// <returns>Assembly</returns>
        protected virtual Assembly FindExtensionAssembly()
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                // The first loaded assembly whose simple name equals the extension name is used.
                // It returns null when none matches.
                if (a.GetName().Name == this.Context.Extension.Name)
                {
                    return a;
                }
            }

            return null;
        }

        #endregion

        #region BridgeType - Type of the bridge
        /// <summary>
        /// Reference of bridge type
        /// Type for type comparison
        /// </summary>
        public virtual Type BridgeType
        {
            get
            {
                // Like the assembly, a null type is not cached, so the lookup is repeated while no
                // attribute is found.
                if (this._BridgeType == null)
                {
                    this._BridgeType = this.FindBridgeType();
                }

                return this._BridgeType;
            }
        }

        /// <summary>
        /// Find a bridge type
        /// </summary>
        /// <returns>Type of brigde</returns>
        protected virtual Type FindBridgeType()
        {
            if (this.ExtensionAssembly != null)
            {
                // The first BridgeClassAttribute on the extension assembly decides the type.
                // OnCreateBridge compares existing bridges against it exactly.
                foreach (object a in this.ExtensionAssembly.GetCustomAttributes(false))
                {
                    BridgeClassAttribute bridgeClassAttribute = a as BridgeClassAttribute;
                    if (bridgeClassAttribute != null)
                    {
                        return bridgeClassAttribute.BridgeClassType;
                    }
                }
            }

            return null;
        }
        #endregion
        #region IsClearing - bool
        /// <summary>
        /// Returns true if the extension is started in the clear run context
        /// </summary>
        public virtual bool IsClearing
        {
            get
            {
                return this.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.Clear;
            }
        }
        #endregion

        #region GetExtensionDescription() - getting name of the extension
        /// <summary>
        /// Gets someting like Description
        /// </summary>
        /// <returns>Extension description</returns>
        public virtual string GetExtensionDescription()
        {
            // Reads the module description reference of this extension as a string.
            return this.ThisContext.Extension.References["REX_ModuleDescription"].AsString();
        }
        #endregion

        #region ImagesCore - Dictionary
        /// <summary>
        /// Dictionary, where we store all reference to images
        /// </summary>
        protected virtual Dictionary<string, Image> ImagesCore
        {
            get
            {
                // The dictionary is created on first use, so GetImage and ClearImages work even
                // before any image has been loaded.
                if (this._ImagesCore == null)
                {
                    this._ImagesCore = new Dictionary<string, Image>();
                }

                return _ImagesCore;
            }
        }
        
        #endregion

        #region GetImage - get image from document
        /// <summary>
        /// Get an image from the document
        /// </summary>
        /// <param name="imagePath">Name and path to the image</param>
        /// <returns>Image if exists, null otherwise</returns>
        public virtual Image GetImage(string imagePath)
        {
            Image image = null;
            // Images are cached under the path passed in, not under the file that was found. A
            // second call with the same path returns the same Image instance without touching the
            // disk.
            if (this.ImagesCore.ContainsKey(imagePath))
            {
                image = this.ImagesCore[imagePath];
            }
            else
            {
                if (File.Exists(imagePath))
                {
                    image = Image.FromFile(imagePath);
                }
                else
                {
                    // Without an exact file, extensions are tried in the order png, jpg, jpeg,
                    // bmp. If both pier.jpg and pier.bmp exist, GetImage("pier") loads the jpg and
                    // caches it under "pier".
                    if (File.Exists(imagePath + ".png"))
                    {
                        image = Image.FromFile(imagePath + ".png");
                    }
                    else if (File.Exists(imagePath + ".jpg"))
                    {
                        image = Image.FromFile(imagePath + ".jpg");
                    }
                    else if (File.Exists(imagePath + ".jpeg"))
                    {
                        image = Image.FromFile(imagePath + ".jpeg");
                    }
                    else if (File.Exists(imagePath + ".bmp"))
                    {
                        image = Image.FromFile(imagePath + ".bmp");
                    }
                }

                // Paths that find no file are not cached, so every later call checks the disk
                // again and returns null.
                if (image != null)
                {
                    this.ImagesCore.Add(imagePath, image);
                }
            }

            return image;
        }
        #endregion

        #region ClearImages
        /// <summary>
        /// Clears the images to prevent the memory leak
        /// </summary>
        public virtual void ClearImages()
        {
            // Each cached image is disposed. A failure on one image is caught so the rest are
            // still disposed.
            foreach (Image im in this.ImagesCore.Values)
            {
                try
                {
                    im.Dispose();
                }
                catch (System.Exception ex)
                {
                    ex.GetType();
                }
            }

            // Emptying the cache after disposal means a later GetImage loads a fresh image instead
            // of returning a disposed one.
            this.ImagesCore.Clear();
        }
        #endregion
    }
}
