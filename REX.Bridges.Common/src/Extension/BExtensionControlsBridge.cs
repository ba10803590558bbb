/*
 * Builds the bridge extension's layout tree of editor controls, its extra menus and its secondary
 * dialogs. Initialize creates each editor through an overridable factory, then fills three
 * categories (Data, Superstructure, Substructure), adding an item only for a non-null control that
 * BaseAdds accepts, and calls a hook after each category. It then merges a lazily built menu strip
 * into the host, sizes the main form and subscribes to its Load event, where road stations are
 * validated and the vertical splitter is placed. Debug, user-preferences and more-parameters forms
 * are built on demand and sized from OwnedFormBounds, an inset of the main form. SetSelected
 * records the selected element control, which SelectedElement and the selected-element validation
 * read.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Application;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension.UserPreferences;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Resources.Dialogs.Bridge;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Dialogs.Road;
using REX.Bridges.Common.Resources.Images;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using REX.Common;

namespace REX.Bridges.Common.Extension
{
    public class BExtensionControlsBridge : BExtensionObject, IShowMoreParametersFormProvider
    {
        #region Fields

        /// <summary>
        /// Preferences control created once by NewUserPreferencesControl and reused by every
        /// user-preferences form. The OK, Cancel and Restore Defaults handlers work through it; it
        /// already exists when they run, because the form that hosts those buttons is built around
        /// it.
        /// </summary>
        RoadWidthUserPreferences _ctrl;

        /// <summary>
        /// Editor controls filled once in Initialize. Each is null when its factory returns null or
        /// returns an object that is not a Control, and a null control gets no layout item.
        /// </summary>
        Control _BridgeLayoutControl;
        Control _DecksControl;
        Control _RoadwaysControl;
        Control _BarriersControl;
        Control _GirdersControl;
        Control _GirderTypeControl;
        Control _AbutmentsControl;
        Control _PiersControl;
        Control _BearingsControl;

        /// <summary>
        /// Built on the first read of the MenuStrip property, not in the constructor.
        /// </summary>
        MenuStrip _MenuStrip;

        /// <summary>
        /// The debug and more-parameters forms are rebuilt on the next access once disposed;
        /// _ExtensionForm is cached once it is found.
        /// </summary>
        BExtensionForm _DebugExtensionForm;
        BMoreParametersForm _MoreParametersForm;
        BExtensionForm _ExtensionForm;

        /// <summary>
        /// Setting a different value through the property raises
        /// ElementControlSplitterDistanceChanged.
        /// </summary>
        int _ElementControlSplitterDistance = 250;

        /// <summary>
        /// Applied once, to the vertical split container, when the main form loads.
        /// </summary>
        int _VSplitDistance = 140;

        /// <summary>
        /// Null while no element control is selected.
        /// </summary>
        IBElementControl _SelectedElementControlCore;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the extension through the base class only; no controls exist until Initialize
        /// runs.
        /// </summary>
        public BExtensionControlsBridge(BExtension extension)
            : base(extension)
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Must run before the main form loads, because the Load handler is attached at its end.
        /// All controls are created before any visibility test, because the Is...LayoutItemVisible
        /// methods read the control properties.
        /// </summary>
        public virtual void Initialize()
        {
            // The five option bits are OR-ed into one mask, so their order does not matter; their
            // meaning is defined by the REX layout.
            Extension.Layout.ConstOptions = 1L |
                                             2L |
                                             64L |
                                             8192L |
                                             4096L;

            Extension.UI.HideCommand("toolStripSeparator7");
            Extension.UI.HideCommand("MenuItemPrint");
            Extension.UI.HideCommand("MenuItemCalculations");

            // The "as" cast turns a factory result that is not a Control into null, so the checks
            // below treat it as absent.
            _BridgeLayoutControl = NewBridgeLayoutControl() as Control;

            _DecksControl = NewDecksControl() as Control;
            _RoadwaysControl = NewRoadwaysControl() as Control;
            _BarriersControl = NewBarriersControl() as Control;
            _GirdersControl = NewGirdersControl() as Control;

            _AbutmentsControl = NewAbutmentsControl() as Control;
            _PiersControl = NewPiersControl() as Control;
            _BearingsControl = NewBearingsControl() as Control;

            // Created after the substructure controls but listed last in Superstructure. The base
            // NewGirdersControl and NewGirderTypeControl return null, so this class adds neither
            // item unless a subclass overrides them.
            _GirderTypeControl = NewGirderTypeControl() as Control;

            // With the base rules the Data category appears only when BridgeLayoutControl exists.
            // If BaseAdds("Data") returns false, the category is still added, but without its
            // item.
            if (IsDataLayoutItemVisible())
            {
                Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Category, "Data", "Data", GetLayoutItemText("Data")));
                if (BridgeLayoutControl != null && BaseAdds("Data"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "BridgeLayout", "Data", GetLayoutItemText("BridgeLayout"), 0, BridgeLayoutControl, null, GetLayoutItemImage("BridgeLayout")));
                }
            }

            // Hooks run whether or not their category was added, so an override must not assume
            // the category exists.
            DataControlsInitialized();

            // With the base factories this category gets three items: Decks, Roadways and
            // Barriers.
            if (IsSuperstructureLayoutItemVisible())
            {
                Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Category, "Superstructure", "Superstructure", GetLayoutItemText("Superstructure")));

                if (DecksControl != null && BaseAdds("Decks"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "Decks", "Superstructure", GetLayoutItemText("Decks"), 0, DecksControl, null, GetLayoutItemImage("Decks")));
                }
                if (RoadwaysControl != null && BaseAdds("Roadways"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "Roadways", "Superstructure", GetLayoutItemText("Roadways"), 0, RoadwaysControl, null, GetLayoutItemImage("Roadways")));
                }
                if (BarriersControl != null && BaseAdds("Barriers"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "Barriers", "Superstructure", GetLayoutItemText("Barriers"), 0, BarriersControl, null, GetLayoutItemImage("Barriers")));
                }
                if (GirdersControl != null && BaseAdds("Girders"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "Girders", "Superstructure", GetLayoutItemText("Girders"), 0, GirdersControl, null, GetLayoutItemImage("Girders")));
                }
                if (GirderTypeControl != null && BaseAdds("GirderType"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "GirderType", "Superstructure", GetLayoutItemText("GirderType"), 0, GirderTypeControl, null, GetLayoutItemImage("GirderType")));
                }
            }
            SuperstructureControlsInitialized();

            // With the base factories this category gets Abutments, Piers and Bearings, in that
            // order.
            if (IsSubstructureLayoutItemVisible())
            {
                Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Category, "Substructure", "Substructure", GetLayoutItemText("Substructure")));
                if (AbutmentsControl != null && BaseAdds("Abutments"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "Abutments", "Substructure", GetLayoutItemText("Abutments"), 0, AbutmentsControl, null, GetLayoutItemImage("Abutments")));
                }
                if (PiersControl != null && BaseAdds("Piers"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "Piers", "Substructure", GetLayoutItemText("Piers"), 0, PiersControl, null, GetLayoutItemImage("Piers")));
                }
                if (BearingsControl != null && BaseAdds("Bearings"))
                {
                    Extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Control, "Bearings", "Substructure", GetLayoutItemText("Bearings"), 0, BearingsControl, null, GetLayoutItemImage("Bearings")));
                }
            }
            SubstructureControlsInitialized();

            // Reading MenuStrip here is its first access, so this is where NewMenuStrip actually
            // runs before the result is merged into the host menu.
            if (MenuStrip != null)
            {
                Extension.MenuStripMerge(MenuStrip);
            }

            var f = Extension.GetForm();

            // In debug mode the form fills the working area of the screen that holds the host's
            // main window; otherwise it gets the fixed default size.
            if (Extension.Debug)
            {
                var screen = Screen.FromHandle(REXLibrary.GetMainWindowForParent(Extension.ThisContext).Handle);
                f.StartPosition = FormStartPosition.Manual;
                f.Bounds = screen.WorkingArea;
            }
            else
            {
                f.Size = BDefaultValue.Extension.Common.BExtensionControlsBridge.MainFormSize;
            }
            // The splitter setup waits for Load because it looks the split container up in the
            // loaded form's control tree.
            f.Load += OnMainFormLoad;
        }

        /// <summary>
        /// Returns at once for non-bridge extensions, so the splitter is not set for them either.
        /// On failed road-station validation each element message becomes an Error entry. If the
        /// user has not yet been asked about adjusting, the errors are shown and cleared first,
        /// then the user is asked and a yes answer adjusts the bridge proportionally.
        /// </summary>
        protected virtual void OnMainFormLoad(object sender, EventArgs e)
        {
            if (!Extension.IsBridgeExtension)
            {
                return;
            }
            // Cleared first so the list holds only messages from this validation.
            Extension.Errors.Clear();
            if (!Extension.Bridge.ValidateRoadStations())
            {
                foreach (var msg in Extension.Bridge.ElementMessages.Messages)
                {
                    Extension.Errors.Add(msg.Element.Name, msg.Message, msg.Details, REXErrorLevel.Error);
                }
                // When the question was already asked, the collected errors stay in the list
                // without being shown here.
                if (!Extension.Data._askedForAdjustement)
                {
                    if (Extension.Errors.Is)
                    {
                        Extension.Errors.Show(true);
                        Extension.Errors.Clear();
                    }
                    if (BMessage.RoadHasChangedDoYouWantToAdjustBridgeProportionally())
                    {
                        Extension.Bridge.AdjustProportionally();
                    }
                }
            }
            // The search covers nested children and only the first match is used; a control of
            // that name that is not a SplitContainer is ignored through the "as" cast.
            var spls = Extension.GetControl().Controls.Find(REXUI.NameVSplit, true);
            if (spls != null && spls.Length > 0)
            {
                SplitContainer spl = spls[0] as SplitContainer;
                if (spl != null)
                {
                    spl.SplitterDistance = VSplitDistance;
                }
            }
        }

        /// <summary>
        /// Empty in the base class; each runs after its category's items are added or skipped, so a
        /// subclass can add its own items there.
        /// </summary>
        protected virtual void DataControlsInitialized()
        { }
        protected virtual void SuperstructureControlsInitialized()
        { }
        protected virtual void SubstructureControlsInitialized()
        { }

        /// <summary>
        /// The default visibility rules follow which controls the factories produced.
        /// </summary>
        protected virtual bool IsDataLayoutItemVisible()
        {
            return BridgeLayoutControl != null;
        }
        /// <summary>
        /// Shown when at least one of the three substructure controls exists.
        /// </summary>
        protected virtual bool IsSubstructureLayoutItemVisible()
        {
            return BearingsControl != null || AbutmentsControl != null || PiersControl != null;
        }
        /// <summary>
        /// Shown when at least one of the five superstructure controls exists.
        /// </summary>
        protected virtual bool IsSuperstructureLayoutItemVisible()
        {
            return DecksControl != null || RoadwaysControl != null || BarriersControl != null || GirdersControl != null || GirderTypeControl != null;
        }
        /// <summary>
        /// Looks the image up by the item name; the result is null when the resource is missing or
        /// is not an Image.
        /// </summary>
        protected virtual System.Drawing.Image GetLayoutItemImage(string layoutItemName)
        {
            return Resources.Images.LayoutItem.ResourceManager.GetObject(layoutItemName) as Image;
        }
        /// <summary>
        /// ResourceManager.GetString returns null when no string has that name, which leaves the
        /// item without text.
        /// </summary>
        protected virtual string GetLayoutItemText(string layoutItemName)
        {
            return Resources.Strings.LayoutItem.ResourceManager.GetString(layoutItemName);
        }

        protected virtual IBExtensionControl NewBridgeLayoutControl()
        {
            return new BBridgeLayoutControl(Extension);
        }

        protected virtual IBExtensionControl NewDecksControl()
        {
            return new BMassDecksControl(Extension);
        }

        protected virtual IBExtensionControl NewRoadwaysControl()
        {
            return new BMassRoadwaysControl(Extension);
        }

        protected virtual IBExtensionControl NewBarriersControl()
        {
            return new BMassBarriersControl(Extension);
        }

        /// <summary>
        /// Returns null, so the base layout has no Girders item; subclasses override this to supply
        /// one.
        /// </summary>
        protected virtual IBExtensionControl NewGirdersControl()
        {
            return null;
        }

        /// <summary>
        /// Returns null for the same reason, so GirderType is added only when a subclass supplies a
        /// control.
        /// </summary>
        protected virtual IBExtensionControl NewGirderTypeControl()
        {
            return null;
        }

        protected virtual IBExtensionControl NewAbutmentsControl()
        {
            return new BAbutmentsControl(Extension);
        }

        protected virtual IBExtensionControl NewPiersControl()
        {
            return new BPiersControl(Extension);
        }

        protected virtual IBExtensionControl NewBearingsControl()
        {
            return new BBearingsControl2(Extension);
        }

        /// <summary>
        /// The Validations menu always holds Validate, and it holds Debug only when the extension
        /// settings enable debug. The Tools menu with User Preferences is added only when the
        /// extension has user preferences. Both top-level items ask to be inserted at merge
        /// position 2 of the host menu.
        /// </summary>
        protected virtual MenuStrip NewMenuStrip()
        {
            MenuStrip ms = new MenuStrip();

            var msValidations = new ToolStripMenuItem();
            msValidations.Text = BElementControls.ValidationsMainMenuItem;
            msValidations.DropDownDirection = ToolStripDropDownDirection.Default;
            msValidations.Visible = true;
            msValidations.MergeAction = MergeAction.Insert;
            msValidations.MergeIndex = 2;

            var msValidate = new ToolStripMenuItem();
            msValidate.Text = BElementControls.ValidateMenuItem;
            msValidate.Click += OnValidateMenuItemClick;
            msValidations.DropDownItems.Add(msValidate);

            // This checks ExtensionSettings.Debug, which is a separate flag from the
            // Extension.Debug used to size the main form.
            if (Extension.ExtensionSettings != null && Extension.ExtensionSettings.Debug)
            {
                var msDebug = new ToolStripMenuItem();
                msDebug.Text = BElementControls.DebugMenuItem;
                msDebug.Click += OnDebugMenuItemClick;
                msValidations.DropDownItems.Add(msDebug);
            }
            ms.Items.Add(msValidations);

            if (Extension.HasUserPreferences)
            {

                var msTools = new ToolStripMenuItem();
                msTools.Text = BElementControls.ToolsMainMenuItem;
                msTools.DropDownDirection = ToolStripDropDownDirection.Default;
                msTools.Visible = true;
                msTools.MergeAction = MergeAction.Insert;
                msTools.MergeIndex = 2;

                var msUserPreferences = new ToolStripMenuItem();
                msUserPreferences.Text = BElementControls.UserPreferencesMenuItem;
                msUserPreferences.Click += OnUserPreferencesMenuItemClick;
                msTools.DropDownItems.Add(msUserPreferences);

                ms.Items.Add(msTools);
            }

            return ms;
        }

        /// <summary>
        /// Creates and initializes the control only on the first call, so the extension argument
        /// matters only then.
        /// </summary>
        protected virtual Control NewUserPreferencesControl(BExtension extension)
        {
            if (_ctrl == null)
            {
                _ctrl = new RoadWidthUserPreferences();
                _ctrl.Initialize(extension.UserPreferences);
            }

            return _ctrl;
        }

        /// <summary>
        /// No OK or Cancel handlers are passed, so both buttons only hide the tester form.
        /// </summary>
        protected virtual BExtensionForm NewDebugExtensionForm()
        {

            return WrapUserControlInAForm(new BridgeTesterControl(Extension),
                                             "_BridgeTesterControl", "DebugExtensionForm", null, null);
        }

        /// <summary>
        /// Each call builds a new wrapper form around the same cached control; in WinForms, adding
        /// that control to the new form takes it out of any earlier parent.
        /// </summary>
        protected virtual BExtensionForm NewUserPreferencesForm()
        {
            return WrapUserControlInAForm(NewUserPreferencesControl(Extension),
                                             "_userPreferences", "userPreferencesForm", UserPreferencesFormClickedOK,
                                             UserPreferencesFormClickedCancel, BElementControls.RestoreDefaultsButton,
                                             UserPreferencesFormClickedRestoreDefaults);
        }

        /// <summary>
        /// Resets the stored preferences, then reloads the control from them; the custom button
        /// does not hide the form, so the user sees the defaults in place.
        /// </summary>
        protected virtual void UserPreferencesFormClickedRestoreDefaults(object sender, EventArgs e)
        {
            Extension.UserPreferences.RestoreDefaults();
            _ctrl.ReInitialize();
        }

        /// <summary>
        /// Copies the edited values into the preferences, then writes each section to its own file;
        /// the wrapper hides the form after this returns.
        /// </summary>
        protected virtual void UserPreferencesFormClickedOK(object sender, EventArgs e)
        {
            _ctrl.CopyDataToUserPreferences();

            foreach (BUserPreferencesSection item in Extension.UserPreferences.SettingsDictionary.Values)
            {
                BUserPreferencesHelper.SaveUserPreferencesToFile(item, item.GetFilePath());
            }
        }

        /// <summary>
        /// Discards the user's edits by reloading the control from the unchanged preferences.
        /// </summary>
        protected virtual void UserPreferencesFormClickedCancel(object sender, EventArgs e)
        {
            _ctrl.ReInitialize();
        }

        /// <summary>
        /// Returns null for a null control. Otherwise it hosts the control in a BCommonForm with
        /// Cancel and OK buttons, which call their optional handler and then only hide the form. A
        /// custom button is added only when its text is given, and its handler is called without a
        /// null check, so a caller that passes text must pass a handler too.
        /// </summary>
        protected BExtensionForm WrapUserControlInAForm(System.Windows.Forms.Control userControl, string controlName,
                                                           string formName,
                                                           EventHandler OKButtonClickEventHandler,
                                                           EventHandler CancelButtonClickEventHandler,
                                                           string customActionButtonText = null,
                                                           EventHandler CustomActionButtonClickHandler = null)
        {
            if (userControl == null)
            {
                return null;
            }

            BCommonForm wrapperForm = new BCommonForm(Extension);
            // Layout is suspended while children are added and resumed once at the end, so the
            // form is laid out a single time.
            wrapperForm.SuspendLayout();
            userControl.SuspendLayout();

            BButton buttonOk = new BButton();
            // The caller's handler runs before Hide, so it can still read the control's values
            // while the form is visible.
            buttonOk.Click += (sender, e) =>
            {
                if (OKButtonClickEventHandler != null)
                {
                    OKButtonClickEventHandler(sender, e);
                }
                wrapperForm.Hide();
            };
            buttonOk.Name = "_OKButton";
            buttonOk.Text = Resources.Strings.BElementControls.OKButton;

            BButton buttonCancel = new BButton();
            buttonCancel.Click += (sender, e) =>
           {
               if (CancelButtonClickEventHandler != null)
               {
                   CancelButtonClickEventHandler(sender, e);
               }
               wrapperForm.Hide();
           };
            buttonCancel.Name = "_CancelButton";
            buttonCancel.Text = Resources.Strings.BElementControls.CancelButton;

            BButton customActionButton = null;
            if (customActionButtonText != null)
            {
                customActionButton = new BButton();
                customActionButton.Click += (sender, e) =>
               {
                   CustomActionButtonClickHandler(sender, e);
               };
                customActionButton.Name = "_CustomActionButton";
                customActionButton.Text = customActionButtonText;
                customActionButton.AutoSize = true;
            }

            // Filling the contents panel lets the control resize with the form.
            userControl.BackColor = Color.Transparent;
            userControl.Dock = DockStyle.Fill;
            userControl.Name = controlName;

            // Inset by 10 pixels on each side of the main form; see OwnedFormBounds.
            wrapperForm.Bounds = OwnedFormBounds;

            wrapperForm.ContentsPanel.Controls.Add(userControl);

            // The flow panel places buttons in the order they are added: Cancel, OK, then the
            // spacer and the custom button.
            wrapperForm.ButtonsFlowLayoutPanel.Controls.Add(buttonCancel);
            wrapperForm.ButtonsFlowLayoutPanel.Controls.Add(buttonOk);
            if (customActionButtonText != null)
            {
                // An empty panel as large as the custom button keeps a gap between OK and that
                // button.
                var separatorLabel = new Panel();
                separatorLabel.Width = customActionButton.Width;
                separatorLabel.Height = customActionButton.Height;
                wrapperForm.ButtonsFlowLayoutPanel.Controls.Add(separatorLabel);
                wrapperForm.ButtonsFlowLayoutPanel.Controls.Add(customActionButton);
            }

            wrapperForm.Name = formName;
            // Manual start position keeps the Bounds set above when the form is shown.
            wrapperForm.StartPosition = FormStartPosition.Manual;


            userControl.ResumeLayout(false);
            wrapperForm.ResumeLayout(false);
            wrapperForm.PerformLayout();

            return wrapperForm;
        }

        /// <summary>
        /// Shown modally with the main form as owner; the property rebuilds the form if an earlier
        /// one was disposed.
        /// </summary>
        protected virtual void OnDebugMenuItemClick(object sender, EventArgs e)
        {
            if (DebugExtensionForm != null)
            {
                DebugExtensionForm.ShowDialog(Extension.GetForm());
            }
        }

        protected virtual void OnUserPreferencesMenuItemClick(object sender, EventArgs e)
        {
            ShowUserPreferencesForm();
        }

        /// <summary>
        /// Every call builds a fresh form through UserPreferencesForm and shows it modeless, owned
        /// by the main form.
        /// </summary>
        public virtual void ShowUserPreferencesForm()
        {
            if (UserPreferencesForm != null)
            {
                UserPreferencesForm.Show(Extension.GetForm());
            }
        }

        /// <summary>
        /// On failure, the error list is shown non-modally with whatever it holds. On success, the
        /// list is replaced with one Information entry saying that all parameters are OK.
        /// </summary>
        protected virtual void OnValidateMenuItemClick(object sender, EventArgs e)
        {
            if (!Extension.IsBridgeValid())
            {
                Extension.Errors.Show(false);
                return;
            }

            Extension.Errors.Clear();
            string message = BElementControls.AllParametersOK;
            Extension.Errors.Add(message, message, null, REXErrorLevel.Information);
            Extension.Errors.Show(false);
        }


        /// <summary>
        /// Recalculates the bridge first so the Revit checks see current values. It expects
        /// Extension.Factory to be a BFactoryRevit. Each element message is listed as a Warning
        /// whose text starts with the element's name.
        /// </summary>
        protected virtual void OnValidateRevitMenuItemClick(object sender, EventArgs e)
        {
            Extension.Data.Bridge.CalculateBridge();
            if (!(Extension.Factory as Revit.BFactoryRevit).ValidateRevitParameters(Extension.Data.Bridge))
            {
                Extension.Errors.Clear();
                foreach (BElementMessage msg in Extension.Data.Bridge.ElementMessages.Messages)
                {
                    Extension.Errors.Add(msg.Text, msg.Element.Name + ": " + msg.Message, null, REXErrorLevel.Warning);
                }
                Extension.Errors.Show(false);
                return;
            }
            Extension.Errors.Clear();
            string message = Resources.Strings.BElementControls.AllParametersOK;
            Extension.Errors.Add(message, message, null, REXErrorLevel.Information);
            Extension.Errors.Show(false);
        }

        /// <summary>
        /// Does nothing when no element is selected; otherwise it recalculates and validates only
        /// the selected element's Revit data and reports like the whole-bridge check.
        /// </summary>
        protected virtual void OnValidateSelectedElementRevitMenuItemClick(object sender, EventArgs e)
        {
            if (SelectedElement != null)
            {
                Extension.Data.Bridge.CalculateBridge();
                if (!SelectedElement.Revit.Validate(Extension.Bridge.ElementMessages))
                {
                    Extension.Errors.Clear();
                    foreach (BElementMessage msg in Extension.Data.Bridge.ElementMessages.Messages)
                    {
                        Extension.Errors.Add(msg.Text, msg.Element.Name + ": " + msg.Message, null, REXErrorLevel.Warning);
                    }
                    Extension.Errors.Show(false);
                    return;
                }
                Extension.Errors.Clear();
                string message = Resources.Strings.BElementControls.AllParametersOK;
                Extension.Errors.Add(message, message, null, REXErrorLevel.Information);
                Extension.Errors.Show(false);
            }
        }


        /// <summary>
        /// Copies the delegate into a local before the null check, so a handler removed in between
        /// is not called through a null reference.
        /// </summary>
        protected virtual void OnElementControlSplitterDistance()
        {
            EventHandler handler = ElementControlSplitterDistanceChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns true in the base class; a subclass can veto single layout items by name.
        /// </summary>
        protected virtual bool BaseAdds(string layoutItemName)
        {
            return true;
        }
        #endregion

        #region Events

        public virtual event EventHandler ElementControlSplitterDistanceChanged;

        #endregion

        #region Properties

        public Control BridgeLayoutControl { get { return _BridgeLayoutControl; } }

        public Control DecksControl { get { return _DecksControl; } }
        public Control RoadwaysControl { get { return _RoadwaysControl; } }
        public Control BarriersControl { get { return _BarriersControl; } }
        public Control GirdersControl { get { return _GirdersControl; } }

        public Control GirderTypeControl { get { return _GirderTypeControl; } }

        public Control AbutmentsControl { get { return _AbutmentsControl; } }

        public Control PiersControl { get { return _PiersControl; } }
        public Control BearingsControl { get { return _BearingsControl; } }

        /// <summary>
        /// The first read builds the strip; every later read returns that same instance.
        /// </summary>
        public MenuStrip MenuStrip
        {
            get
            {
                if (_MenuStrip == null)
                {
                    _MenuStrip = NewMenuStrip();
                }
                return _MenuStrip;
            }
        }

        /// <summary>
        /// The event fires only on a real change: setting 250 while the value is already 250 raises
        /// nothing.
        /// </summary>
        public virtual int ElementControlSplitterDistance
        {
            get
            {
                return _ElementControlSplitterDistance;
            }
            set
            {
                if (_ElementControlSplitterDistance != value)
                {
                    _ElementControlSplitterDistance = value;
                    OnElementControlSplitterDistance();
                }
            }
        }

        /// <summary>
        /// Rebuilt after the user closes and disposes the earlier form.
        /// </summary>
        public virtual BExtensionForm DebugExtensionForm
        {
            get
            {
                if ((_DebugExtensionForm == null) || (_DebugExtensionForm.IsDisposed))
                {
                    _DebugExtensionForm = NewDebugExtensionForm();
                }
                return _DebugExtensionForm;
            }
        }

        /// <summary>
        /// Points the shared dialog at the element and shows it modally; returns true only when the
        /// dialog closes with OK.
        /// </summary>
        public bool ShowMoreParametersForm(BElement element)
        {
            MoreParametersForm.Element = element;
            return MoreParametersForm.ShowDialog(Extension.GetForm()) == DialogResult.OK;
        }

        /// <summary>
        /// Bounds are taken from the main form only when the dialog is created, so a later move of
        /// the main form does not move a dialog that is reused.
        /// </summary>
        protected virtual BMoreParametersForm MoreParametersForm
        {
            get
            {
                if ((_MoreParametersForm == null) || (_MoreParametersForm.IsDisposed))
                {

                    _MoreParametersForm = new BMoreParametersForm(Extension);
                    _MoreParametersForm.Icon = Extension.GetIcon();
                    _MoreParametersForm.StartPosition = FormStartPosition.Manual;
                    _MoreParametersForm.ShowIcon = true;
                    _MoreParametersForm.ShowInTaskbar = true;
                    _MoreParametersForm.Bounds = OwnedFormBounds;
                }
                return _MoreParametersForm;
            }
        }

        /// <summary>
        /// The "as" cast yields null when the host form is not a BExtensionForm, and a null result
        /// is retried on the next access.
        /// </summary>
        public virtual BExtensionForm ExtensionForm
        {
            get
            {
                if (_ExtensionForm == null)
                {
                    _ExtensionForm = Extension.GetForm() as BExtensionForm;
                }
                return _ExtensionForm;
            }
        }

        /// <summary>
        /// Insets the main form by 10 pixels on every side. For example, a form at (100, 50) of
        /// size 1200×800 gives (110, 60) with size 1180×780. It reads ExtensionForm, so that form
        /// must exist.
        /// </summary>
        public virtual Rectangle OwnedFormBounds
        {
            get
            {
                Point location = Point.Add(ExtensionForm.Location, new Size(10, 10));
                Size size = Size.Subtract(ExtensionForm.Size, new Size(20, 20));
                return new Rectangle(location, size);
            }
        }

        /// <summary>
        /// Builds a new form on every read instead of caching one.
        /// </summary>
        public BExtensionForm UserPreferencesForm
        {
            get
            {
                return NewUserPreferencesForm();
            }
        }

        /// <summary>
        /// Takes the control's selection only when the control belongs to the current layout item;
        /// otherwise the selection is cleared to null.
        /// </summary>
        public virtual void SetSelected(IBElementsControl elementsControl)
        {
            IBElementControl ret = null;
            if (Extension.Layout.Current.Contains(elementsControl))
            {
                ret = elementsControl.SelectedElementControl;
            }
            SelectedElementControlCore = ret;
        }

        /// <summary>
        /// Searches the layout item for an elements control; when none is found the selection
        /// becomes null.
        /// </summary>
        public virtual void SetSelected(REXLayoutItem layoutItem)
        {
            IBElementControl ret = null;
            IBElementsControl elementsControl = layoutItem.Find<IBElementsControl>();
            if (elementsControl != null)
            {
                ret = elementsControl.SelectedElementControl;
            }
            SelectedElementControlCore = ret;
        }

        /// <summary>
        /// The setter assigns only when the reference differs and raises no event.
        /// </summary>
        protected virtual IBElementControl SelectedElementControlCore
        {
            get
            {
                return _SelectedElementControlCore;
            }
            set
            {
                if (!ReferenceEquals(_SelectedElementControlCore, value))
                {
                    _SelectedElementControlCore = value;
                }
            }
        }

        public virtual IBElementControl SelectedElementControl
        {
            get
            {
                return SelectedElementControlCore;
            }
        }

        /// <summary>
        /// Null when no element control is selected; otherwise the element that control edits.
        /// </summary>
        public virtual BElement SelectedElement
        {
            get
            {
                BElement ret = null;
                if (SelectedElementControl != null)
                {
                    ret = SelectedElementControl.Element;
                }
                return ret;
            }
        }

        /// <summary>
        /// Read only when the main form loads, so setting it later does not move an already placed
        /// splitter.
        /// </summary>
        public virtual int VSplitDistance
        {
            get
            {
                return _VSplitDistance;
            }
            set
            {
                _VSplitDistance = value;
            }
        }
        #endregion
    }
}
