/*
 * Represents one named, symbol-labelled parameter row with a value, enabled and visible state, and
 * change notifications. Its parent ParametersViewModel is told of every value change and keeps one
 * update action per symbol. Validation follows IDataErrorInfo: the indexer checks a column and
 * SetErrors keeps the latest message per key for Errors. A SourceParameter ties the value to
 * another bridge part's parameter; UpdateFromSource copies it, and while linked the parameter
 * stays disabled.
 */
using REX.Controls.WPF.Common;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace REX.DBridgeContinuousGirders.Main;

public class ParameterViewModel : BaseWithDescriptorViewModel, IDataErrorInfo
{
    protected bool _enabled = true;
    protected bool _visible = true;

    protected bool _defaultEnabled = true;
    protected ParameterReference _sourceParameter = new();
    protected ParametersViewModel _parent;
    protected string _name;
    protected string _symbol;
    protected string _error;
    protected object _value;

    /// <summary>
    /// Latest error message per property key; keys without an error are removed rather than stored
    /// as null.
    /// </summary>
    protected Dictionary<string, string> _errors = new();

    public ReadOnlyCollection<string> Errors
    {
        // A fresh array is built on each read, so the returned collection does not follow later
        // errors.
        get => new(_errors.Values.Where(item => item != null).ToArray());
    }

    public bool NameVisibility
    {
        get
        {
            if (_parent == null)
                return true;
            return _parent.NameVisibility;
        }
    }

    public double NameWidth
    {
        get
        {
            if (!NameVisibility)
                return 0;
            // The width collapses to 0 when the name is hidden; the code column below works the
            // same way with 40, and without a parent names show while codes do not.
            return 200;
        }
    }

    public bool CodeVisibility
    {
        get
        {
            if (_parent != null)
                return _parent.CodeVisibility;
            return false;
        }
    }

    public double CodeWidth
    {
        get
        {
            if (!CodeVisibility)
                return 0;
            return 40;
        }
    }

    public ParameterReference SourceParameter
    {
        get
        { return _sourceParameter; }
        internal set
        {
            if (_sourceParameter != value)
            {
                _sourceParameter = value;
                OnPropertyChanged(nameof(SourceParameter));
            }
            // Enabled is recomputed on every assignment, even an unchanged one: no reference
            // restores DefaultEnabled, any other kind locks the parameter.
            if (_sourceParameter.Type == ReferenceType.None)
                Enabled = DefaultEnabled;
            else
                Enabled = false;
        }
    }

    public ParametersViewModel Parent
    {
        get { return _parent; }
        internal set
        {
            if (_parent != value)
            {
                _parent = value;
                // Dependent parameters are refreshed before the change is announced, and only when
                // a parent is attached.
                if (_parent != null)
                {
                    UpdateParentDependentParameters();
                }
                OnPropertyChanged(nameof(Parent));
            }
        }
    }

    public bool DefaultEnabled
    {
        get
        { return _defaultEnabled; }
        internal set
        {
            if (value != _defaultEnabled)
            {
                _defaultEnabled = value;
                OnPropertyChanged("DefaultEnabled");
            }
        }
    }

    public bool ReadOnly
    {
        get
        {
            return !_enabled;
        }
    }

    public bool Enabled
    {
        get { return _enabled; }
        set
        {
            if (value != _enabled)
            {
                _enabled = value;
                OnPropertyChanged("Enabled");
                // ReadOnly is derived from Enabled, so both names are raised.
                OnPropertyChanged("ReadOnly");
            }
        }
    }

    public bool Visible
    {
        get
        {
            return _visible;
        }
        set
        {
            if (value != _visible)
            {
                _visible = value;
                OnPropertyChanged("Visible");
            }
        }
    }

