/*
 * Sends progress-window calls to the extension's Progress object and builds each message from
 * localized header and text templates. The owner window is looked up when first needed and then
 * reused. Show(steps) uses that owner, and the other overload takes a window from the caller. Each
 * Step helper formats its template with an index, a count and, for element steps, the element name
 * and a newline, then passes header and text to Step.
 */
using System;
using REX.Bridges.Common.Bridge;
using Autodesk.REX.Framework;
using ProgressTexts = REX.Bridges.Common.Resources.Strings.BExtensionProgress;

namespace REX.Bridges.Common.Extension
{
    public class BExtensionProgressBridge
        : BExtensionObject
    {
        #region Fields
        #region Private Fields
        /// <summary>
        /// Cached owner window, null until Owner is first read.
        /// </summary>
        private System.Windows.Forms.IWin32Window _Owner;
        #endregion
        #endregion

        #region Constructors
        public BExtensionProgressBridge(BExtension extension)
            : base(extension)
        {
            
        }
        #endregion

        #region Getter/Setter
        #region Owner
        public virtual System.Windows.Forms.IWin32Window Owner
        {
            get
            {
                // If the lookup returns null, the field stays null and the lookup runs again on
                // the next read.
                if (this._Owner == null)
                {
                    this._Owner = REXLibrary.GetMainWindowForParent(this.Extension.ThisContext);
                }
                return this._Owner;
            }
        }
        #endregion
        #endregion

        #region Methods

        #region Public Methods

        #region show/hide
        public virtual void Show(int steps)
        {
            // Progress.Show takes the window first and the step count second, the reverse of this
            // method's order.
            this.Extension.Progress.Show(this.Owner, steps);
        }

        public virtual void Show(int steps, System.Windows.Forms.IWin32Window window)
        {
            this.Extension.Progress.Show(window, steps);
        }

        public virtual void Hide()
        {
            this.Extension.Progress.Hide();
        }
        #endregion Show/Hide

        #region step
        #region StepClosingTemporaryDocument
        public virtual void StepClosingTemporaryDocument(int index, int count)
        {
            // Index and count go into the template unchanged, e.g. index 2 and count 5 fill
            // placeholders {0} and {1} with 2 and 5.
            string text = string.Format(ProgressTexts.ClosingTemporaryDocumentIndexOfCount_Text, index, count);
            this.Step(ProgressTexts.ClosingTemporaryDocumentIndexOfCount_HeaderText, text);
        }
        #endregion
        #region StepCreatingFamilyDocument
        public virtual void StepCreatingFamilyDocument(int index, int count, BElement element)
        {
            // The element name fills {2} and Environment.NewLine fills {3}, so the template can
            // break lines without a fixed line ending; element is dereferenced, so it must not be
            // null.
            string text = string.Format(ProgressTexts.CreatingFamilyDocument_Text, index, count, element.Name, System.Environment.NewLine);
            this.Step(ProgressTexts.CreatingFamilyDocument_HeaderText, text);
        }
        #endregion

        #region StepCreatingFamilyInstance
        public virtual void StepCreatingFamilyInstance(int index, int count, BElement element)
        {
            string text = string.Format(ProgressTexts.CreatingFamilyInstance_Text, index, count, element.Name, System.Environment.NewLine);
            this.Step(ProgressTexts.CreatingFamilyInstance_HeaderText, text);
        }
        #endregion

        #region StepUpdatingFamilyInstance
        public virtual void StepUpdatingFamilyInstance(int index, int count, BElement element)
        {
            string text = string.Format(ProgressTexts.UpdatingFamilyInstance_Text, index, count, element.Name, System.Environment.NewLine);
            this.Step(ProgressTexts.UpdatingFamilyInstance_HeaderText, text);
        }
        #endregion

        #region StepCreatingCivilElement
        public virtual void StepCreatingCivilElement(int index, int count, BElement element)
        {
            // Civil elements use the bridge-element header and text templates.
            string text = string.Format(ProgressTexts.CreatingBridgeElement_Text, index, count, element.Name, System.Environment.NewLine);
            this.Step(ProgressTexts.CreatingBridgeElement_HeaderText, text);
        }
        #endregion

        #region Step(string text)
        public virtual void Step(string header, string text)
        {
            // Every Step helper above ends up here.
            this.Extension.Progress.Step(header, text);
        }
        #endregion
        #endregion
        #endregion

        #endregion
    }
}
