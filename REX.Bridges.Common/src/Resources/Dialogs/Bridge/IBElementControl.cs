using System.Windows.Forms;
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    /// <summary>
    /// A tab whose title is Name and which edits Element.
    /// </summary>
    public interface IBElementControl
    {
        /// <summary>
        /// Gets title of the tab.
        /// </summary>
        string Name { get; }

        BElement Element { get; }
    }

    /// <summary>
    /// Interface of UserControl which is placed in the parameter tab.
    /// </summary>
    public interface IBElementControl<T> : IBExtensionControl, IBElementControl where T : BElement
    {
        /// <summary>
        /// Gets the element which the UserControl references.
        /// </summary>
        new T Element { get; }
    }
}
