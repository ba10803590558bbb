/*
 * Abstract view model for one part of a bridge, holding its type selectors (TypesViewModel lists)
 * and its parameter groups, with descriptor-specific loading left to subclasses. After
 * construction, Init must attach the parent BridgePartsViewModel, because many members read
 * _parent without a null check. Parts are kept in step with the first part of the parent's Parts
 * list: when the shared UniformDefinition flag or this part's CopyFromFirst flag is set,
 * UpdateValuesFromFirst copies the first part's structure and values by position; otherwise each
 * type and parameter is resolved through its own source reference. Width and visibility properties
 * raise notifications for the derived heights that bound layouts use.
 */
using CommonConverters;
using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Married;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts.OnePiece;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;

namespace REX.DBridgeContinuousGirders.Main
{
    public abstract class BridgePartViewModel : ParametersViewModel, IDataErrorInfo
    {
        // Fields.
        protected bool _copyVisibleDefault = true;
        /// <summary>
        /// Part name and length unit; _lengthUnit is set only by Init.
        /// </summary>
        protected string _name, _lengthUnit;
        /// <summary>
        /// Type selectors of this part, matched by position with the first part's list when values
        /// are copied.
        /// </summary>
        protected ObservableCollection<TypesViewModel> _types;
        /// <summary>
        /// Owning collection; null until Init runs.
        /// </summary>
        protected BridgePartsViewModel _parent;
        protected ObservableCollection<ImagesViewModel> _imagesList;
        protected Descriptor _descriptor;
        /// <summary>
        /// Flags behind CopyFromFirst, CopyVisible and UniformVisible, which together decide
        /// CopyHeight.
        /// </summary>
        protected bool _copyFromFirst, _copyVisible, _uniformVisible;
        protected bool _visibleAtList = true, _hasTypesScroll;
        /// <summary>
        /// Default detail view width of 244; _listWidth is stored without the 5-unit margin that
        /// ListWidth adds.
        /// </summary>
        protected double _width = 244d, _listWidth;

        protected abstract void UpdateFromDescriptor();
        protected abstract void SetDescriptorInner(BridgeDescriptor bridgeDescriptor, ref int i, bool clone = false);
        public abstract bool IsPier(PierLayoutViewModel pier);
        /// <summary>
        /// Builds a pack-style image by appending the relative path to the assembly URI prefix from
        /// the resources; an invalid resulting URI makes the Uri constructor throw.
        /// </summary>
        public static BitmapImage GetBitmapImage(string path) => new BitmapImage(new Uri(Texts.CurvedBridge_Assembly + path));

        /// <summary>
        /// Gets or sets descriptor.
        /// </summary>
        internal virtual Descriptor Descriptor
        {
            get { return _descriptor; }
            set { _descriptor = value; }
        }

        /// <summary>
        /// Copy text check box default visibility.
        /// </summary>
        public bool CopyVisibleDefault
        {
            get { return _copyVisibleDefault; }
            // Only a real change raises the notification, as in the other setters of this class.
            set
            {
                if (_copyVisibleDefault != value)
                {
                    _copyVisibleDefault = value;
                    OnPropertyChanged("CopyVisibleDefault");
                }
            }
        }

        /// <summary>
        /// Gets uniform definition checkbox text.
        /// </summary>
        public string UniformDefinitionText => _parent.UniformDefinitionText;

        /// <summary>
        /// Gets uniform definition checkbox tool tip.
        /// </summary>
        public string UniformDefinitionToolTip => _parent.UniformDefinitionToolTip;

        /// <summary>
        /// Gets boolean indicating whether name column is visible.
        /// </summary>
        public override bool NameVisibility => _parent != null && _parent.NameVisibility;

        /// <summary>
        /// Gets code column visibility.
        /// </summary>
        public override bool CodeVisibility => _parent == null || _parent.CodeVisibility;

        /// <summary>
        /// Gets parent parameters width.
        /// </summary>
        public double ParentParametersWidth => _parent != null ? _parent.ParametersWidth : NameVisibility ? 370 : 270;

        /// <summary>
        /// Gets parameters width.
        /// </summary>
        public double ParametersWidth => ParentParametersWidth - 18d;

