using System.Windows.Controls;

namespace REX.DBridgeContinuousGirders.Resources.Dialogs
{
    /// <summary>
    /// The bridge page: the supports along the road and the commands that lay them out.
    /// </summary>
    public partial class GenerateBridge : UserControl
    {
        public GenerateBridge()
        {
            InitializeComponent();
        }
    }
}
