// Stand-in for the framework's WinForms control library (REX.Controls): a picture box.
using System.Windows.Forms;

namespace REX.Controls.Forms
{
    public partial class REXPictureBox : PictureBox
    {
    }
}
