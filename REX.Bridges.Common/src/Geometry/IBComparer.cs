using System.Collections.Generic;

namespace REX.Bridges.Common.Geometry
{
    /// <summary>
    /// Compares, tests for equality and rounds values of T, with the tolerances of the implementer.
    /// </summary>
    public interface IBComparer<T> : IEqualityComparer<T>, IComparer<T>, BComparer.IRounderer<T>
    {
    }
}
