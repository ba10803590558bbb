using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using REX.UI;
using System.Reflection;
using REX.Common;
using ErrorTexts = REX.Bridges.Common.Resources.Strings.BExtensionErrors;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Represents a class that is used to added errors into the extension.
    /// </summary>
    public partial class BExtensionErrors
        : BExtensionObject
    {
        #region Constructors

        #region Public Constructors
        /// <summary>
        /// Initialize new instance of <see cref="BExtensionErrors"/> with the given parameters.
        /// </summary>
        /// <param name="extension">The extension.</param>
        public BExtensionErrors(BExtension extension)
            : base(extension)
        {
        }
        #endregion

        #endregion

        #region Methods

        #region Public Methods

        #region AddRevitIsInstalledWithoutServicePack
        /// <summary>
        /// Adds an Revitis installed without servis pack error into the error collection of the extension.
        /// </summary>
        public virtual void AddRevitIsInstallWithoutServisPack()
        {
            // These helpers pass a null name and no tooltip text, so only the localized
            // description and the error level appear.
            this.Add(null, ErrorTexts.RevitIsInstallWithoutServisPack, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddRevitWasUnableToCreateLoftFormFor
        /// <summary>
        /// Adds an Revit was unable to create loft form for error into the error collection of the extension.
        /// </summary>
        public virtual void AddRevitWasUnableToCreateLoftFormFor(string elementMassName)
        {
            string text = string.Format(ErrorTexts.RevitWasUnableToCreateLoftFormFor, elementMassName);
            this.Add(null, text, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddCouldNotFoundFamilyXmlFile
        /// <summary>
        /// Adds an Could not found family XML file error into the error collection of the extension.
        /// </summary>
        public virtual void AddCouldNotFoundFamilyXmlFile(string familyXmlFilePath)
        {
            string text = string.Format(ErrorTexts.CouldNotFoundFamilyXmlFile, familyXmlFilePath);
            this.Add(null, text, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddCouldNotFoundFamilyFileDefaultFamilyFileWillBeUsed
        /// <summary>
        /// Adds an Could not found family file default family file will be used error into the error collection of the extension.
        /// </summary>
        public virtual void AddCouldNotFoundFamilyFileDefaultFamilyFileWillBeUsed(string familyFilePath)
        {
            string text = string.Format(ErrorTexts.CouldNotFoundFamilyFileDefaultFamilyFileWillBeUsed, familyFilePath);
            this.Add(null, text, null, REXErrorLevel.Warning);
        }
        #endregion

        #region AddCouldNotFoundFamilyFile
        /// <summary>
        /// Adds an Could not found family file error into the error collection of the extension.
        /// </summary>
        public virtual void AddCouldNotFoundFamilyFile(string familyFilePath)
        {
            string text = string.Format(ErrorTexts.CouldNotFoundFamilyFile, familyFilePath);
            this.Add(null, text, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddExtensionStartedWithoutAnyRoadObjectSelected
        /// <summary>
        /// Adds an Extension started without any road object selected error into the error collection of the extension.
        /// </summary>
        public virtual void AddExtensionStartedWithoutAnyRoadObjectSelected()
        {
            this.Add(null, ErrorTexts.ExtensionStartedWithoutAnyRoadObjectSelected, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddExtensionStartedWithMoreThanOneRoadObjectSelected
        /// <summary>
        /// Adds an Extension started with more then one road object selected error into the error collection of the extension.
        /// </summary>
        public virtual void AddExtensionStartedWithMoreThanOneRoadObjectSelected()
        {
            this.Add(null, ErrorTexts.ExtensionStartedWithMoreThanOneRoadObjectsSelected, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddExtensionCantBeRunFromWithinFamilyFile
        /// <summary>
        /// Adds an Extension cant be run from within family file error into the error collection of the extension.
        /// </summary>
        public virtual void AddExtensionCantBeRunFromWithinFamilyFile()
        {
            this.Add(null, ErrorTexts.ExtensionCantBeRunFromWithinFamilyFile, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddExtensionCantBeRunInDemoMode
        /// <summary>
        /// Adds an Extension cant be run in demo mode error into the error collection of the extension.
        /// </summary>
        public virtual void AddExtensionCantBeRunInDemoMode()
        {
            this.Add(null, ErrorTexts.ExtensionCantBeRunInDemoMode, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddErrorSerializationInfoDoesNotContaintEntry
        /// <summary>
        /// Adds an error serialization info does not entry.
        /// </summary>
        public virtual void AddErrorSerializationInfoDoesNotContaintEntry(string entryName)
        {
            string text = string.Format(ErrorTexts.SerializationInfoDoesNotContaintEntry_Name, entryName);
            // Routed through AddDebug, so this message is recorded only when debug settings are
            // enabled.
            this.AddDebug(text);
        }
        #endregion

        #region AddDebug
        /// <summary>
        /// Adds a debug mode error into the error collection of the extension.
        /// </summary>
        public virtual void AddDebug(string description)
        {
            // Debug entries are kept only when the extension's settings are BExtensionSettings
            // with Debug set; otherwise they are dropped without notice.
            if (this.Extension.GetSettings() is BExtensionSettings && ((BExtensionSettings)this.Extension.GetSettings()).Debug)
            {
                // Debug entries are logged at Error level under the name "Debug".
                this.Add("Debug", description, null, REXErrorLevel.Error);
            }
        }
        #endregion

        #region AddExtensionWasUnableToCreateBridgeWrongRoadGeometry
        /// <summary>
        /// Adds an extension was unable to create bridge wrong road geometry.
        /// </summary>
        public virtual void AddExtensionWasUnableToCreateBridgeWrongRoadGeometry()
        {
            this.Add(null, ErrorTexts.ExtensionWasUnableToCreateBridgeWrongRoadGeometry, null, REXErrorLevel.Critical);
        }
        #endregion

        #region AddCouldNotLoadDataUnsupportedVersion
        /// <summary>
        /// Adds an extension was could not loaded data due to unsupported version.
        /// </summary>
        public virtual void AddCouldNotLoadDataUnsupportedVersion()
        {
            this.Add(null, ErrorTexts.CouldNotLoadDataUnsupportedVersion, null, REXErrorLevel.Critical);
        }
        #endregion

        #region AddBridgeCreatedByAnotherExtension
        /// <summary>
        /// Adds the bridge created by another extension.
        /// </summary>
        /// <param name="bridgeExtensionName">Name of the bridge extension.</param>
        public virtual void AddBridgeCreatedByAnotherExtension(string bridgeExtensionName)
        {
            string text = string.Format(ErrorTexts.BridgeCreatedByAnotherExtension_BridgeExtensionName, bridgeExtensionName);
            this.Add(null, text, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddCouldNotFindUserPreferencesFile
        /// <summary>
        /// Adds the could not find user preferences file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public virtual void AddCouldNotFindUserPreferencesFile(string filePath)
        {
            string text = string.Format(ErrorTexts.CouldNotFindUserPreferencesFile, filePath);
            this.Add(null, text, null, REXErrorLevel.Error);
        }
        #endregion

        #region AddCouldNotLoadUserPreferencesFromFile
        /// <summary>
        /// Adds the could not load user preferences.
        /// </summary>
        public virtual void AddCouldNotLoadUserPreferencesFromFile()
        {
            string text = ErrorTexts.CouldNotLoadUserPreferences;
            this.Add(null, text, null, REXErrorLevel.Error);
        }
        #endregion

        #region getter/setter

        #region Count
        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public virtual int Count
        {
            get
            {
                return this.Extension.System.SystemBase.Errors.Count;
            }
        }
        #endregion

        #region Is
        /// <summary>
        /// Gets a value indicating whether this instance is.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is; otherwise, <c>false</c>.
        /// </value>
        public virtual bool Is
        {
            get
            {
                return this.Extension.System.SystemBase.Errors.Is;
            }
        }
        #endregion
        #endregion

        #region Add
        /// <summary>
        /// Adds an error with given parameters.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="description">Description.</param>
        /// <param name="control">Control.</param>
        /// <param name="errorLevel">Error level.</param>
        public virtual void Add(string name, string description, string tooltiptext, Control control, REXErrorLevel errorLevel)
        {
            // The cast to object selects the general overload, which does the actual adding.
            Add(name, description, tooltiptext, (object)control, errorLevel);
        }

        /// <summary>
        /// Adds an error with given test without control.
        /// </summary>
        /// <param name="description">Description.</param>
        /// <param name="errorLevel">Error Level.</param>
        public virtual void Add(string name, string description, string tooltiptext, REXErrorLevel errorLevel)
        {
            // The cast to object on null is needed to pick the tag overload; without it the call
            // would be ambiguous with the Control overload.
            this.Add(name, description, tooltiptext, (object)null, errorLevel);
        }

        /// <summary>
        /// Adds an error with given parameters.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="description">Description.</param>
        /// <param name="tag">Tag.</param>
        /// <param name="errorLevel">Error Level.</param>
        public virtual void Add(string name, string description, string tooltiptext, object tag, REXErrorLevel errorLevel)
        {
            // The error must be added first, because the tooltip change that follows acts on the
            // most recently added entry.
            this.Extension.System.SystemBase.Errors.AddError(name, description, tag, errorLevel);
            if (tooltiptext != null)
            {
                // The tooltip is the description, a line break and the extra text. Escaped
                // line-break text is replaced with real line breaks, so resource strings can hold
                // them.
                ChangeToolTipTextInLastError((description + "\r\n" + tooltiptext).Replace("\\\\r\\\\n", System.Environment.NewLine));
            }
            // Runs after every add, keeping each error tooltip visible for 60000 ms, that is 60
            // seconds.
            SetErrorToolTipDuration(60000);
        }

        /// <summary>
        /// Adds the specified extension error.
        /// </summary>
        /// <param name="extensionError">The extension error.</param>
        public virtual void Add(BExtensionError extensionError)
        {
            // A BExtensionError carries no tooltip text, so null is passed and the tooltip is left
            // unchanged.
            Add(extensionError.Name, extensionError.Description, null, extensionError.Tag, extensionError.ErrorLevel);
        }

        /// <summary>
        /// Adds the specified extension errors.
        /// </summary>
        /// <param name="extensionErrors">The extension errors.</param>
        public virtual void Add(params BExtensionError[] extensionErrors)
        {
            Add((IEnumerable<BExtensionError>)extensionErrors);
        }

        /// <summary>
        /// Adds the specified extension errors.
        /// </summary>
        /// <param name="extensionErrors">The extension errors.</param>
        public virtual void Add(IEnumerable<BExtensionError> extensionErrors)
        {
            // A null sequence adds nothing and does not throw.
            if (extensionErrors != null)
            {
                foreach (BExtensionError extensionError in extensionErrors)
                {
                    this.Add(extensionError);
                }
            }
        }
        #endregion

        #region ShowErrorInDebug

        /// <summary>
        /// Show error in debug
        /// </summary>
        /// <param name="message"></param>
        public virtual void ShowErrorInDebug(string message)
        {
            if (this.Extension.GetSettings() is BExtensionSettings && ((BExtensionSettings)this.Extension.GetSettings()).Debug)
            {
                // Shown only in debug mode, with the host main window as owner so the box stays
                // above the host window.
                System.Windows.Forms.MessageBox.Show(REXLibrary.GetMainWindowForParent(this.Extension.Context), message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Show warning in debug
        /// </summary>
        /// <param name="message"></param>

        public virtual void ShowWarningInDebug(string message)
        {
            if (this.Extension.GetSettings() is BExtensionSettings && ((BExtensionSettings)this.Extension.GetSettings()).Debug)
            {
                System.Windows.Forms.MessageBox.Show(REXLibrary.GetMainWindowForParent(this.Extension.Context), message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Clear
        /// <summary>
        /// Clears this instance.
        /// </summary>
        public virtual void Clear()
        {
            this.Extension.System.SystemBase.Errors.Clear();
        }
        #endregion

        #region Close
        /// <summary>
        /// Closes this instance.
        /// </summary>
        public virtual void Close()
        {
            this.Extension.System.SystemBase.Errors.Close();
        }
        #endregion

        #region Show
        /// <summary>
        /// Shows errors.
        /// </summary>
        public virtual void Show(bool modal)
        {
            //explicitly sets parent of the error dialog - if context fails, 
            //then the parent is the owner of this extension
            System.Windows.Forms.IWin32Window form = REXLibrary.GetMainWindowForParent(this.Extension.ThisContext);

            // When no host window is found, the extension's own form becomes the owner of the
            // error dialog.
            if (form == null)
            {
                form = this.Extension.GetForm();
            }


            this.Extension.System.SystemBase.Errors.Show(modal, form);
            // The errors window is closed when the extension form closes, so the list does not
            // outlive it.
            if (this.Extension.GetForm() != null)
            {
                this.Extension.GetForm().FormClosed += BExtensionErrors_FormClosed;
            }
        }

        private void BExtensionErrors_FormClosed(object sender, FormClosedEventArgs e)
        {

            // The handler unsubscribes itself, so closing the form again does not close the errors
            // twice.
            this.Extension.System.SystemBase.Errors.Close();

            this.Extension.GetForm().FormClosed -= BExtensionErrors_FormClosed;
        }
        #endregion
        #endregion

        #region Protected Methods
        #region GetErrorsEngine
        /// <summary>
        /// Uses reflection to find the first instance field of type REXErrorsEngine on the dialog,
        /// and returns null when there is none.
        /// </summary>
        protected virtual REXErrorsEngine GetErrorsEngine()
        {
            // GetDialog may return null, and in that case the GetType call below throws.
            IREXErrorsDialog dialog = this.GetDialog();
            FieldInfo[] fields = dialog.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (FieldInfo fieldInfo in fields)
            {
                if (fieldInfo.FieldType == typeof(REXErrorsEngine))
                {
                    return (REXErrorsEngine)fieldInfo.GetValue(dialog);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the <see cref="IREXErrorsDialog"/> used by error handling system.
        /// </summary>
        /// <returns></returns>
        public IREXErrorsDialog GetDialog()
        {
            IREXErrorsDialog dialog = null;
            IREXSystemErrors errors = this.Extension.System.SystemBase.Errors;
            PropertyInfo[] properties = errors.GetType().GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (PropertyInfo propertyInfo in properties)
            {
                // This test matches properties whose type can hold an IREXErrorsDialog; the last
                // such property wins.
                if (propertyInfo.PropertyType.IsAssignableFrom(typeof(IREXErrorsDialog)))
                {
                    dialog = (IREXErrorsDialog)propertyInfo.GetValue(errors, null);
                }
            }
            return dialog;
        }

        public IREXErrorsDialog GetDialogField()
        {
            IREXErrorsDialog dialog = null;
            IREXSystemErrors errors = this.Extension.System.SystemBase.Errors;
            FieldInfo[] fields = errors.GetType().GetFields(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo FieldInfo in fields)
            {
                // Same matching as GetDialog, but done over fields rather than properties.
                if (FieldInfo.FieldType.IsAssignableFrom(typeof(IREXErrorsDialog)))
                {
                    dialog = (IREXErrorsDialog)FieldInfo.GetValue(errors);
                }
            }
            return dialog;
        }
        #endregion

        #region SetErrorToolTipDuration
        /// <summary>
        /// Sets how long the tooltips of the error list stay visible.
        /// </summary>
        /// <param name="miliseconds"></param>
        protected virtual void SetErrorToolTipDuration(int miliseconds)
        {
            IREXErrorsDialog dialog = this.GetDialog();
            // Finds the dialog's list view through a field named "ListView"; if it is missing, the
            // tooltip duration is left as it is.
            FieldInfo fieldInfo = dialog.GetType().GetField("ListView", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (fieldInfo != null)
            {
                ListView listView = fieldInfo.GetValue(dialog) as ListView;
                if (listView != null)
                {
                    this.SetTooltipDelay(listView, miliseconds);
                }
            }
        }
        #endregion
        #endregion

        #region Internal Methods

        #region SendMessage
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        #endregion

        #region GetToolTipControl
        /// <summary>
        /// Asks the list view for its built-in tooltip window; the handle is IntPtr.Zero when the
        /// list has none.
        /// </summary>
        public IntPtr GetTooltipControl(ListView lv)
        {
            // Reading lv.Handle creates the native window if it does not exist yet.
            return BExtensionErrors.SendMessage(lv.Handle, TTM_GETTOOLTIPS, 0, 0);
        }
        #endregion

        #region SetToolTipDelay
        public void SetTooltipDelay(ListView lv, int showTime)
        {
            IntPtr tooltipControl = GetTooltipControl(lv);
            // Without a tooltip window there is nothing to set, so the call is skipped.
            if (tooltipControl != IntPtr.Zero)
            {
                // TTDT_AUTOPOP sets how long a tooltip stays visible before it hides, in
                // milliseconds.
                BExtensionErrors.SendMessage(tooltipControl, TTM_SETDELAYTIME, TTDT_AUTOPOP, showTime);
            }
        }
        #endregion

        #endregion

        #region constants

        private const int TTM_SETDELAYTIME = 1027;
        private const int TTM_GETTOOLTIPS = 4174;
        private const int TTDT_AUTOPOP = 2;

        #endregion
        #endregion
    }
}
