/*
 * Shows an extra-parameters form for an element and returns a boolean result.
 */
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public interface IShowMoreParametersFormProvider
    {
        bool ShowMoreParametersForm(BElement element);
    }
}
