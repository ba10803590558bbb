/*
 * Declares the handler signature for category-change notifications.
 */
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Bridge
{
    public delegate void CategoryChangedEventHandler(object sender, CategoryChangedEventArgs args);
}
