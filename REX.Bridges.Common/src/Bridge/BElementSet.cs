/*
 * An abstract element that owns a collection of child elements of type T and keeps them in step
 * with its own parameters, categories and family names. Setting the element-count parameter raises
 * a ValueChanged handler that appends new elements or removes them from the end. Each appended
 * element passes through the AddingNew handler, which gives it an index, the set's parameter
 * values, and the first element's categories and family name. The first element added seeds the
 * set's own values and is watched for later changes. Pushes to the elements are skipped while
 * Initializing is true.
 */
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Resources.Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using REX.Foundation.Diagnostics;

namespace REX.Bridges.Common.Bridge
{
    public abstract class BElementSet<T> : BElement, IBElementSet where T : BElement
    {
        /// <summary>
        /// Created by InitializeCollection in both the constructor and the deserialization path.
        /// </summary>
        BElements<T> _elements;
        /// <summary>
        /// True only inside NotifyParameterChanged, so changes that the set pushes onto its first
        /// element are not copied back up from it.
        /// </summary>
        bool _isNotifyingParameterChanged;

        /// <summary>
        /// Implementations must set e.NewObject to a T, because Elements_AddingNew casts it right
        /// after this call.
        /// </summary>
        protected abstract void OnAddingNewElement(object sender, AddingNewEventArgs e);

        /// <summary>
        /// Called once, lazily, by NOfElementsParameterCore; the returned parameter then gets the
        /// count handler attached.
        /// </summary>
        protected abstract BParameter<IBNumber> GetNOfElementsParameterCore();

        protected abstract IEnumerable<IBParameter> OnGetParameters();

        public abstract IBParameter ElementWidthParameter { get; }

        /// <summary>
        /// Each AddNew runs Elements_AddingNew, and with it the derived OnAddingNewElement, before
        /// the derived class's constructor body has run. NOfElements is set afterwards, so if the
        /// count handler runs, the counts already match and nothing more is added.
        /// </summary>
        public BElementSet(BBridge bridge, int initialNumberOfElements)
            : base(bridge)
        {
            this.InitializeCollection();

            for (int i = 0; i < initialNumberOfElements; i++)
            {
                this._elements.AddNew();
            }
            this.NOfElements = initialNumberOfElements;
        }

