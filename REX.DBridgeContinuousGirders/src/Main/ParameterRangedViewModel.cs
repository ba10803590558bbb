/*
 * Numeric parameter whose value and bounds are stored in model units (the Inner properties) and
 * shown in a display unit. Reading the public properties multiplies by _scale and writing them
 * divides by it. Setting Unit recomputes _scale and _unitType through
 * UnitConverter2.ScaleFactorSet against the static model units, then re-raises Value. Validation
 * always works on the model-unit values.
 */
using CommonConverters;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System;
using System.Linq;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Provides functionality for parameters with any numeric values in the range. 
    /// </summary>
    public class ParameterRangedViewModel : ParameterViewModel
    {
        #region Static members
        /// <summary>
        /// The static model units are shared by all instances. Each instance caches its scale, so
        /// changing them affects only scales computed afterwards, when a Unit is set.
        /// </summary>
        protected static string       _modelLengthUnit = "ft";
        protected static string       _modelAngleUnit = "rad";
        protected static double       _doublePrecision = 1e-12;

        internal static string ModelLenghtUnit
        {
            get { return _modelLengthUnit; }
            set { _modelLengthUnit = value; }
        }
        internal static string ModelAngleUnit
        {
            get { return _modelAngleUnit; }
            set { _modelAngleUnit = value; }
        }
        #endregion

        #region Data members
        protected double                _minValue;
        protected double                _maxValue;
        /// <summary>
        /// With the default scale of 1, displayed and stored values are equal until a unit is
        /// applied.
        /// </summary>
        private   double                _scale = 1;
        private   string                _unit;
        /// <summary>
        /// ScaleFactorSet fills this through ref. UpdateParentDependentParameters treats 1 as
        /// length and 2 as angle.
        /// </summary>
        private   int                   _unitType;
        #endregion

        #region Get/Set
        public int UnitType
        {
            get { return _unitType; }
        }
        public static double DoublePrecision
        {
            get { return _doublePrecision; }
            internal set { _doublePrecision = value; }
        }
        public double MinValue 
        { 
            // Example with _scale 12: a stored bound of 2 reads as 24, and writing 36 stores 3.
            get { return _minValue * _scale; }
            set { MinValueInner = value / _scale; } 
        }
        internal double MinValueInner 
        {
            get { return _minValue; }
            set
            {
                // Exact double comparison, so any difference at all counts as a change.
                if (value != _minValue)
                {
                    _minValue = value;
                    OnPropertyChanged("MinValue");
                }
            }
        }
        public double MaxValue 
        { 
            get { return _maxValue * _scale; }
            set { MaxValueInner = value / _scale; }
        }
        internal double MaxValueInner
        {
            get { return _maxValue; }
            set
            {
                if (value != _maxValue)
                {
                    _maxValue = value;
                    OnPropertyChanged("MaxValue");
                }
            }
        }
        public double Value 
        { 
            // _value must hold a boxed double; the constructors seed it with NaN through the base
            // call.
            get { return (double)_value * _scale; }
            set { ValueInner = value / _scale; }
        }
        internal double ValueInner
        {
            get { return (double)_value; }
            set
            {
                // NaN compares unequal to everything, itself included, so assigning NaN always
                // counts as a change and always re-notifies.
                if ((double)_value != value)
                {
                    _value = value;
                    if (_visible)
                    {
                        OnPropertyChanged("Value");
                    }
                    // A parent is absent after the parameterless constructor, so the dependency
                    // update is skipped then.
                    if (_parent != null)
                    {
                        _parent.UpdateValueDependentParameters(this);
                    }
                }
            }
        }
        public double Scale 
        { 
            get { return _scale; } 
        }
        public string Unit
        {
            get { return _unit; }
            set
            {
                // A null or whitespace unit is ignored, keeping the previous unit and scale.
                if (value != _unit && !string.IsNullOrWhiteSpace(value))
                {
                    _unit = value;
                    // The scale is recomputed before the notifications, so a binding that re-reads
                    // Value already sees it in the new unit.
                    UpdateParentDependentParameters();
                    if (_visible)
                    {
                        OnPropertyChanged("Unit");
                        OnPropertyChanged("Value");
                    }
                }
            }
        }
        #endregion

        #region Constructors

        public ParameterRangedViewModel() 
        { }

        public ParameterRangedViewModel(ParameterRangedViewModel source) : base(source)
        {
            // Private fields are copied directly, bypassing the setters: nothing is notified and
            // the scale is taken over rather than recomputed.
            _scale = source._scale;
            _unitType = source._unitType;
            _unit = source._unit;
            _minValue = source._minValue;
            _maxValue = source._maxValue;
        }

        /// <summary>
        /// Create the instance of the <see cref="ParameterRangedViewModel"/> class.
        /// </summary>
        /// <param name="Parent">Reference to the parameters view model, which contains the parameter's item.</param>
        /// <param name="name">The name of parameter.</param>
        /// <param name="symbol">The symbol of parameter.</param>
        /// <param name="unit">Original display unit.</param>
        /// <param name="value">Original value of the parameter.</param>
        /// <param name="minValue">Original minimal value of the parameter.</param>
        /// <param name="maxValue">Original maximal value of the parameter.</param>
        public ParameterRangedViewModel(ParametersViewModel parent, string name, string symbol, string unit = "", double value = 0, double minValueInner = double.NegativeInfinity, double maxValueInner = double.PositiveInfinity, bool visible = true, bool enabled = true, Action updateFunc = null)
            : base(parent, name, symbol, double.NaN, visible, enabled, updateFunc)
        {
            // Unit is set first so the scale is known before Value divides by it. The value
            // argument is in display units, while the bounds are model units; with a scale of 12,
            // a value of 24 is stored as 2.
            Unit = unit;
            MinValueInner = minValueInner;
            MaxValueInner = maxValueInner;
            Value = value;
        }

        public ParameterRangedViewModel(ParametersViewModel parent, string name, string symbol, double valueInner = 0, string unit = "", double minValueInner = double.NegativeInfinity, double maxValueInner = double.PositiveInfinity, bool visible = true, bool enabled = true, Action updateFunc = null)
            : base(parent, name, symbol, double.NaN, visible, enabled, updateFunc)
        {
            // Unit is still applied first so the parameter gets its scale and unit type, even
            // though the value below is stored without it.
            Unit = unit;
            MinValueInner = minValueInner;
            MaxValueInner = maxValueInner;
            // ValueInner is assigned, so the argument is treated as a model value
            // and stored without scaling.
            ValueInner = valueInner;
        }

        #endregion

        #region Overriden methods

        protected override void UpdateParentDependentParameters()
        {
            // The model unit is picked from the current _unitType: 2 gives the angle unit, 1 the
            // length unit, anything else null. ScaleFactorSet may then update _unitType through
            // ref.
            _scale = UnitConverter2.ScaleFactorSet(ref _unitType, _unit, _unitType == 2 ? _modelAngleUnit : _unitType == 1 ? _modelLengthUnit : null);
        }
        #endregion

        #region IDataErrorInfo implementation

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "Parent":
                    case "Scale":
                        return null;
                    case "MinValue":
                    case "MaxValue":
                        // Bound fields report the Value's error, so a value out of range is
                        // flagged on the min and max fields as well.
                        return base["Value"];
                    case "Unit":
                        // A unit change re-runs the value check and records its result under the
                        // Unit column.
                        return SetErrors(columnName, ValidateValue());
                    default:
                        return base[columnName];
                }
            }
        }

        public override string ValidateValue()
        {
            // Compares the model value against the model bounds with a factor of 1, so the display
            // scale plays no part in the range check.
            return PropertyValidationHelper.ValidateRange(ValueInner, _unitType, MinValueInner, MaxValueInner, 1d, _unit, _name);
        }
        #endregion

        #region Behaviour
        public void SetUnit(UnitType type, string unit)
        {
            int typeID = (int)type;
            // A unit is applied only when it matches this parameter's unit type and is one of that
            // type's available units; an angle unit sent to a length parameter is ignored.
            if (_unitType == typeID && UnitConverter2.AvailableUnits(typeID).Contains(unit))
            {
                Unit = unit;
            }
        }
        #endregion
    }
}
