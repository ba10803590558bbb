// Stand-in for the framework's WinForms control library (REX.Controls): a combo box whose items are images.
using System.Windows.Forms;

namespace REX.Controls.Forms
{
    public partial class REXImageComboBox : ComboBox
    {
        public REXImageComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                REXImageComboBoxItem item = Items[e.Index] as REXImageComboBoxItem;
                if (item != null && item.Image != null)
                    e.Graphics.DrawImage(item.Image, e.Bounds.Left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
