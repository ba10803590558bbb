/*
 * Boolean parameter with the two variants true and false. Its Value setter stores the new value,
 * raises the notification only while the parameter is visible, and always asks the parent to run
 * value-dependent updates, so hidden parameters still drive their dependents.
 */
using System;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Provides functionality for parameters with boolean values.
    /// </summary>
    class ParameterBoolViewModel : ParameterVariantsViewModel
    {
        #region Constructors
        public ParameterBoolViewModel(ParametersViewModel parent, string name, string symbol, bool value, bool visible = true, bool enabled = true, Action updateFunc = null)
            : base(parent, name, symbol, value, new object[]{true, false}, visible, enabled, updateFunc)
        {
        }
        #endregion

        #region Get/Set
        public bool Value 
        { 
            // Unboxing requires _value to hold a bool; any other stored type throws.
            get { return (bool)_value; }
            set 
            {
                if (value != Value)
                {
                    _value = value;
                    if (_visible)
                    {
                        OnPropertyChanged("Value");
                    }
                    _parent.UpdateValueDependentParameters(this);
                }
            } 
        }
        #endregion
    }
}
