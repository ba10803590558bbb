/*
 * Tab page for one bearing group whose caption is always the name of the group's support. The
 * caption is set when the element is assigned and set again whenever the element's name changes.
 */
using System;
using System.Windows.Forms;
using REX.Bridges.Common;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.ObjectBuilder;
using REX.Controls.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public class BBearingControl2 : BElementControl<BBearingGroup>
    {
        public BBearingControl2()
        {
        }

        protected override void OnElementChanged()
        {
            base.OnElementChanged();

            Text = Element.Support.Name;
        }

        /// <summary>
        /// Reads the support's name rather than the group's own, so the tab follows the support.
        /// </summary>
        protected override void OnElementNameChanged(object sender, EventArgs e)
        {
            Text = Element.Support.Name;
        }

    }
}
