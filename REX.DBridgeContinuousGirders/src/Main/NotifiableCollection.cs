/*
 * Extends ObservableCollection so that a property change on an item is re-raised at collection
 * level. The PropertyChanged subscription is kept in step through the insert, set, remove and
 * clear overrides. When Azimuth, Station or Use changes, or Index changes on the last item, the
 * item is replaced with itself. That raises a Replace collection change for bound views, followed
 * by ItemChanged carrying the item's index and the property name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace REX.DBridgeContinuousGirders.Main
{
    public class NotifyCollectionChangeEventArgs : PropertyChangedEventArgs
    {
        public int Index { get; set; }

        public NotifyCollectionChangeEventArgs(int index, string propertyName) : base(propertyName)
        {
            Index = index;
        }
    }

    public class NotifiableCollection<T> : ObservableCollection<T> where T : class, INotifyPropertyChanged
    {
        public event EventHandler<NotifyCollectionChangeEventArgs> ItemChanged;

        /// <summary>
        /// Unlike the List constructor, this one does not subscribe to the initial items, so those
        /// items never raise ItemChanged.
        /// </summary>
        public NotifiableCollection(IOrderedEnumerable<T> orderedEnumerable)
            : base(orderedEnumerable)
        {
        }

        public NotifiableCollection(List<T> piers)
            : base(piers)
        {
            // The base constructor copies the items without going through InsertItem, so each
            // initial item has to be subscribed here.
            foreach (T item in piers)
            {
                item.PropertyChanged += ItemPropertyChanged;
            }
        }

        public NotifiableCollection()
        {
        }

        protected override void ClearItems()
        {
            // Handlers are detached before the base clears the list; afterwards the items could no
            // longer be reached.
            foreach (T item in this.Items)
            {
                item.PropertyChanged -= ItemPropertyChanged;
            }
            base.ClearItems();
        }

        /// <summary>
        /// The old item is unsubscribed before replacement and the new one subscribed after, so
        /// each item in the list holds exactly one handler.
        /// </summary>
        protected override void SetItem(int index, T item)
        {
            (Items[index] as INotifyPropertyChanged).PropertyChanged -= ItemPropertyChanged;
            base.SetItem(index, item);
            (Items[index] as INotifyPropertyChanged).PropertyChanged += ItemPropertyChanged;
        }

        protected override void RemoveItem(int index)
        {
            (Items[index] as INotifyPropertyChanged).PropertyChanged -= ItemPropertyChanged;
            base.RemoveItem(index);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.PropertyChanged += ItemPropertyChanged;
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Azimuth" || e.PropertyName == "Station" || e.PropertyName == "Use")
            {
                T item = sender as T;
                int index = IndexOf(item);
                // Calling base.SetItem bypasses the override, so the handler is neither detached
                // nor attached twice. Replacing the item with itself still raises a Replace
                // notification.
                base.SetItem(index, item);
                OnItemChanged(IndexOf(item), e.PropertyName);
            }
            else if (e.PropertyName == "Index")
            {
                T item = sender as T;
                int index = IndexOf(item);
                // An Index change is only relayed for the last item in the list; for any other
                // item it is ignored.
                if (index == Items.Count - 1)
                {
                    base.SetItem(index, item);
                    OnItemChanged(IndexOf(item), e.PropertyName);
                }
            }
        }

        /// <summary>
        /// Raises ItemChanged only when at least one handler is attached.
        /// </summary>
        private void OnItemChanged(int index, string propertyName)
        {
            if(ItemChanged != null)
            {
                ItemChanged(this, new NotifyCollectionChangeEventArgs(index, propertyName));
            }
        }
    }
}
