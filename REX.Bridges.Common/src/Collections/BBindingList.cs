using REX.Foundation.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace REX.Bridges.Common.Collections
{
    /// <summary>
    /// Class BBindingList
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BBindingList<T> : BindingList<T>, IEnumerable<T>, System.Collections.IEnumerable
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the class using default values.
        /// </summary>
        /// <param name="allowEdit">A value indicating whether list items can be edited.</param>
        /// <param name="allowNew">A value indicating whether items can be added to the list.</param>
        /// <param name="allowRemove">A value indicating whether items can be removed from the list.-or-Calling Remove throws an exception.</param>
        /// <param name="supportsSorting">A value indicating whether the list supports sorting.</param>
        public BBindingList(Boolean allowEdit, Boolean allowNew, Boolean allowRemove, Boolean supportsSorting)
        {
            // Initialization.
            this.AllowEdit = allowEdit;
            // The supportsSorting argument is not used in this constructor.
            this.AllowNew = allowNew;
            this.AllowRemove = allowRemove;
        }

        /// <summary>
        /// Initializes a new instance of the class populated with items in a collection.
        /// </summary>
        /// <param name="items">The collection of items to add to the list.</param>
        /// <param name="allowEdit">A value indicating whether list items can be edited.</param>
        /// <param name="allowNew">A value indicating whether items can be added to the list.</param>
        /// <param name="allowRemove">A value indicating whether items can be removed from the list.-or-Calling Remove throws an exception.</param>
        /// <param name="supportsSorting">A value indicating whether the list supports sorting.</param>
        public BBindingList(IList<T> items, Boolean allowEdit, Boolean allowNew, Boolean allowRemove, Boolean supportsSorting)
            : base(items)
        {
            // Initialization.
            this.AllowEdit = allowEdit;
            // These flags are set after base(items) has already copied the items in. They limit
            // later changes only, not the starting contents.
            this.AllowNew = allowNew;
            this.AllowRemove = allowRemove;
        }
        #endregion

        /// <summary>
        /// Occurs  after in list changed.
        /// </summary>
        public event ListChangedEventHandler AfterListChanged;

        /// <summary>
        /// Raises the <see cref="System.ComponentModel.BindingList`1.ListChanged" /> event.
        /// </summary>
        /// <param name="e">A <see cref="System.ComponentModel.ListChangedEventArgs" /> that contains the event data.</param>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // The base event is raised first, so ListChanged handlers run before AfterListChanged
            // handlers for the same change.
            base.OnListChanged(e);

            // The handler is copied to a local first, so a handler removed on another thread
            // between the check and the call does not cause a null call.
            ListChangedEventHandler eventHnadler = this.AfterListChanged;
            if (eventHnadler != null)
            {
                eventHnadler(this, e);
            }
        }

        /// <summary>
        /// Returns an enumerator over the underlying items.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            // This enumerates the inner Items list directly. Changing the list while enumerating
            // throws, as it does for List<T>.
            return this.Items.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator over the underlying items.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }
    }
}