        public BElementSet(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// The collection must be created before BEx.Deserialize fills it from the "Elements" entry
        /// written by GetObjectData.
        /// </summary>
        protected override void OnCreating(SerializationInfo info, StreamingContext context)
        {
            base.OnCreating(info, context);

            this.InitializeCollection();

            BEx.Deserialize(info, context, "Elements", _elements);
        }

        private void InitializeCollection()
        {
            this._elements = new BElements<T>(true, true, true, false);
            // Every AddNew on the collection passes through this handler, which sets up the new
            // element.
            this._elements.AddingNew += Elements_AddingNew;
        }

        public override IEnumerable<BElement> GetElements()
        {
            foreach (T element in this.Elements)
            {
                yield return element;
            }
        }

        /// <summary>
        /// Same sequence as GetElements, but typed as T rather than BElement.
        /// </summary>
        public IEnumerable<T> GetElements2()
        {
            foreach (T element in this.Elements)
            {
                yield return element;
            }
        }

        /// <summary>
        /// The sequence matters. The derived hook creates the object. Index takes the count before
        /// insertion, so it is zero-based: adding a third element gives Index 2. For the first
        /// element, the set first pulls values from it and then pushes its own values back. For
        /// later elements, the set's values go on first, and then element 0's categories and family
        /// name.
        /// </summary>
        private void Elements_AddingNew(object sender, AddingNewEventArgs e)
        {
            this.OnAddingNewElement(sender, e);

            T newElement = (T)e.NewObject;

            newElement.Index = ElementsCore.Count;

            if (this.ElementsCore.Count == 0)
            {
                this.SetParameterValuesFromFirstElement(newElement);
                this.FamilyName = newElement.FamilyName;
                this.FamilyTypeName = newElement.FamilyTypeName;
                // Later edits to the first element's parameters are pulled back into the set
                // through this subscription.
                newElement.ParameterChanged += FirstElementInSet_ParameterChanged;
            }

            this.SetParameterValuesOn(newElement);

            // This test and the one at 296 both read the count before the new element is inserted,
            // so exactly one branch runs for each element.
            if (_elements.Count > 0)
            {
                foreach (var cat in this._elements[0].Categories)
                {
                    newElement.Update(cat);
                }

                newElement.FamilyName = this._elements[0].FamilyName;

            }
            else if (_elements.Count == 0)
            {
                newElement.FamilyTypeNameChanged += FirstElement_FamilyTypeNameChanged;
            }
        }

        /// <summary>
        /// Skipped while the set is pushing its own change down, which would otherwise bounce the
        /// value straight back.
        /// </summary>
        private void FirstElementInSet_ParameterChanged(object sender, BElementParameterChangedEventArgs e)
        {
            if (!_isNotifyingParameterChanged)
                SetParameterValuesFromFirstElement(sender as T);
        }

        protected void FirstElement_FamilyTypeNameChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The default does nothing; override to copy the first element's values into the set's
        /// parameters.
        /// </summary>
        protected virtual void SetParameterValuesFromFirstElement(T firstElement)
        {
        }

        /// <summary>
        /// Matches parameters by BridgeName; elements that have no parameter with that name are
        /// left unchanged.
        /// </summary>
        protected void SetParameterValueOnAllElements(IBParameter parameter)
        {
            if (Initializing)
                return;

            if (this._elements != null)
            {
                foreach (T element in this._elements)
                {
                    IBParameter p = element.GetParameterByBridgeName(parameter.BridgeName);
                    if (p != null)
                    {
                        p.Value = parameter.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Every element gets the changed category; nothing happens during initialization.
        /// </summary>
        protected void UpdateAllElementsWithCategory(BElementCategory cat)
        {
            if (Initializing)
                return;

            foreach (var element in this._elements)
            {
                element.Update(cat);
            }
        }

        /// <summary>
        /// Covers every parameter from GetParameters, including the count parameter, but only where
        /// the element has a parameter with the same BridgeName.
        /// </summary>
        protected void SetParameterValuesOn(T element)
        {
            if (Initializing)
                return;

            foreach (IBParameter parameterBase in this.GetParameters())
            {
                IBParameter p = element.GetParameterByBridgeName(parameterBase.BridgeName);
                if (p != null)
                {
                    p.Value = parameterBase.Value;
                }
            }
        }        

        

        #region FamilyName

        /// <summary>
        /// The early return while Initializing also skips the base notification, not just the push
        /// to the elements.
        /// </summary>
        protected override void OnFamilyNameChanged()
        {
            if (Initializing)
                return;

            foreach (T element in this._elements)
            {
                element.FamilyName = this.FamilyName;
            }
            base.OnFamilyNameChanged();
        }

        protected override void OnFamilyTypeNameChanged()
        {
            if (Initializing)
                return;

            foreach (T element in this._elements)
            {
                element.FamilyTypeName = this.FamilyTypeName;
            }
            base.OnFamilyTypeNameChanged();
        }

        #endregion

        #region Serialization and Deserialization

        /// <summary>
        /// Writes the collection under "Elements", the same key OnCreating reads back.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            BEx.Serialize(info, context, "Elements", _elements);
        }

        #endregion

        #region Notify Functions

        public override void NotifyParameterChanged(IBParameter parameter)
        {
            // The flag brackets both the base notification and the push to the elements, so
            // FirstElementInSet_ParameterChanged ignores the resulting change on element 0.
            _isNotifyingParameterChanged = true;
            base.NotifyParameterChanged(parameter);
            this.SetParameterValueOnAllElements(parameter);
            _isNotifyingParameterChanged = false;
        }

        protected override void BElementCategoryChangedInternal(ListChangedEventArgs args)
        {
            base.BElementCategoryChangedInternal(args);
            // Takes the category at the changed index of Categories and applies it to every
            // element.
            BElementCategory cat = Categories[args.NewIndex];
            this.UpdateAllElementsWithCategory(cat);
        }

        #endregion

        #region NOfElementsParameter

        private BParameter<IBNumber> m_NOfElementsParameterCore;
        private BParameter<IBNumber> NOfElementsParameterCore
        {
            get
            {
                if (this.m_NOfElementsParameterCore == null)
                {
                    // The derived class supplies the parameter; the handler is attached only once
                    // because the result is cached.
                    this.m_NOfElementsParameterCore = GetNOfElementsParameterCore();
                    this.m_NOfElementsParameterCore.ValueChanged += new EventHandler(this.m_NOfElementsParameterCore_ValueChanged);
                }
                return this.m_NOfElementsParameterCore;
            }
        }

        void m_NOfElementsParameterCore_ValueChanged(object sender, EventArgs args)
        {
            if (this.Initializing)
                return;

            // If OnNElementsChanging returns false, the collection is left as it is, although the
            // parameter already holds the new count. Growing appends through AddNew, so each new
            // element runs the AddingNew setup. Shrinking removes from the end: going from 5 to 3
            // removes index 4 and then index 3.
            if (OnNElementsChanging((int)this.NOfElements, this._elements.Count))
            {
                if (this._elements.Count < this.NOfElements)
                {
                    int currentCount = _elements.Count;
                    for (int i = currentCount; i < this.NOfElements; i++)
                    {
                        this._elements.AddNew();
                    }
                }
                else if (this._elements.Count > this.NOfElements)
                {
                    while (this._elements.Count > NOfElements)
                    {
                        this._elements.RemoveAt(this._elements.Count - 1);
                    }
                }
                OnNElementsChanged((int)this.NOfElements);
            }
        }

        /// <summary>
        /// Override to veto a count change; the default allows every change.
        /// </summary>
        protected virtual bool OnNElementsChanging(int newValue, int oldValue)
        {
            return true;
        }

        protected virtual void OnNElementsChanged(int newValue)
        {
        }

        /// <summary>
        /// Returns BParameter.Empty when the count parameter is not in Parameters, so NOfElements
        /// then reads and writes that placeholder.
        /// </summary>
        private BParameter<IBNumber> NOfElementsParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.NOfElementsParameterCore))
                    return BParameter<IBNumber>.Empty;
                return this.NOfElementsParameterCore;
            }
        }
        #endregion

