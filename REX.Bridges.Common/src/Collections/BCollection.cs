using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Collections
{
    /// <summary>
    /// Class BCollection
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public partial class BCollection<T> : Collection<T>
    {
        private BReadOnlyCollection<T> _ReadOnly;

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="BCollection&lt;T&gt;" /> class.
        /// </summary>
        public BCollection()
            : this((IEnumerable<T>) null)
        {
            //Intentionally Left Blank.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BCollection&lt;T&gt;" /> class.
        /// </summary>
        /// <param name="items">An array.</param>
        public BCollection(params T[] items)
            : this((IEnumerable<T>) items)
        {
            //Intentionally Left Blank.
        }
        #endregion

        /// <summary>
        /// Gets the read-only wrapper of the collection.
        /// </summary>
        protected BReadOnlyCollection<T> ReadOnly
        {
            get
            {
                if (_ReadOnly == null)
                {
                    // Created once and cached over the live Items list. Later changes show through
                    // it, and every call returns the same wrapper.
                    _ReadOnly = new BReadOnlyCollection<T>(Items);
                }
                return _ReadOnly;
            }
        }

        /// <summary>
        /// As the read-only.
        /// </summary>
        /// <returns><see cref="BReadOnlyCollection&lt;T&gt;" /></returns>
        public BReadOnlyCollection<T> AsReadOnly()
        {
            return ReadOnly;
        }

        /// <summary>
        /// Moves the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="newIndex">The new index.</param>
        public void Move(int index, int newIndex)
        {
            // The index must be within range, or the indexer throws before anything moves.
            T item = this[index];
            // Moves by item, not by index. If the list holds the item more than once, IndexOf
            // finds the first copy.
            Move(item, newIndex);
        }

        /// <summary>
        /// Moves the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="newIndex">Index of the new.</param>
        public void Move(T item, int newIndex)
        {
            MoveItem(item, newIndex);
        }

        /// <summary>
        /// Clears the items.
        /// </summary>
        protected override void ClearItems()
        {
            Boolean cancel;
            // Any handler can cancel the change. When it is cancelled the list stays as it was and
            // no changed notification is raised.
            OnListChanging(System.ComponentModel.ListChangedType.Reset, -1, -1, default(T), out cancel);
            if (cancel == false)
            {
                base.ClearItems();
                // The changed notification follows the same rule as the other operations: it is
                // raised only after the base call succeeds.
                OnListChanged(System.ComponentModel.ListChangedType.Reset, -1, -1, default(T));
            }
        }

        /// <summary>
        /// Inserts the item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        protected override void InsertItem(int index, T item)
        {
            Boolean cancel;
            // A handler can cancel the insert before it happens. Otherwise the changed
            // notification is raised only after the insert.
            OnListChanging(System.ComponentModel.ListChangedType.ItemAdded, index, -1, item, out cancel);
            if (cancel == false)
            {
                base.InsertItem(index, item);
                OnListChanged(System.ComponentModel.ListChangedType.ItemAdded, index, -1, item);
            }
        }

        /// <summary>
        /// Moves the item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="newIndex">The new index.</param>
        protected virtual void MoveItem(T item, int newIndex)
        {
            Boolean cancel;
            // A move reports 0 for both indices instead of real positions.
            OnListChanging(System.ComponentModel.ListChangedType.ItemMoved, 0, 0, item, out cancel);
            if (cancel == false)
            {
                // This is base.RemoveItem, so the removal raises no ItemDeleted notification and
                // cannot be cancelled.
                base.RemoveItem(IndexOf(item));
                // This is base.InsertItem, so the reinsert raises no ItemAdded notification and
                // cannot be cancelled once the item has been removed.
                base.InsertItem(newIndex, item);
                // newIndex applies to the list after the removal. Moving down shifts the later
                // items up by one.
                OnListChanged(System.ComponentModel.ListChangedType.ItemMoved, 0, 0, item);
            }

        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="index">The index.</param>
        protected override void RemoveItem(int index)
        {
            Boolean cancel;
            // The item is read before the veto check, so handlers can see what would be removed. A
            // bad index throws at this point.
            T item = this[index];
            OnListChanging(System.ComponentModel.ListChangedType.ItemDeleted, index, -1, item, out cancel);
            if (cancel == false)
            {
                base.RemoveItem(index);
                // The change notification passes 0 as oldIndex, while the changing notification
                // passed -1.
                OnListChanged(System.ComponentModel.ListChangedType.ItemDeleted, index, 0, item);
            }

        }

        /// <summary>
        /// Sets the item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        protected override void SetItem(int index, T item)
        {
            Boolean cancel;
            // The changing notification passes the new item, not the one being replaced.
            OnListChanging(System.ComponentModel.ListChangedType.ItemChanged, index, 0, item, out cancel);
            if (cancel == false)
            {
                base.SetItem(index, item);
                OnListChanged(System.ComponentModel.ListChangedType.ItemChanged, index, 0, item);
            }

        }

        /// <summary>
        /// Called on [list changed].
        /// </summary>
        /// <param name="listChangedType">Type of the list changed.</param>
        /// <param name="index">The index.</param>
        /// <param name="oldIndex">The old index.</param>
        /// <param name="item">The item.</param>
        protected virtual void OnListChanged(System.ComponentModel.ListChangedType listChangedType, int index, int oldIndex, T item)
        { }

        /// <summary>
        /// Called on [list changing].
        /// </summary>
        /// <param name="listChangingType">Type of the list changing.</param>
        /// <param name="index">The index.</param>
        /// <param name="oldIndex">The old index.</param>
        /// <param name="item">The item.</param>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        protected virtual void OnListChanging(System.ComponentModel.ListChangedType listChangingType, int index, int oldIndex, T item, out Boolean cancel)
        {
            // By default nothing is cancelled. Subclasses override this to veto changes.
            cancel = false;
        }

        #region Miscellaneous
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override String ToString()
        {
            // Items are separated by the default separator, which is a new line.
            return BCollection.ToString<T>(this);
        }
        #endregion
    }

    /// <summary>
    /// Class BCollection
    /// </summary>
    public class BCollection : BCollection<object>
    {
        /// <summary>
        /// The comma separator
        /// </summary>
        public const String CommaSeparator = ", ";
        /// <summary>
        /// The new line separator
        /// </summary>
        public static readonly String NewLineSeparator = Environment.NewLine;
        /// <summary>
        /// Gets the default separator.
        /// </summary>
        /// <value>The default separator.</value>
        public static String DefaultSeparator
            { get { return NewLineSeparator; } }

		#region To String
		/// <summary>
		/// Converts to string.
		/// </summary>
		/// <param name="separator">The separator.</param>
		/// <param name="items">The items.</param>
		/// <returns>System.String.</returns>
		public static String ToString<T>(String separator, IList<T> items)
            {
            //Prepare.
            String[] STR = new String[items.Count];

            //Loop.
            for (int I = 0; I < STR.Length; I += 1)
                {
                // A null item throws a NullReferenceException. An empty list gives an empty
                // string.
                STR[I] = items[I].ToString();
                }

            //Done.
            return String.Join(separator, STR);
            }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <param name="separator">The separator.</param>
        /// <param name="items">The items.</param>
        /// <returns>System.String.</returns>
        public static String ToString<T>(String separator, IEnumerable<T> items)
        {
            //Prepare.
            IList<T> LST = items as IList<T>;
            // A plain sequence is copied into a list first. If items is already an IList<T>, it is
            // used directly.
            if (LST == null)
            { LST = new List<T>(items); }
            //Done.
            return ToString(separator, LST);
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>System.String.</returns>
        public static String ToString<T>(IList<T> items)
            {
            return ToString<T>(DefaultSeparator, items);
            }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>System.String.</returns>
        public static String ToString<T>(IEnumerable<T> items)
        {
            return ToString(DefaultSeparator, items);
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BCollection"/> class.
        /// </summary>
        public BCollection()
            : this((IEnumerable<Object>) null)
            {
            //Intentionally left Blank.
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="BCollection" /> class.
        /// </summary>
        /// <param name="items">The items.</param>
        public BCollection(System.Collections.IEnumerable items)
            : base(items.AsEnumerable<Object>())
            {
            //Intentionally Left Blank.
            }

        /// <summary>
        /// Initializes a new instance of the <see cref="BCollection"/> class.
        /// </summary>
        /// <param name="items">The items.</param>
        public BCollection(params Object[] items)
            : this((System.Collections.IEnumerable) items)
            {
            //Intentionally Left Blank.
            }
    }
}
