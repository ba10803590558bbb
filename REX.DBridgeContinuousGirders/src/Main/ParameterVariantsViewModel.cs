/*
 * Extends a parameter with a fixed list of allowed values and an optional WPF value converter, so
 * a view can bind to display forms of both the current value and the choices. Writes made through
 * ConvertedValue are converted back and stored through the hiding Value property, which notifies
 * only when visible and then asks the parent to refresh dependent parameters.
 */
using REX.DBridgeContinuousGirders.Resources.Strings;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace REX.DBridgeContinuousGirders.Main;
public class ParameterVariantsViewModel : ParameterViewModel
{
    protected IValueConverter _converter = null;
    protected ReadOnlyCollection<object> _values;

    public ParameterVariantsViewModel(
        ParametersViewModel parent, string name, string symbol, object value, IList<object> values, bool visible = true, bool enabled = true, System.Action updateFunc = null) :
        base(parent, name, symbol, value, visible, enabled, updateFunc)
    {
        // ReadOnlyCollection wraps the given list instead of copying it, so later changes to the
        // caller's list show through Values; a null list throws here.
        _values = new ReadOnlyCollection<object>(values);
    }

    public IValueConverter Converter
    {
        get
        {
            return _converter;
        }
        set
        {
            if (_converter != value)
            {
                _converter = value;
                OnPropertyChanged("Converter");
            }
        }
    }

    /// <summary>
    /// Hides the base Value, so code holding this object as a ParameterViewModel reaches the base
    /// setter instead; this setter calls the parent directly and so expects one to be set.
    /// </summary>
    public new object Value
    {
        get
        {
            return _value;
        }
        set
        {
            if (value != Value)
            {
                _value = value;
                if (_visible)
                    OnPropertyChanged("Value");
                _parent.UpdateValueDependentParameters(this);
            }
        }
    }

    public object ConvertedValue
    {
        get
        {
            if (_converter != null)
            {
                // The converter gets no target type or parameter and uses the current UI culture.
                return _converter.Convert(_value, null, null, System.Globalization.CultureInfo.CurrentUICulture);
            }
            return Value;
        }
        set
        {
            if (_converter != null)
            {
                Value = _converter.ConvertBack(value, null, null, System.Globalization.CultureInfo.CurrentUICulture);
            }
            else
                Value = value;
        }
    }

    public ReadOnlyCollection<object> Values
    {
        get { return _values; }
    }

    public ReadOnlyCollection<object> ConvertedValues
    {
        get
        {
            if (_converter != null)
            {
                // A new converted list is built on every read, in the order of Values.
                var convertedValues = new List<object>();
                foreach (var item in _values)
                {
                    convertedValues.Add(_converter.Convert(item, null, null, System.Globalization.CultureInfo.CurrentUICulture));
                }
                return new ReadOnlyCollection<object>(convertedValues);
            }
            return Values;
        }
    }

    public override string this[string columnName]
    {
        get
        {
            // Errors for this column are stored under the key ConvertedValue, apart from those for
            // Value.
            if (columnName == nameof(ConvertedValue))
            {
                return SetErrors(columnName, ValidateValue());
            }
            else
                return base[columnName];
        }
    }
}
