/*
 * Hides the inherited Extension getter with a settable property.
 */
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs
{
    public interface IBExtensionControl : IBExtensionChildObject
    {
        new BExtension Extension { get; set; }
    }
}
