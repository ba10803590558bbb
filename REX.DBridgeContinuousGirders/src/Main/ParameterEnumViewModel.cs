/*
 * Parameter whose variants are all members of the given value's enum type; changes are detected by
 * integer value, then notified while visible and reported to the parent.
 */
using System;
using System.Collections.Generic;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Provides functionality for parameters with enumerated values.
    /// </summary>
    public class ParameterEnumViewModel : ParameterVariantsViewModel
    {
        #region Constructors
        /// <summary>
        /// Members are listed in GetEnumValues order. A null value throws on GetType, and a
        /// non-enum type would give an empty list.
        /// </summary>
        protected static IList<object> InitValues(Enum value)
        {
            List<object> result = new List<object>();
            Type type = value.GetType();
            if (type != null && type.IsEnum)
            {
                foreach (var item in type.GetEnumValues())
                {
                    result.Add(item);
                }
            }
            return result;
        }
        public ParameterEnumViewModel(ParametersViewModel parent, string name, string symbol, Enum value, bool visible = true, bool enabled = true, Action updateFunc = null)
            : base(parent, name, symbol, value, InitValues(value), visible, enabled, updateFunc)
        {
        }
        #endregion

        #region Get/Set
        public Enum Value
        {
            get { return (Enum)_value; }
            set
            {
                // Comparing integer values makes two members with the same underlying value count
                // as equal, so switching between such aliases is ignored; underlying values
                // outside the int range throw in Convert.ToInt32.
                if (Convert.ToInt32(value) != Convert.ToInt32(Value))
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
