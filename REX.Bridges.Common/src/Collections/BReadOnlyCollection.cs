using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace REX.Bridges.Common.Collections
{
    /// <summary>
    /// Class BReadOnlyCollection
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BReadOnlyCollection<T> : ReadOnlyCollection<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BReadOnlyCollection&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="items">The list.</param>
        public BReadOnlyCollection(IList<T> items)
            : base(items)
        {
            //Intentionally Left Blank.
        }

        /// <summary>
        /// To the collection.
        /// </summary>
        /// <returns><see cref="BCollection&lt;T&gt;" /></returns>
        public virtual BCollection<T> ToCollection()
        {
            // The items are copied, so the new collection does not follow later changes to the
            // source list.
            return new BCollection<T>(new List<T>(this));
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override String ToString()
        {
            // Same formatting as BCollection: one item per line.
            return BCollection.ToString<T>(this);
        }
    }
}
