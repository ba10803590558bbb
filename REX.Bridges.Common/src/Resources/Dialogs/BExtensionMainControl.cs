/*
 * Supplies a main extension control that suspends redrawing through a nesting counter and finds
 * its BExtension. It also offers a static search for layout items in the host toolbox. BeginUpdate
 * and EndUpdate are meant to be paired: only the outermost pair reaches BUser32, and the last
 * EndUpdate may refresh the control.
 */
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Native;
using REX.Controls.Forms;
using System.Collections.Generic;

#region BEGIN_FOUNDATION_COMMON
using Autodesk.REX.Framework;
#endregion

namespace REX.Bridges.Common.Resources.Dialogs
{
    public class BExtensionMainControl : REXExtensionMainControl, IBExtensionControl
    {
        /// <summary>
        /// This is a lazy iterator, so the toolbox is fetched only when enumeration starts, and a
        /// null toolbox yields an empty sequence. Top-level items come first, then the items of
        /// each category tab. Entries whose Tag is not an REXLayoutItem are skipped, and no
        /// duplicate check is made.
        /// </summary>
        public static IEnumerable<REXLayoutItem> FindLayoutItems(REXExtensionControl extensionMainControl)
        {
            var hostToolBox = extensionMainControl.ThisExtension.UI.GetToolbox();

            if (hostToolBox != null)
            {
                foreach (var item in hostToolBox.Items)
                {
                    var layoutItem = item.Tag as REXLayoutItem;
                    if (layoutItem != null)
                        yield return layoutItem;
                }

                foreach (CREXToolbox.Toolbox.Tab tab in hostToolBox.Categories)
                    foreach (var item in tab.Items)
                    {
                        var layoutItem = item.Tag as REXLayoutItem;
                        if (layoutItem != null)
                            yield return layoutItem;
                    }
            }
        }

        public BExtensionMainControl()
        {
        }

        public BExtensionMainControl(BExtension extension)
            : base(extension)
        {
        }
        public virtual void BeginUpdate()
        {
            // Nothing is counted before the handle exists, so a matching EndUpdate then returns
            // false.
            if (IsHandleCreated)
            {
                if (UpdateCountCore == 0)
                    BUser32.BeginUpdate(this);

                UpdateCountCore++;
            }
        }

        /// <summary>
        /// Example: two BeginUpdate calls give a count of 2. The first EndUpdate lowers it to 1 and
        /// returns true without redrawing. The second reaches 0, calls BUser32.EndUpdate and
        /// refreshes if asked.
        /// </summary>
        public virtual bool EndUpdate(bool refresh)
        {
            if (UpdateCountCore <= 0)
                return false;

            UpdateCountCore--;

            if (UpdateCountCore == 0)
            {
                BUser32.EndUpdate(this);

                if (refresh)
                    Refresh();
            }

            return true;
        }

        public virtual bool EndUpdate()
        {
            return EndUpdate(true);
        }

        public virtual BExtension Extension
        {
            get
            {
                // A ThisExtension that is not a BExtension gives null here, with no fallback
                // search.
                if (ThisExtension != null)
                    return ThisExtension as BExtension;

                return BExtensionControl.FindExtension(this);
            }
            set { ThisExtension = value; }
        }

        public virtual IBExtensionObject ExtensionParentObject
        {
            get { return BExtensionControl.FindExtensionParentObject(this); }
        }

        protected virtual int UpdateCountCore { get; set; }
    }
}
