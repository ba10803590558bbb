// Stand-in for the framework's WinForms control library (REX.Controls).
namespace REX.Controls.Forms
{
    public partial class REXImageComboBoxItem
    {
    }
}
