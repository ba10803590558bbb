// Stand-in for the extension framework (Autodesk.REX.Framework): an entry of an extension's layout tree (a category
// or a page showing a dialog and/or a view control).
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXLayoutItem
    {
        public enum LayoutType
        {
            Category,
            Control,
            Dialog,
            View,
            Group,
            System
        }

        public LayoutType Type;
        public string Name;
        public string Parent;
        public string Text;
        public int Options;
        public Control Dialog;
        public Control View;
        public Image Image;

        public REXLayoutItem(LayoutType type, string name, string parent, string text)
        {
            Type = type;
            Name = name;
            Parent = parent;
            Text = text;
        }

        public REXLayoutItem(LayoutType type, string name, string parent, string text, int options, Control dialog, Control view, Image image)
            : this(type, name, parent, text)
        {
            Options = options;
            Dialog = dialog;
            View = view;
            Image = image;
        }

        /// <summary>Whether the control is this item's dialog or view, or lies inside one of them.</summary>
        public bool Contains(object control)
        {
            return Holds(Dialog, control) || Holds(View, control);
        }

        static bool Holds(Control parent, object control)
        {
            if (parent == null || control == null)
                return false;
            if (ReferenceEquals(parent, control))
                return true;
            Control c = control as Control;
            return c != null && parent.Contains(c);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
