using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs
{
    /// <summary>
    /// User control of a bridge extension (the framework's extension control, whose extension the
    /// designer sets), and the lookups by which controls find their extension, their parent object
    /// and their form.
    /// </summary>
    public class BExtensionControl : REXExtensionControl, IBExtensionControl
    {
        public BExtensionControl()
        {
        }

        public BExtensionControl(BExtension extension)
            : base(extension)
        {
        }

        /// <summary>
        /// The extension set on the control, else the one found through its parents.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BExtension Extension
        {
            get
            {
                if (ThisExtension != null)
                {
                    return ThisExtension as BExtension;
                }
                return FindExtension(this);
            }
            set { ThisExtension = value; }
        }

        [Browsable(false)]
        public virtual IBExtensionObject ExtensionParentObject
        {
            get { return FindExtensionParentObject(this); }
        }

        /// <summary>
        /// The extension of the nearest ancestor that knows one: an extension control, or the
        /// extension form holding the control. Null when there is none.
        /// </summary>
        public static BExtension FindExtension(IBExtensionControl extensionControl)
        {
            var control = extensionControl as Control;
            if (control == null)
            {
                return null;
            }
            for (var parent = control.Parent; parent != null; parent = parent.Parent)
            {
                var parentExtensionControl = parent as IBExtensionControl;
                if (parentExtensionControl != null)
                {
                    return parentExtensionControl.Extension;
                }
                var extensionForm = parent as BExtensionForm;
                if (extensionForm != null)
                {
                    return extensionForm.Extension;
                }
            }
            return null;
        }

        /// <summary>
        /// The nearest ancestor that is an extension object, or null.
        /// </summary>
        public static IBExtensionObject FindExtensionParentObject(IBExtensionControl extensionControl)
        {
            var control = extensionControl as Control;
            if (control != null)
            {
                for (var parent = control.Parent; parent != null; parent = parent.Parent)
                {
                    var extensionObject = parent as IBExtensionObject;
                    if (extensionObject != null)
                    {
                        return extensionObject;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The nearest ancestor of type T, or null.
        /// </summary>
        public static T FindParent<T>(Control control) where T : Control
        {
            for (var parent = control == null ? null : control.Parent; parent != null; parent = parent.Parent)
            {
                var found = parent as T;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the error (none when null or empty) at the control, through the error provider of
        /// the extension form that holds the owner; without such a form nothing is shown.
        /// </summary>
        public static void SetErrorText(IBExtensionControl owner, Control control, string errorText)
        {
            var ownerControl = owner as Control;
            var form = (ownerControl ?? control).FindForm() as BExtensionForm;
            if (form != null)
            {
                form.ErrorProvider.SetError(control, errorText ?? string.Empty);
            }
        }
    }
}
