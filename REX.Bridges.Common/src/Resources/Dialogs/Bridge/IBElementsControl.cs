/*
 * Describes a tabbed element editor that reports its selected element control. It selects a tab
 * either by element, returning a success flag, or by control.
 */
using System.Windows.Forms;
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public interface IBElementsControl
    {
        string Name { get; }

        IBElementControl SelectedElementControl { get; }

        /// <param name="element"></param>
        bool SelectTab(BElement element);

        /// <param name="elementControl"></param>
        void SelectTab(Control elementControl);
    }
}
