using REX.Bridges.Common.Bridge;
using System.Collections.Generic;

namespace REX.Bridges.Common.Collections
{
    /// <summary>
    /// A bindable list of elements of type T.
    /// </summary>
    public interface IBElements<T> : IList<T>, IBElements where T : BElement
    {
    }
}
