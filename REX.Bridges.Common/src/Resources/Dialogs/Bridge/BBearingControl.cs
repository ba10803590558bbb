using System;
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    /// <summary>
    /// User control (control) to display and edit attributes of bearings
    /// </summary>
    public class BBearingControl : BElementControl<BBearings>
    {
        #region Protected Methods
        /// <summary>
        /// The tab is titled with the owner's name, not the bearing group's own name.
        /// </summary>
        protected override void OnElementChanged()
        {
            base.OnElementChanged();

            Text = Element.Parent.Name;
        }

        /// <summary>
        /// Keeps the tab title on the owner's name whenever the element reports a name change.
        /// </summary>
        protected override void OnElementNameChanged(object sender, EventArgs e)
            => Text = Element.Parent.Name;
        #endregion
    }
}
