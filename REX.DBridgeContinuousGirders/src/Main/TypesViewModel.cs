using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Types list view model.
    /// </summary>
    public class TypesViewModel : BaseViewModel, IDataErrorInfo
    {
        // Fields.
        private string _name;
        private BridgePartViewModel _parent;
        private ObservableCollection<TypeViewModel> _types;
        private TypeReference _reference;
        private TypeViewModel _selectedType;
        private double _width;

        /// <summary>
        /// Gets or sets types references.
        /// </summary>
        public TypeReference Reference
        {
            get { return _reference; }
            set
            {
                if (_reference != value)
                {
                    _reference = value;
                    OnPropertyChanged("Reference");
                }
            }
        }

        /// <summary>
        /// Gets or sets width.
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
                    // The part's type row height depends on the sum of the type widths, so the
                    // parent is told when a width changes.
                    _parent.OnPropertyChanged("TypesHeight");
                }
            }
        }

        /// <summary>
        /// Gets or sets visible.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    OnPropertyChanged("Visible");
                    _parent.OnPropertyChanged("TypesHeight");
                    _parent.OnPropertyChanged("TypesScroll");
                }
            }
        }

        /// <summary>
        /// Gets if this item is enabled by default.
        /// </summary>
        public bool DefaultEnabled => _defaultEnabled;

        /// <summary>
        /// Gets or sets if this item is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (value != _enabled)
                {
                    _enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }

        /// <summary>
        /// Gets index of currently selected type.
        /// </summary>
        public int SelectedIndex => _selectedType != null ? _types.IndexOf(_selectedType) : -1;

        /// <summary>
        /// Gets types count.
        /// </summary>
        public int Count => _types.Count;

        /// <summary>
        /// Gets type name.
        /// </summary>
        public string Name => _name;

        /// <summary>
        /// Gets element description.
        /// </summary>
        public string Description => _selectedType?.Description;

        /// <summary>
        /// Gets types list.
        /// </summary>
        public ObservableCollection<TypeViewModel> Types
        {
            get { return _types; }
            protected set
            {
                if (_types != value)
                {
                    _types = value;
                    SelectedType = _types.FirstOrDefault();
                    OnPropertyChanged("Types");
                }
            }
        }

        /// <summary>
        /// Gets or sets selected type.
        /// </summary>
        public TypeViewModel SelectedType
        {
            get { return _selectedType; }
            set
            {
                // A null value is ignored, so a type stays selected.
                if (value != null && _selectedType != value)
                {
                    // A type that is not in this list is matched by image or by description, so a
                    // type taken from another part can select its equivalent here.
                    if (_types.Contains(value))
                    {
                        _selectedType = value;
                    }
                    else
                    {
                        _selectedType = _types.FirstOrDefault(item => item.Image == value.Image || item.Description == value.Description);
                    }
                    OnPropertyChanged("SelectedType");
                    OnPropertyChanged("Description");
                    // Every real change of selection is sent on to the owning part, which may
                    // rebuild its parameters.
                    OnTypeChange();
                }
            }
        }
        private bool _enabled = true, _defaultEnabled = true, _visible = true;

        /// <summary>
        /// Initializes a new instance of TypesViewModel type.
        /// </summary>
        public TypesViewModel()
        {
            _name = Texts.CurvedBridge_UnknownType;
            Types = new ObservableCollection<TypeViewModel>();
        }

        /// <summary>
        /// Initializes a new instance of TypesViewModel type.
        /// </summary>
        public TypesViewModel(TypesViewModel source, BridgePartViewModel parent, bool enabled = true, bool visible = true)
        {
            _name = source.Name;
            _parent = parent;
            _enabled = _defaultEnabled = enabled;
            _visible = visible;

            // Shares the source's TypeViewModel items rather than copying them, so their Visible
            // flags are shared too.
            Types = new ObservableCollection<TypeViewModel>(source._types);
            // Matches by description, because the source's selection is an item object that may
            // not be in this list. It throws if the source has no selection.
            SelectedType = _types.FirstOrDefault(item => item.Description == source._selectedType.Description);
        }

        /// <summary>
        /// Initializes a new instance of TypesViewModel type.
        /// </summary>
        public TypesViewModel(BridgePartViewModel parent, string name, IEnumerable<TypeViewModel> types,
            bool enabled = true, bool visible = true, int selectedIndex = 0)
        {
            _parent = parent;
            _name = name;
            _enabled = _defaultEnabled = enabled;
            _visible = visible;

            Types = new ObservableCollection<TypeViewModel>(types);
            // Index 0 is skipped because the Types setter already selected the first item.
            if (selectedIndex > 0 && selectedIndex < Types.Count)
            {
                SelectedType = Types[selectedIndex];
            }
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
                    case "Name": return ValidateName();
                    case "Types": return ValidateTypes();
                    default: return Texts.CurvedBridge_WrongProperty;
                }
            }
        }

        /// <summary>
        /// Validates name.
        /// </summary>
        /// <returns>Type name validation error.</returns>
        protected virtual string ValidateName()
        {
            return string.IsNullOrWhiteSpace(_name) ? Texts.CurvedBridge_WrongName_Empty : null;
        }

        /// <summary>
        /// Validates types.
        /// </summary>
        /// <returns>Types validation error.</returns>
        protected virtual string ValidateTypes()
        {
            return _types == null ? Texts.CurvedBridge_WrongTypes_Null : null;
        }

        /// <summary>
        /// Notifies about type change.
        /// </summary>
        protected virtual void OnTypeChange()
        {
            _parent.OnTypeChange(this);
        }

        #endregion.

        /// <summary>
        /// Updates from source.
        /// </summary>
        public void UpdateFromSource()
        {
            if (_reference != null && _reference.Type != ReferenceType.None)
            {
                switch (_reference.Type)
                {
                    case ReferenceType.Auto: break;
                    case ReferenceType.First:
                        var firstPart = _parent.Parent.Parts.FirstOrDefault();
                        if (firstPart != null)
                        {
                            // Param is the index of the type list on the referenced part; its
                            // selection index is applied to this list, so both lists must be
                            // ordered the same way.
                            SelectedType = _types[firstPart.Types[(int)_reference.Param].SelectedIndex];
                        }
                        break;
                    case ReferenceType.Previous:
                        // The first part has no previous part, so its selection is left as it is.
                        var index = _parent.Parent.Parts.IndexOf(_parent);
                        if (index > 0)
                        {
                            SelectedType = _types[_parent.Parent.Parts[index - 1].Types[(int)_reference.Param].SelectedIndex];
                        }
                        break;
                    case ReferenceType.This:
                        // Guards only the type list index. A selected index of -1 on the
                        // referenced list would still fail.
                        if (_parent.Types.Count > (int)_reference.Param)
                        {
                            SelectedType = _types[_parent.Types[(int)_reference.Param].SelectedIndex];
                        }
                        break;
                }
            }
        }
    }
}
