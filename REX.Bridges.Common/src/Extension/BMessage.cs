using System.Windows.Forms;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Questions the extensions ask the user.
    /// </summary>
    public static class BMessage
    {
        /// <summary>
        /// Asks whether the bridge follows a changed road proportionally; true for yes.
        /// </summary>
        public static bool RoadHasChangedDoYouWantToAdjustBridgeProportionally()
        {
            return MessageBox.Show("The road has changed. Do you want to adjust the bridge proportionally?",
                string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
