/*
 * Tabbed container with one BBearingControl2 per bearing group of a bridge that implements
 * IBridgeWithBearings2. SelectTab first lets the base class try a direct match. If that fails, a
 * spanned element set is mapped to the tab whose element spans the same front and back supports.
 * An on-support set is mapped to the tab of the bearing group found at that set's support.
 */
using System.Windows.Forms;
using REX.Bridges.Common;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public class BBearingsControl2 : BElementsControl<BBearingGroup, Control>
    {
        public BBearingsControl2(BExtension extension)
            : base(extension)
        {
        }

        protected override IBElementControl<BBearingGroup> NewElementControl(BBearingGroup element)
        {
            // Each tab control is created with its group already assigned to Element.
            return new BBearingControl2 { Element = element };
        }

        public override bool SelectTab(BElement element)
        {
            if (!base.SelectTab(element))
            {
                Control elementControl = null;
                if (element is IBSpannedElementSet)
                {
                    IBSpannedElementSet otherSet = element as IBSpannedElementSet;
                    // Checks every tab element without stopping, so if several span the same
                    // supports, the last match found wins.
                    foreach (BElement currElement in ElementControls.Keys)
                    {
                        BSpannedElement spannedElement = currElement as BSpannedElement;
                        if (spannedElement != null)
                        {
                            if (spannedElement.FrontSupport == otherSet.FrontSupport &&
                                spannedElement.BackSupport == otherSet.BackSupport)
                                elementControl = ElementControls[currElement];
                        }
                    }
                }
                else if (element is IBOnSupportElementSet) // can be elements also at or on support (abutment/pier)
                {
                    IBOnSupportElementSet onSupportSet = element as IBOnSupportElementSet;
                    // Casts the bridge to BBridgeSimple and uses the group found at the set's
                    // support as the key into ElementControls.
                    BBearingGroup bearingGroup = ((BBridgeSimple)element.Bridge).FindBearingGroup(onSupportSet.Support);
                    elementControl = ElementControls[bearingGroup];
                }
                if (elementControl != null)
                {
                    SelectTab(elementControl);
                    return true;
                }
                return false;
            }
            return true;
        }

        public override BBindingList<BBearingGroup> Elements
        {
            // Casts Bridge to IBridgeWithBearings2 on every read, so the bridge must implement
            // that interface.
            get { return ((IBridgeWithBearings2)Bridge).BearingGroups; }
        }
    }
}
