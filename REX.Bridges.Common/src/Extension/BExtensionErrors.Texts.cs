using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Extension
{
    public partial class BExtensionErrors
    {
        #region Texts of the CAD host's factory

        public static string CivilUnableToSerializeBridgeData
        {
            get { return Resources.Strings.BExtensionErrors.CivilUnableToSerializeBridgeData; }
        }

        public static string CivilUnableToSerializeBridgeDescription
        {
            get { return Resources.Strings.BExtensionErrors.CivilUnableToSerializeBridgeDescription; }
        }

        public static string BarrierOrDeckLoftedSolidCreationFailed
        {
            get { return Resources.Strings.BExtensionErrors.BarrierOrDeckLoftedSolidCreationFailed; }
        }

        #endregion

        /// <summary>
        /// Sets the tooltip of the last entry of the errors dialog's list view (found, as in
        /// SetErrorToolTipDuration, through its field named "ListView"); nothing when there is no
        /// such list or it is empty.
        /// </summary>
        protected virtual void ChangeToolTipTextInLastError(string text)
        {
            IREXErrorsDialog dialog = this.GetDialog();
            if (dialog == null)
            {
                return;
            }
            FieldInfo fieldInfo = dialog.GetType().GetField("ListView", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            ListView listView = fieldInfo == null ? null : fieldInfo.GetValue(dialog) as ListView;
            if (listView != null && listView.Items.Count > 0)
            {
                listView.Items[listView.Items.Count - 1].ToolTipText = text;
            }
        }
    }
}
