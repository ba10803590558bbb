// Stand-in for the framework's WinForms control library (REX.Controls): an item of an image combo box.
using System.Drawing;

namespace REX.Controls.Forms
{
    public partial class REXImageComboBoxItem
    {
        public REXImageComboBoxItem(Image image, string toolTipText)
        {
            Image = image;
            ToolTipText = toolTipText;
        }

        public Image Image { get; set; }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return ToolTipText ?? "";
        }
    }
}
