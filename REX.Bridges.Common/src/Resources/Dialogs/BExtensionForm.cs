using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs
{
    /// <summary>
    /// Form of a bridge extension (the framework's extension form): knows its extension and holds
    /// the tooltip and the error provider that the controls on it share.
    /// </summary>
    public class BExtensionForm : REXExtensionForm, IBExtensionObject
    {
        private BExtension _Extension;
        private ToolTip _ToolTip;
        private ErrorProvider _ErrorProvider;

        /// <summary>
        /// Extension stays null until it is assigned. ThisApplication and ThisContext need it set.
        /// </summary>
        public BExtensionForm()
            : base(null)
        {
        }

        public BExtensionForm(BExtension extension)
            : base(extension)
        {
            _Extension = extension;
        }

        /// <summary>
        /// Hidden from the property grid and never written into designer code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BExtension Extension
        {
            get { return _Extension; }
            set { _Extension = value; }
        }

        [Browsable(false)]
        public virtual REXApplication ThisApplication
        {
            get { return Extension.ThisApplication; }
        }

        [Browsable(false)]
        public virtual REXContext ThisContext
        {
            get { return Extension.ThisContext; }
        }

        [Browsable(false)]
        public new virtual REXExtension ThisExtension
        {
            get { return Extension; }
        }

        [Browsable(false)]
        public virtual ToolTip ToolTip
        {
            // Created on first use, so forms that never show a tooltip allocate none.
            get
            {
                if (_ToolTip == null)
                {
                    _ToolTip = new ToolTip();
                }
                return _ToolTip;
            }
        }

        [Browsable(false)]
        public virtual ErrorProvider ErrorProvider
        {
            get
            {
                if (_ErrorProvider == null)
                {
                    // Bound to this form as its container control.
                    _ErrorProvider = new ErrorProvider(this);
                }
                return _ErrorProvider;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only what was actually created is disposed.
                if (_ToolTip != null) _ToolTip.Dispose();
                if (_ErrorProvider != null) _ErrorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
