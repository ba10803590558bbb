using System.Windows.Controls;
using System.Windows.Media;

namespace REX.DBridgeContinuousGirders.Resources.Dialogs
{
    /// <summary>
    /// The page of one kind of bridge part (decks, piers, ...) with its menu entry.
    /// </summary>
    public partial class BridgePartsControl : UserControl
    {
        public BridgePartsControl()
        {
            InitializeComponent();
        }

        public string MenuName { get; set; }

        public string MenuDescription { get; set; }

        public ImageSource Image { get; set; }
    }
}
