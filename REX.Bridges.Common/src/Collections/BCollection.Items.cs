using System.Collections.Generic;

namespace REX.Bridges.Common.Collections
{
    public partial class BCollection<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BCollection&lt;T&gt;" /> class holding a copy
        /// of the items (none when null). No change notification is raised for them.
        /// </summary>
        /// <param name="items">The items.</param>
        public BCollection(IEnumerable<T> items)
            : base(items == null ? new List<T>() : new List<T>(items))
        {
        }
    }
}