    public string Name
    { get { return _name; } }
    public string ClearSymbol
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(_symbol))
                return _symbol;
            return string.Empty;
        }
    }
    public string Symbol
    {
        get
        {
            // A symbol "L" gives "L=", while null or whitespace gives an empty string.
            if (!string.IsNullOrWhiteSpace(_symbol))
                return _symbol + "=";
            return string.Empty;
        }
    }
    public object Value
    {
        get
        {
            return _value;
        }
        set
        {
            if (value != _value)
            {
                SetValue(value);
            }
        }
    }

    protected void SetValue(object value)
    {
        _value = value;
        // Hidden parameters skip the notification but still make the parent refresh dependent
        // parameters.
        if (_visible)
            OnPropertyChanged(nameof(Value));
        if (_parent != null)
            _parent.UpdateValueDependentParameters(this);
    }

    protected BridgeLayoutViewModel Layout
    {
        get
        {
            // Walks part, its parent, that parent's parent and its Bridge; any missing link, or a
            // parent that is not a bridge part, yields null.
            var bridgePart = _parent as BridgePartViewModel;
            if (bridgePart != null)
            {
                if (bridgePart.Parent != null)
                {
                    if (bridgePart.Parent.Parent != null)
                    {
                        if (bridgePart.Parent.Parent.Bridge != null)
                        {
                            return bridgePart.Parent.Parent.Bridge;
                        }
                    }
                }
            }
            return null;
        }
    }

    public ParameterViewModel()
    {
        _name = Texts.CurvedBridge_UnknownParameter;
        _symbol = string.Empty;
    }

    public ParameterViewModel(ParameterViewModel source)
    {
        _name = source._name;
        _symbol = source._symbol;
        // Value, Enabled and Visible go through their setters while no parent is set, so no parent
        // refresh runs; parent, source link and errors are not copied.
        Value = source._value;
        Enabled = source._enabled;
        _defaultEnabled = source._defaultEnabled;
        Visible = source._visible;
    }

    public ParameterViewModel(
        ParametersViewModel parent, string name, string symbol, object value, bool visible = true, bool enabled = true, System.Action updateFunc = null)
    {
        // The parent comes first so the update action can be registered with it and the initial
        // Value assignment reaches UpdateValueDependentParameters.
        _parent = parent;
        _name = name;
        _symbol = symbol;
        SetUpdateFunction(updateFunc);
        Value = value;
        // The initial enabled state also becomes the default restored when a source link is
        // cleared.
        _defaultEnabled = Enabled = enabled;
        Visible = visible;
    }

    public void SetUpdateFunction(System.Action updateFunc)
    {
        // Needs both an action and a parent; the first action registered for a symbol is kept and
        // later ones are ignored.
        if (updateFunc != null && _parent != null)
        {
            if (!_parent.UpdateFunctions.ContainsKey(_symbol))
                _parent.UpdateFunctions.Add(_symbol, updateFunc);
        }
    }

    public string Error
    {
        get { return null; }
    }

    public virtual string this[string columnName]
    {
        get
        {
            // Unknown columns record a wrong-property message under the shared key Default.
            if (columnName == "Name")
                return SetErrors(columnName, PropertyValidation.Validate(columnName, _name));
            else if (columnName == "Symbol")
                return SetErrors(columnName, PropertyValidation.Validate(columnName, _symbol));
            else if (columnName == "Value")
                return SetErrors(columnName, ValidateValue());
            else
                return SetErrors("Default", Texts.CurvedBridge_WrongProperty);
        }
    }

    /// <summary>
    /// Null means valid; subclasses override this to check the value.
    /// </summary>
    public virtual string ValidateValue()
    {
        return null;
    }

    public override void UpdateDescriptor()
    {
        if (_parent != null)
            _parent.UpdateDescriptor(ClearSymbol);
    }

    /// <summary>
    /// Hook run when a non-null parent is attached and, in PositionViewModel, when the pier
    /// changes; empty here.
    /// </summary>
    protected virtual void UpdateParentDependentParameters()
    {

    }

    public void UpdateFromSource()
    {
        if (_sourceParameter != null && _sourceParameter.Type != ReferenceType.None)
        {
            // Only parameters whose parent is a bridge part can follow a source; others are left
            // unchanged.
            var bridgePart = _parent as BridgePartViewModel;
            if (bridgePart != null)
            {
                switch (_sourceParameter.Type)
                {
                    case ReferenceType.First:
                        // The first part may be this part itself, in which case the value comes
                        // from its own parameter at Group and Param.
                        var firstPart = bridgePart.Parent.Parts.FirstOrDefault();
                        if (firstPart != null)
                        {
                            Value = firstPart.ParameterGroups[_sourceParameter.Group].Parameters[_sourceParameter.Param].Value;
                        }
                        break;
                    case ReferenceType.Previous:
                        var index = bridgePart.Parent.Parts.IndexOf(bridgePart);
                        // Index 0 has no predecessor and -1 means the part is not in the list;
                        // both leave the value unchanged. At index 2 with Group 1 and Param 3 the
                        // value comes from Parts[1].ParameterGroups[1].Parameters[3].
                        if (index > 0)
                        {
                            Value = bridgePart.Parent.Parts[index - 1].ParameterGroups[_sourceParameter.Group].Parameters[_sourceParameter.Param].Value;
                        }
                        break;
                    case ReferenceType.Auto:
                        {
                            // The owning part computes auto values and receives this parameter to
                            // set.
                            bridgePart.UpdateAuto(this);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }

    public string SetErrors(string key, string error)
    {
        if (error != null)
        {
            if (_errors.ContainsKey(key))
                _errors[key] = error;
            else
                _errors.Add(key, error);
        }
        else
        {
            if (_errors.ContainsKey(key))
                _errors.Remove(key);
        }
        // The error is returned as given so the indexer can pass it straight to the binding; null
        // clears that key.
        return error;
    }
}