        /// <summary>
        /// Gets or sets width of the details views.
        /// </summary>
        public double Width
        {
            get { return _width; }
            set
            {
                if (_width != value)
                {
                    _width = value;
                    OnPropertyChanged("Width");
                    // TypesHeight depends on layout width, so it is raised together with Width.
                    OnPropertyChanged("TypesHeight");
                }
            }
        }

        /// <summary>
        /// Gets or sets list width.
        /// </summary>
        public double ListWidth
        {
            // Adds a 5-unit margin on read: setting 100 makes the getter return 105, while the
            // change check compares against the raw 100.
            get { return _listWidth + 5d; }
            set
            {
                if (_listWidth != value)
                {
                    _listWidth = value;
                    OnPropertyChanged("ListWidth");
                    // Lets the parent adjust its list to this item's width; Parent must be set
                    // when this setter runs.
                    Parent.UpdateListFromItem(this);
                }
            }
        }

        /// <summary>
        /// Gets or sets visible at list.
        /// </summary>
        public bool VisibleAtList
        {
            get { return _visibleAtList; }
            set
            {
                if (_visibleAtList != value)
                {
                    _visibleAtList = value;
                    OnPropertyChanged("VisibleAtList");
                }
            }
        }

        /// <summary>
        /// Gets or sets uniform definition visibility.
        /// </summary>
        public bool UniformVisible
        {
            get { return _uniformVisible; }
            set
            {
                if (_uniformVisible != value)
                {
                    _uniformVisible = value;
                    OnPropertyChanged("UniformVisible");
                    // CopyHeight depends on this flag, so bound layouts are told to recompute it.
                    OnPropertyChanged("CopyHeight");
                }
            }
        }

        /// <summary>
        /// Gets part name.
        /// </summary>
        public string Name => _name;

        /// <summary>
        /// Gets specific part name.
        /// </summary>
        public virtual string NameSpecific => Name;

        /// <summary>
        /// Gets specific short part name.
        /// </summary>
        public virtual string NameSpecificShort => NameSpecific;

        /// <summary>
        /// Gets name of type.
        /// </summary>
        public string NameType => _name + " type";

        /// <summary>
        /// Gets types list.
        /// </summary>
        public ObservableCollection<TypesViewModel> Types
        {
            get { return _types; }
            protected set
            {
                if (value != _types)
                {
                    _types = value;
                    OnPropertyChanged("Types");
                }
            }
        }

        /// <summary>
        /// Gets types height.
        /// </summary>
        public double TypesHeight
        {
            // Height is 0 with no type selectors, else 104 plus 30 when their widths exceed
            // ParametersWidth. Example without a parent and with the name column hidden:
            // ParametersWidth is 270 − 18 = 252; two selectors of width 150 and 130 sum to 280 >
            // 252, giving 134.
            get { return _types.Count > 0 ? 104d + (_types.Sum(item => item.Width) > ParametersWidth ? 30d : 0d) : 0d; }
        }