        #region BElementSet Members

        /// <summary>
        /// Callers get a read-only view; derived classes change membership through ElementsCore.
        /// </summary>
        public ReadOnlyCollection<T> Elements { get { return _elements.AsReadOnly(); } }

        protected BElements<T> ElementsCore
        {
            get { return this._elements; }
        }

        #region IBElementSetMembers

        public int NOfElements
        {
            // The parameter value is cast to int, so any fractional part is truncated.
            get { return (int)this.NOfElementsParameter.Value; }
            set { this.NOfElementsParameter.Value = value; }
        }

        public IBParameter NumberOfElementsParameter
        {
            get { return NOfElementsParameter; }
        }

        public override bool IsCollection
        {
            get { return true; }
        }

        #endregion

        #endregion

        #region Overrided methods

        public override bool EnableBElementWithFirstMechanism
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Derived parameters come first, and the count parameter is always last. It is yielded
        /// through the Core property, not the filtered accessor.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            foreach (IBParameter param in this.OnGetParameters())
                yield return param;

            yield return this.NOfElementsParameterCore;
        }

        #endregion

        #region IBElementSet Members

        /// <summary>
        /// The interface gets the filtered accessor, so it sees BParameter.Empty when the count
        /// parameter is absent from Parameters.
        /// </summary>
        IBParameter IBElementSet.NOfElementsParameter
        {
            get { return this.NOfElementsParameter; }
        }

        #endregion
    }
}
