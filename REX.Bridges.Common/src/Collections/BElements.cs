namespace REX.Bridges.Common.Collections
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    using REX.Bridges.Common.Bridge;
    using REX.Bridges.Common.Geometry;
    using REX.Bridges.Common.Utilities;

    /// <summary>
    /// Represents a read/write, sortable and searchable collection of elements.
    /// </summary>
    public class BElements<T> : BBindingList<T>, IBElements<T>, IBElements where T : BElement
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BElements{T}"/> class using data insert settings.
        /// </summary>
        /// <param name="allowEdit">
        /// A Boolean implicating whether or not elements of <see cref="BElements{T}"/> CAN be edited.
        /// </param>
        /// <param name="allowNew">
        /// A Boolean implicating whether or not elements of <see cref="BElements{T}"/> CAN be added using
        /// <see cref="IBindingList.AddNew"/>.
        /// </param>
        /// <param name="allowRemove">
        /// A Boolean implicating whether or not elements of <see cref="BElements{T}"/> CAN be removed using
        /// <see cref="IList.Remove"/> or <see cref="IList.RemoveAt"/>.
        /// </param>
        /// <param name="supportsSorting">
        /// A Boolean implicating whether or not <see cref="BElements{T}"/> supports sorting of its items.
        /// </param>
        public BElements(Boolean allowEdit, Boolean allowNew, Boolean allowRemove, Boolean supportsSorting)
            : base(allowEdit, allowNew, allowRemove, supportsSorting) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="BElements{T}"/> class that is based on a specified
        /// <see cref="IList"/> and uses data insert settings.
        /// </summary>
        /// <param name="items">
        /// Specified <see cref="IList"/> containing elements that will be added to a new instance of the
        /// <see cref="BElements{T}"/>.
        /// </param>
        /// <param name="allowEdit">
        /// A Boolean implicating whether or not elements of <see cref="BElements{T}"/> CAN be edited.
        /// </param>
        /// <param name="allowNew">
        /// A Boolean implicating whether or not elements of <see cref="BElements{T}"/> CAN be added using
        /// <see cref="IBindingList.AddNew"/>.
        /// </param>
        /// <param name="allowRemove">
        /// A Boolean implicating whether or not elements of <see cref="BElements{T}"/> CAN be removed using
        /// <see cref="IList.Remove"/> or <see cref="IList.RemoveAt"/>.
        /// </param>
        /// <param name="supportsSorting">
        /// A Boolean implicating whether or not <see cref="BElements{T}"/> supports sorting of its items.
        /// </param>
        public BElements(IList<T> items, Boolean allowEdit, Boolean allowNew, Boolean allowRemove, Boolean supportsSorting)
            : base(items, allowEdit, allowNew, allowRemove, supportsSorting) {}

        #endregion

        #region Methods

        /// <summary>
        /// Gets a wrapper for the current <see cref="BElements{T}"/> that uses the <see cref="IList{T}"/> interface.
        /// </summary>
        /// <returns>
        /// A <see cref="ReadOnlyCollection{T}"/> that acts as a wrapper for the current <see cref="BElements{T}"/>.
        /// </returns>
        public ReadOnlyCollection<T> AsReadOnly() { return new List<T>(Items).AsReadOnly(); }

        /// <summary>
        /// Returns the element whose IsOnStation method calculations give you positive results.
        /// </summary>
        /// <param name="station">The station that you want to find your element based on.</param>
        /// <param name="skewAngle">Alignment skewing angle, its value is in degrees.</param>
        /// <returns>An element that is on the provided station.</returns>
        public virtual T GetAtStation(Double station, Double skewAngle)
        {
            // Returns the first match in list order, or null when no element is on the station.
            foreach(var element in Items)
            {
                if(element.IsOnStation(station, skewAngle))
                    return element;
            }

            return default(T);
        }

        public virtual T GetAtCrossSection(BCrossSection crossSection, Double sideOffset)
        {
            // Returns the first element on the cross-section in list order, or null when none
            // matches.
            foreach(BSpannedElement element in BEx.AsEnumerable<BSpannedElement>(Items))
            {
                if(element.IsOnCrossSection(crossSection, sideOffset))
                    return element as T;
            }

            return default(T);
        }

        /// <summary>
        /// Forwards the explicit interface event to the binding list's own AddingNew. Handlers
        /// attached through IBElements therefore receive the same event.
        /// </summary>
        event AddingNewEventHandler IBElements.AddingNew
        {
            add
            {
                AddingNew += value;
            }

            remove
            {
                AddingNew -= value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Read-only view over all elements of a bridge. Contents are fetched from Bridge.GetElements
    /// on every call, not from the registered sources. Registered sources only feed the AddingNew
    /// and ListChanged events. Mutating IList members are routed to an empty read-only collection,
    /// and IsReadOnly reports true.
    /// </summary>
    public class BElements : IList<BElement>
    {
        #region Constructors

        public BElements(BBridge bridge) { _Bridge = bridge; }

        #endregion

        #region Methods

        /// <summary>
        /// Registers a source of <see cref="BElement"/>s.
        /// </summary>
        /// <param name="elements">An instance of <see cref="IBElements"/> implementation.</param>
        public virtual void Register(IBElements elements)
        {
            // Guards against registering the same source twice, which would subscribe the handlers
            // twice and raise every event twice.
            if(!ElementsCore.Contains(elements))
            {
                _Elements.Add(elements);

                elements.AddingNew += OnElementsAddingNew;
                elements.ListChanged += OnElementsListChanged;
            }
        }

        /// <summary>
        /// Unregisters a source of <see cref="BElement"/>s.
        /// </summary>
        /// <param name="elements">The <see cref="IBElements"/> provider to unregister.</param>
        public virtual void Unregister(IBElements elements)
        {
            // Unsubscribes exactly the handlers Register attached, so an unregistered source
            // raises nothing here.
            if(ElementsCore.Contains(elements))
            {
                _Elements.Remove(elements);

                elements.AddingNew -= OnElementsAddingNew;
                elements.ListChanged -= OnElementsListChanged;
            }
        }

        /// <summary>
        /// Raises the <see cref="AddingNew"/> event. Override this method to handle it yourself.
        /// </summary>
        /// <param name="sender">The element providing the event data.</param>
        /// <param name="e">An <see cref="AddingNewEventArgs"/> that contains the event data.</param>
        protected virtual void OnElementsAddingNew(Object sender, AddingNewEventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate, even if a
            // handler unsubscribes in between.
            var handler = AddingNew;

            if(handler != null)
            {
                // Re-raises with this collection as sender. NewObject set by a bridge-level
                // handler is copied back into the source's arguments, so the source uses it.
                var e1 = new AddingNewEventArgs(e.NewObject);

                handler(this, e1);

                e.NewObject = e1.NewObject;
            }
        }

        /// <summary>
        /// Raises the <see cref="ListChanged"/> event.
        /// </summary>
        /// <param name="sender">The element providing the event data.</param>
        /// <param name="e">A <see cref="ListChangedEventHandler"/> that contains the event data.</param>
        protected virtual void OnElementsListChanged(Object sender, ListChangedEventArgs e)
        {
            // Events from senders that are not IBElements are ignored.
            IList<BElement> elements = sender is IBElements ? BEx.AsReadOnly<BElement>((IEnumerable)sender) : null;

            if(elements != null)
            {
                ListChangedEventArgs e1 = null;

                // Deletions and resets carry no index to map, because the deleted element is no
                // longer in the source. They are re-raised with index -1.
                if(e.ListChangedType == ListChangedType.ItemAdded ||
                   e.ListChangedType == ListChangedType.ItemChanged ||
                   e.ListChangedType == ListChangedType.ItemMoved)
                {
                    // Maps the source-list index to the element's index in the whole bridge. For
                    // example, the third item of a source may be the eighth element of the bridge.
                    // The result is -1 when the bridge does not list the element.
                    var element = elements[e.NewIndex];
                    var index = this.IndexOf(element);

                    if(e.ListChangedType == ListChangedType.ItemChanged)
                        e1 = new ListChangedEventArgs(ListChangedType.ItemChanged, index, e.PropertyDescriptor);
                    else
                        e1 = new ListChangedEventArgs(e.ListChangedType, index, -1);
                }
                else
                    e1 = new ListChangedEventArgs(e.ListChangedType, -1);

                var handler = ListChanged;

                if(e1 != null && handler != null)
                    handler(this, e1);
            }
        }

        /// <summary>
        /// Provides a read-only wrapper for a collection of elements.
        /// </summary>
        /// <typeparam name="T">Type of element to get from the bridge.</typeparam>
        /// <returns>A read-only wrapper for a specific type of elements.</returns>
        public virtual BReadOnlyCollection<T> AsReadOnly<T>()
            where T : BElement
        {
            // Builds a fresh snapshot from the bridge on every call. Later changes to the bridge
            // are not reflected in it.
            var items = new BCollection<T>(BEx.AsEnumerable<T>(BEx.GetAll(Bridge.GetElements())));

            return items.AsReadOnly();
        }

        /// <summary>
        /// Determines whether an element is in a specific instance of <see cref="BElements"/>.
        /// </summary>
        /// <param name="element">The element to locate in the <see cref="BElements"/>.</param>
        /// <returns>True if element is found in the <see cref="BElements"/>; otherwise, false.</returns>
        public virtual Boolean Contains(BElement element) 
        {
            return this.ToCollection<BElement>().Contains(element);
        }

        /// <summary>
        /// Retrieves the number of elements in a specific instance of <see cref="BElements"/>.
        /// </summary>
        /// <returns>An Int32 value indicating the number of elements in the collection.</returns>
        public virtual Int32 GetCount<T>() 
        {
            // Counts all BElements by rebuilding the full collection, so every Count read costs a
            // full pass over the bridge's elements.
            return this.ToCollection<BElement>().Count;
        }

        /// <summary>
        /// Retrieves <see cref="BElement"/>s to iterate through an instance of <see cref="BElements"/>.
        /// </summary>
        /// <typeparam name="T">Type of element to get from the bridge.</typeparam>
        /// <returns>An enumerator that iterates through the elements.</returns>
        public virtual IEnumerator<T> GetEnumerator<T>()
            where T : BElement
        {
            return this.ToCollection<T>().GetEnumerator();
        }

        /// <summary>
        /// Retrieves the element at a given index location in an instance of <see cref="BElements"/>.
        /// </summary>
        /// <typeparam name="T">Type of element to get from the bridge.</typeparam>
        /// <param name="index">The zero-based index location of the element to retrieve.</param>
        /// <returns>The element at the supplied index location in the <see cref="BElements"/> instance.</returns>
        public virtual T GetItem<T>(Int32 index)
            where T : BElement
        {
            // The index refers to the position among elements of type T only, not among all
            // elements.
            return this.ToCollection<T>()[index];
        }

        /// <summary>
        /// Retrieves the index location of a specific element in a <see cref="BElements"/>.
        /// </summary>
        /// <typeparam name="T">Type of element to get from the bridge.</typeparam>
        /// <param name="element">The element to seek in the <see cref="BElements"/>.</param>
        /// <returns>The zero-based index location of element; or -1 if the element was not found.</returns>
        public virtual Int32 IndexOf<T>(T element)
            where T : BElement
        {
            return this.ToCollection<T>().IndexOf(element);
        }

        /// <summary>
        /// Generates an array of elements from an instance of <see cref="BElements"/>.
        /// </summary>
        /// <typeparam name="T">Type of element to get from the bridge.</typeparam>
        /// <returns>A new array instance containing the elements from the original <see cref="BElements"/> instance.</returns>
        public virtual T[] ToArray<T>()
            where T : BElement
        {
            // Snapshot array. Changing it does not change the bridge.
            var items = new List<T>(BEx.AsEnumerable<T>(BEx.GetAll(Bridge.GetElements())));

            return items.ToArray();
        }

        /// <summary>
        /// Generates a new collection based on a given <see cref="BElements"/>.
        /// </summary>
        /// <typeparam name="T">Type of element to get from the bridge.</typeparam>
        /// <returns>A <see cref="BCollection{T}"/> containing the lements copied from this instance.</returns>
        public virtual BCollection<T> ToCollection<T>()
            where T : BElement
        {
            return new BCollection<T>(BEx.AsEnumerable<T>(BEx.GetAll(Bridge.GetElements())));
        }

        /// <summary>
        /// Generates a new list based on a given <see cref="BElements"/>.
        /// </summary>
        /// <typeparam name="T">Type of element to get from the bridge.</typeparam>
        /// <returns>A new List instance containing the elements copied from this instance.</returns>
        public virtual List<T> ToList<T>()
            where T : BElement
        {
            return new List<T>(BEx.AsEnumerable<T>(BEx.GetAll(Bridge.GetElements())));
        }

        #endregion

        #region Events

        public event ListChangedEventHandler ListChanged;

        public event AddingNewEventHandler AddingNew;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the bridge that owns this <see cref="BElements"/>.
        /// </summary>
        public virtual BBridge Bridge { get => _Bridge; }

        /// <summary>
        /// Gets the number of elements currently contained in a specific instance of <see cref="BElements"/>.
        /// </summary>
        /// <returns>An Int32 value indicating the number of elements in this <see cref="BElements"/> instance.</returns>
        public virtual Int32 Count { get => this.GetCount<BElement>(); }

        /// <summary>
        /// Gets the Elements source providers (<see cref="IBElements"/>) as read-only.
        /// </summary>
        protected virtual ReadOnlyCollection<IBElements> ElementsCore
        {
            get
            {
                // Created once. The wrapper reads through to _Elements, so later Register and
                // Unregister calls show up in it.
                if(_ElementsCore == null)
                    _ElementsCore = _Elements.AsReadOnly();

                return _ElementsCore;
            }
        }

        public virtual BElement this[Int32 index] { get => GetItem<BElement>(index); }

        #endregion

        #region Interfaces

        Int32 IList<BElement>.IndexOf(BElement item)
        {
            return IndexOf(item);
        }

        void IList<BElement>.Insert(Int32 index, BElement item)
        {
            ((IList<BElement>)ExceptionsCollection).Insert(index, item);
        }

        void IList<BElement>.RemoveAt(Int32 index)
        {
            ((IList<BElement>)ExceptionsCollection).RemoveAt(index);
        }

        BElement IList<BElement>.this[Int32 index]
        {
            get { return GetItem<BElement>(index); }

            set { ((IList<BElement>)ExceptionsCollection)[index] = value; }
        }

        void ICollection<BElement>.Add(BElement item)
        {
            ((ICollection<BElement>)ExceptionsCollection).Add(item);
        }

        void ICollection<BElement>.Clear()
        {
            ((ICollection<BElement>)ExceptionsCollection).Clear();
        }

        void ICollection<BElement>.CopyTo(BElement[] array, Int32 arrayIndex)
        {
            // Copies a snapshot taken at the time of the call.
            ToCollection<BElement>().CopyTo(array, arrayIndex);
        }

        Boolean ICollection<BElement>.IsReadOnly { get { return true; } }

        Boolean ICollection<BElement>.Remove(BElement item)
        {
            return ((ICollection<BElement>)ExceptionsCollection).Remove(item);
        }

        IEnumerator<BElement> IEnumerable<BElement>.GetEnumerator()
        {
            return GetEnumerator<BElement>();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator<BElement>();
        }

        #endregion

        #region Definitions

        /// <summary>
        /// Shared empty read-only collection that receives every mutating IList call.
        /// </summary>
        protected static readonly BReadOnlyCollection<BElement> ExceptionsCollection =
            new BReadOnlyCollection<BElement>(new BElement[] { });

        #endregion

        #region Fields

        private readonly BBridge _Bridge;

        private readonly List<IBElements> _Elements = new List<IBElements>();

        private ReadOnlyCollection<IBElements> _ElementsCore;

        #endregion
    }
}
