/*
 * Joins IList with IBindingList change notifications and declares an AddingNew event.
 */
using System.ComponentModel;
using System.Collections;
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Collections
{
    public interface IBElements : IList, IBindingList
    {
        event AddingNewEventHandler AddingNew;
    }
}
