/*
 * Bounded integer parameter, generic over the integer type, with int and uint subclasses that only
 * fix T. The value is kept boxed in the base _value and checked against _minValue and _maxValue by
 * PropertyValidationHelper.ValidateInt. Changing either bound re-raises Value while the parameter
 * is visible, so the bound control re-validates. The subclass constructors repeat assignments the
 * generic constructors have already made, and the equality checks turn the repeats into no-ops.
 */
using REX.DBridgeContinuousGirders.Resources.Strings;
using System;

namespace REX.DBridgeContinuousGirders.Main
{
    public class ParameterIntViewModel : ParameterIntegerViewModel<int>
    {
        public ParameterIntViewModel()
        { }

        public ParameterIntViewModel(ParameterIntViewModel source) : base(source)
        {
            // The base copy constructor has already copied both bounds, so these assignments find
            // equal values and raise nothing.
            MinValue = source._minValue;
            MaxValue = source._maxValue;
        }

        /// <summary>
        /// The defaults span the whole int range, so without explicit bounds any int passes
        /// validation.
        /// </summary>
        public ParameterIntViewModel(ParametersViewModel parent, string name, string symbol, int value = 0, int minValue = int.MinValue, int maxValue = int.MaxValue, bool visible = true, bool enabled = true, Action updateFunc = null)
            : base(parent, name, symbol, value, minValue, maxValue, visible, enabled, updateFunc)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Value = value;
        }
    }

    public class ParameterUIntViewModel : ParameterIntegerViewModel<uint>
    {
        public ParameterUIntViewModel()
        { }

        public ParameterUIntViewModel(ParameterUIntViewModel source) : base(source)
        {
            MinValue = source._minValue;
            MaxValue = source._maxValue;
        }

        /// <summary>
        /// The uint default minimum is 0, so the lower bound only matters when it is set higher.
        /// </summary>
        public ParameterUIntViewModel(ParametersViewModel parent, string name, string symbol, uint value = 0, uint minValue = uint.MinValue, uint maxValue = uint.MaxValue, bool visible = true, bool enabled = true, Action updateFunc = null)
            : base(parent, name, symbol, value, minValue, maxValue, visible, enabled, updateFunc)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Value = value;
        }
    }

    public class ParameterIntegerViewModel<T> : ParameterViewModel where T : struct, IComparable, IFormattable, IConvertible
    {
        #region Data members
        protected T _minValue;
        protected T _maxValue;
        #endregion

        #region Get/Set
        public T MinValue
        {
            get { return _minValue; }
            set
            {
                // Equals on the boxed struct compares values, so assigning the current bound
                // raises nothing.
                if (!value.Equals(_minValue))
                {
                    _minValue = value;
                    OnPropertyChanged("MinValue");
                    if (_visible)
                    {
                        OnPropertyChanged("Value");
                    }
                }
            }
        }
        public T MaxValue
        {
            get { return _maxValue; }
            set
            {
                if (!value.Equals(_maxValue))
                {
                    _maxValue = value;
                    OnPropertyChanged("MaxValue");
                    if (_visible)
                    {
                        OnPropertyChanged("Value");
                    }
                }
            }
        }
        public T Value
        {
            // The unboxing cast needs _value to hold exactly T; for example a boxed int in a uint
            // parameter throws InvalidCastException.
            get { return (T)_value; }
            set
            {
                // SetValue runs only on a real change, so re-assigning the current value raises
                // nothing.
                if (!value.Equals(Value))
                {
                    SetValue(value);
                }
            }
        }
        #endregion

        #region Constructors

        public ParameterIntegerViewModel()
        { }

        public ParameterIntegerViewModel(ParameterIntegerViewModel<T> source) : base(source)
        {
            MinValue = source._minValue;
            MaxValue = source._maxValue;
        }

        public ParameterIntegerViewModel(ParametersViewModel parent, string name, string symbol, T value, T minValue, T maxValue, bool visible = true, bool enabled = true, Action updateFunc = null)
            : base(parent, name, symbol, value, visible, enabled, updateFunc)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Value = value;
        }
        #endregion

        #region Overriden methods

        /// <summary>
        /// Integer parameters have no unit or scale to recompute, so nothing needs to happen when
        /// the parent changes.
        /// </summary>
        protected override void UpdateParentDependentParameters()
        {
        }
        #endregion

        #region IDataErrorInfo implementation

        /// <summary>
        /// The bounds never report their own error and the parent property is always valid; every
        /// other column falls back to the base validation.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "Parent":
                        return null;
                    case "MinValue":
                    case "MaxValue":
                        return null;
                    default:
                        return base[columnName];
                }
            }
        }

        /// <summary>
        /// Checks against the raw bound fields, so the property notifications have no effect on
        /// which bounds are used.
        /// </summary>
        public override string ValidateValue()
        {
            return PropertyValidationHelper.ValidateInt(Value, _minValue, _maxValue, _name);
        }

        #endregion
    }
}