        /// <summary>
        /// Gets images list.
        /// </summary>
        public ObservableCollection<ImagesViewModel> ImagesList
        {
            get { return _imagesList; }
            protected set
            {
                if (_imagesList != value)
                {
                    _imagesList = value;
                    OnPropertyChanged("ImagesList");
                    if (_parent != null)
                    {
                        // The parent exposes images too, so its own binding is refreshed along
                        // with this part's.
                        _parent.OnPropertyChanged("ImagesList");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets part parent.
        /// </summary>
        internal BridgePartsViewModel Parent
        {
            get { return _parent; }
            set
            {
                if (value != _parent)
                {
                    _parent = value;
                    OnPropertyChanged("Parent");
                }
            }
        }

        /// <summary>
        /// Sets parameters enabled state.
        /// </summary>
        /// <param name="enable">Enabled state.</param>
        /// <param name="first">First item.</param>
        public void EnableProperties(bool enable, BridgePartViewModel first)
        {
            // With a reference part, both type lists and parameter groups are walked by index, so
            // first must have at least as many entries as this part at every level.
            if (first != null)
            {
                for (int i = 0; i < _types.Count; i++)
                {
                    // A type is enabled when enabling is requested and it is enabled by default,
                    // or whenever the first part's matching type is disabled; with enable false
                    // this reduces to mirroring the first part's disabled types.
                    _types[i].Enabled = enable && _types[i].DefaultEnabled || !first._types[i].Enabled;
                }

                for (int i = 0; i < _parameterGroups.Count; i++)
                {
                    var group = _parameterGroups[i];
                    var firstGroup = first._parameterGroups[i];
                    for (int p = 0; p < group.Parameters.Count; p++)
                    {
                        var parameter = group.Parameters[p];
                        // Same rule for parameters, but keyed on visibility: a parameter stays
                        // enabled whenever the first part's matching parameter is hidden, since
                        // its value cannot be copied from there.
                        parameter.Enabled = enable && parameter.DefaultEnabled || !firstGroup.Parameters[p].Visible;
                    }
                }
            }
            else
            {
                // Without a reference part every type and parameter simply returns to its default
                // enabled state, or is disabled when enable is false.
                foreach (var item in _types)
                {
                    item.Enabled = enable && item.DefaultEnabled;
                }
                foreach (var group in _parameterGroups)
                {
                    foreach (var parameter in group.Parameters)
                    {
                        parameter.Enabled = enable && parameter.DefaultEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets uniform definition.
        /// </summary>
        public bool UniformDefinition
        {
            // The flag lives on the parent, so it is shared by all sibling parts; setting it here
            // changes it for every part.
            get { return _parent.UniformDefinition; }
            set
            {
                if (value != _parent.UniformDefinition)
                {
                    _parent.UniformDefinition = value;
                    OnPropertyChanged("UniformDefinition");
                }
            }
        }

        /// <summary>
        /// Gets or sets copy from first property.
        /// </summary>
        public bool CopyFromFirst
        {
            get { return _copyFromFirst; }
            set
            {
                if (value != _copyFromFirst)
                {
                    _copyFromFirst = value;

                    // Turning copying on first pulls values from the first part and then locks the
                    // copied entries; turning it off unlocks to defaults and calls
                    // OnTypeChange(null) so subclasses can refresh type-driven state.
                    if (_copyFromFirst)
                    {
                        // Copy from first page properties.
                        UpdateValuesFromFirst(null);
                        EnableProperties(false, Parent.Parts.FirstOrDefault());
                    }
                    else
                    {
                        EnableProperties(true, null);
                        OnTypeChange(null);
                    }

                    OnPropertyChanged("CopyFromFirst");
                }
            }
        }

        /// <summary>
        /// Gets or sets copy visibile.
        /// </summary>
        public bool CopyVisible
        {
            get { return _copyVisible; }
            set
            {
                if (value != _copyVisible)
                {
                    _copyVisible = value;
                    OnPropertyChanged("CopyVisible");
                    OnPropertyChanged("CopyHeight");
                }
            }
        }

        /// <summary>
        /// Gets copy height.
        /// </summary>
        public double CopyHeight => _uniformVisible || _copyVisible ? 25 : 0;

        /// <summary>
        /// Initializes a new instance of BridgePartViewModel type.
        /// </summary>
        protected BridgePartViewModel()
        {
            // Start with a placeholder name and empty collections so bindings and counts work
            // before a subclass fills them.
            _name = Texts.CurvedBridge_UnknownPart;
            _types = new ObservableCollection<TypesViewModel>();
            _imagesList = new ObservableCollection<ImagesViewModel>();
        }

        /// <summary>
        /// Initializes part properties.
        /// </summary>
        /// <param name="parent">Parts parent.</param>
        /// <param name="lengthUnit">Length units.</param>
        public virtual void Init(BridgePartsViewModel parent, string lengthUnit)
        {
            // Must run before any member that dereferences _parent, such as UniformDefinition,
            // CopyFromFirst or UpdateValuesFromFirst.
            _parent = parent;
            _lengthUnit = lengthUnit;
        }

        /// <summary>
        /// Sets descriptor.
        /// </summary>
        /// <param name="descriptors">Descriptors.</param>
        public virtual void SetDescriptor(IEnumerable<Descriptor> descriptors)
        {
            // Only the first descriptor is used; an empty sequence leaves _descriptor null before
            // UpdateFromDescriptor runs.
            _descriptor = descriptors.FirstOrDefault();
            UpdateFromDescriptor();
        }

        /// <summary>
        /// Sets descriptor.
        /// </summary>
        /// <param name="bridgeDescriptor">Bridge descriptor.</param>
        public void SetDescriptor(BridgeDescriptor bridgeDescriptor, ref int i)
        {
            // Loads with cloning, refreshes the view from that descriptor, then loads again
            // without cloning; i is passed by reference both times, so any advance made by the
            // first call carries into the second.
            SetDescriptorInner(bridgeDescriptor, ref i, true);
            UpdateFromDescriptor();
            SetDescriptorInner(bridgeDescriptor, ref i, false);
        }

        /// <summary>
        /// Sets descriptor.
        /// </summary>
        /// <param name="descriptor">Descriptor.</param>
        protected void SetDescriptor(Descriptor descriptor, bool clone)
        {
            // A non-null descriptor with clone set is stored as a copy straight into the field,
            // skipping the virtual Descriptor setter; every other case, null included, goes
            // through the property so overrides run.
            if (descriptor != null && clone)
            {
                _descriptor = descriptor.Clone();
            }
            else
            {
                Descriptor = descriptor;
            }
        }

        /// <summary>
        /// Makes post set intialization.
        /// </summary>
        public void PostInit()
        {
            foreach (TypesViewModel model in _types)
            {
                // Selects the first option of each selector; an empty list yields null, which the
                // SelectedType setter ignores, so the selection stays unchanged.
                model.SelectedType = model.Types.FirstOrDefault();
            }
        }

        /// <summary>
        /// Sets parameters visibility.
        /// </summary>
        /// <param name="values">Parameter visibility values.</param>
        public virtual void SetParametersVisibility(params bool[] values)
        {
            // Nothing happens without a parent or with an empty array; values[0] acts as the flag
            // that decides the uniform and copy check boxes.
            if (_parent != null && values.Length > 0)
            {
                // The copy box is offered only when allowed by default, the first flag is off and
                // the parts are not defined uniformly; the uniform box needs the first flag and
                // more than one part.
                CopyVisible = CopyVisibleDefault && !values[0] && !_parent.UniformDefinition;
                UniformVisible = values[0] && _parent.Parts.Count > 1;

                for (int i = 0; i < values.Length; i++)
                {
                    // Writes back into the caller's array: with uniform definition on, every entry
                    // becomes true, so callers that pass an array see it changed.
                    values[i] = values[i] || UniformDefinition;
                }
            }
        }

        /// <summary>
        /// Sets parameters enabled state.
        /// </summary>
        /// <param name="values">Parameter enabled values.</param>
        public virtual void SetParametersEnabled(bool[] values)
        {
            // Nothing here, clear and copy from first will be enabled.
        }

        /// <summary>
        /// Notifies about types property change.
        /// </summary>
        public virtual bool OnTypeChange(TypesViewModel types)
        {
            return false;
        }

        /// <summary>
        /// Updates parent dependent parameters.
        /// </summary>
        public virtual void UpdateParentDependentParameters()
        {
            OnPropertyChanged("NameSpecific");
            OnPropertyChanged("NameSpecificShort");
        }

        /// <summary>
        /// Updates parent dependent parameters.
        /// </summary>
        public virtual void UpdateLayoutDependentParameters(BridgePartViewModel part)
        {
            // Nothing here.
        }

        /// <summary>
        /// Updates types.
        /// </summary>
        public void UpdateTypes(BridgePartViewModel firstPart)
        {
            int i;
            // Aligns this part's selectors with the first part by position. Example: if first has
            // 3 selectors and this has 4, the first three are synced and the fourth is removed by
            // the loop below.
            for (i = 0; i < firstPart._types.Count; i++)
            {
                TypesViewModel firstType = firstPart.Types[i];
                if (_types.Count > i)
                {
                    TypesViewModel type = _types[i];
                    // With the same option count only the selected index is copied; a differing
                    // count replaces the selector with a copy of the first part's, owned by this
                    // part.
                    if (type.Types.Count == firstType.Types.Count)
                    {
                        if (type.SelectedIndex != firstType.SelectedIndex)
                        {
                            type.SelectedType = type.Types[firstType.SelectedIndex];
                        }
                    }
                    else
                    {
                        _types[i] = new TypesViewModel(firstType, this, firstType.DefaultEnabled);
                    }
                }
                else
                {
                    _types.Add(new TypesViewModel(firstType, this, firstType.DefaultEnabled));
                }
            }
            // i equals the first part's count here, so extra trailing selectors are dropped.
            while (_types.Count > i)
            {
                _types.RemoveAt(i);
            }
        }

        /// <summary>
        /// Updates parameters.
        /// </summary>
        public void UpdateParameters(BridgePartViewModel firstPart)
        {
            int i;
            // Mirrors UpdateTypes for parameter groups and their parameters, matching by position
            // and adding copies or removing extras so counts match the first part.
            for (i = 0; i < firstPart.ParameterGroups.Count; i++)
            {
                ParameterGroupViewModel firstGroup = firstPart.ParameterGroups[i];
                if (ParameterGroups.Count > i)
                {
                    int p;
                    ParameterGroupViewModel group = ParameterGroups[i];
                    for (p = 0; p < firstGroup.Parameters.Count; p++)
                    {
                        if (group.Parameters.Count > p)
                        {
                            // Parameters with no source reference take the first part's value;
                            // referenced ones recompute from their own source instead.
                            if (group.Parameters[p].SourceParameter.Type == ReferenceType.None)
                            {
                                group.Parameters[p].Value = firstGroup.Parameters[p].Value;
                            }
                            else
                            {
                                group.Parameters[p].UpdateFromSource();
                            }
                        }
                        else
                        {
                            var parameter = new ParameterViewModel(firstGroup.Parameters[p]);
                            group.Parameters.Add(parameter);
                        }
                    }
                    while (group.Parameters.Count > p)
                    {
                        group.Parameters.RemoveAt(p);
                    }
                }
                else
                {
                    var group = new ParameterGroupViewModel(firstGroup);
                    ParameterGroups.Add(group);
                }
            }
            while (ParameterGroups.Count > i)
            {
                ParameterGroups.RemoveAt(i);
            }
        }

        /// <summary>
        /// Updates valus from first.
        /// </summary>
        public void UpdateValuesFromFirst(BridgePartViewModel firstPart = null, bool forced = false)
        {
            if (firstPart == null)
            {
                // Defaults to the parent's first part; the first part itself is never updated from
                // itself.
                firstPart = _parent.Parts.FirstOrDefault();
            }
            if (firstPart != null && firstPart != this)
            {
                // Copies structure and values when this part copies from first, when definition is
                // uniform, or when forced; otherwise each item resolves its own source reference.
                if (_copyFromFirst || _parent != null && _parent.UniformDefinition || forced)
                {
                    UpdateTypes(firstPart);
                    UpdateParameters(firstPart);
                    // Types are synced again after parameters so the first part's selections are
                    // reapplied if parameter updates changed them.
                    UpdateTypes(firstPart);
                }
                else
                {
                    UpdateValuesFromSource();
                }
            }
        }

        /// <summary>
        /// Update values by referencing.
        /// </summary>
        public void UpdateValuesFromSource()
        {
            // Types are resolved before and after parameters, matching the order used in
            // UpdateValuesFromFirst, so selections that parameters depend on, and that depend on
            // parameters, both end up current.
            foreach (var item in _types)
            {
                item.UpdateFromSource();
            }
            foreach (var group in _parameterGroups)
            {
                foreach (var parameter in group.Parameters)
                {
                    parameter.UpdateFromSource();
                }
            }
            foreach (var item in _types)
            {
                item.UpdateFromSource();
            }
        }

        /// <summary>
        /// Updates driven values.
        /// </summary>
        public void Update()
        {
            // Refreshes name notifications before rebuilding the descriptor through the inherited
            // UpdateDescriptor.
            UpdateParentDependentParameters();
            UpdateDescriptor(false);
        }

        #region IDataErrorInfo Members.

        /// <summary>
        /// Gets IDataErrorInfo.Error object that is returned when there are errors for this object.
        /// </summary>
        public string Error => null;

        /// <summary>
        /// Gets IDataErrorInfo.this object that is returned when specific property is validated.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    // Name is checked through the shared PropertyValidation rules, Types locally,
                    // and every other property by the base class.
                    case "Name": return PropertyValidation.Validate(columnName, _name);
                    case "Types": return ValidateTypes();
                    default: return base[columnName];
                }
            }
        }

        /// <summary>
        /// Validates types.
        /// </summary>
        /// <returns>Types validation error.</returns>
        protected virtual string ValidateTypes()
        {
            // Only a missing collection is an error; an empty list passes.
            return _types == null ? Texts.CurvedBridge_WrongTypes_Null : null;
        }

        #endregion.

        /// <summary>
        /// Sets views units.
        /// </summary>
        public void SetUnits(UnitType type, string unit)
        {
            // Only ranged parameters carry units, so other parameter kinds are skipped.
            foreach (var group in _parameterGroups)
            {
                foreach (var parameter in group.Parameters.OfType<ParameterRangedViewModel>())
                {
                    parameter.SetUnit(type, unit);
                }
            }
        }

        #region Mas married bridge parameters.
        
        /// <summary>
        /// Gets actual descriptor.
        /// </summary>
        public override void GetActualDescriptor()
        {
        }

        /// <summary>
        /// Creates descriptor.
        /// </summary>
        /// <param name="bridgeDescriptor">Bridge descriptor.</param>
        public override void CreateDescriptor(BridgeDescriptor bridgeDescriptor)
        {
        }

        public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
        {
        }

        #endregion.

        #region New diaphragms.

        /// <summary>
        /// Updates auto value.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public virtual void UpdateAuto(ParameterViewModel parameter)
        {
            // Do nothing here.
        }
        
        /// <summary>
        /// Sets default parameter values. Will update current values then.
        /// </summary>
        /// <param name="roadPart">Road part.</param>
        /// <param name="reshape">Will update all shapes.</param>
        public virtual void SetDefaultValues(RoadPart roadPart, bool reshape)
        {
            // Runs the registered update function for each visible, enabled parameter in a visible
            // group, keyed by its ClearSymbol; parameters without an entry keep their values.
            foreach (var group in _parameterGroups.Where(item => item.Visible))
            {
                foreach (var parameter in group.Parameters.Where(item => item.Visible && item.Enabled))
                {
                    if (_updateFunctions.ContainsKey(parameter.ClearSymbol))
                    {
                        _updateFunctions[parameter.ClearSymbol]();
                    }
                }
            }
        }
        
        /// <summary>
        /// Validates part.
        /// </summary>
        /// <param name="menuName">Menu name.</param>
        public IList<string> Validate(string menuName)
        {
            // Collects one message per visible parameter that has errors, using only its first
            // error; the list is empty when everything validates.
            var errors = new List<string>();
            foreach (var group in ParameterGroups.Where(item => item.Visible))
            {
                foreach (var parameter in group.Parameters.Where(item => item.Visible))
                {
                    if (parameter.Errors.Count > 0)
                    {
                        errors.Add(string.Format(Texts.CurvedBridge_ValidateErrors_Part,
                                menuName, NameSpecificShort, parameter.ClearSymbol, parameter.Name, parameter.Errors[0]));
                    }
                }
            }
            return errors;
        }

        public void UpdateErrors()
        {
            foreach (var group in _parameterGroups)
            {
                foreach (var parameter in group.Parameters)
                {
                    var errors = parameter["Value"];
                }
            }
        }

        /// <summary>
        /// Updates other parts.
        /// </summary>
        /// <param name="partName">Part name.</param>
        public void UpdateParts(string partName)
        {
            // Looks up a sibling part by menu name in the grandparent's parts, takes the first
            // match, and lets it refresh its layout-dependent values from this part; no match does
            // nothing.
            var part = Parent.Parent.Parts.FirstOrDefault(item => item.MenuName == partName);
            if (part != null)
            {
                part.UpdateLayoutDependentParameters(this);
            }
        }

        public override bool? UpdateValueDependentParameters(ParameterViewModel parameter)
        {
            var update = base.UpdateValueDependentParameters(parameter);
            return update != false ? update : false;
        }

        #endregion.
    }
}
