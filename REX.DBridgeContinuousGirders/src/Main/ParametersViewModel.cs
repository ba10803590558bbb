/*
 * Base for view models that own groups of parameters. Parameters call
 * UpdateValueDependentParameters when their value changes. Once _complete is true, that call runs
 * the Action registered in _updateFunctions under the parameter's ClearSymbol. The descriptor
 * methods are empty virtual hooks for derived classes, and both visibility flags default to true.
 */
using BrinoZa.Core;
using REX.Common;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Base class for view models wrapping descriptor items which has size parameters.
    /// </summary>
    public class ParametersViewModel : BaseViewModel, IDataErrorInfo
    {
        #region Data members
        /// <summary>
        /// Until this is true, value changes run no update functions, so assignments made while
        /// parameters are being built do not cascade; this class only reads the flag.
        /// </summary>
        protected bool _complete;
        protected ObservableCollection<ParameterGroupViewModel> _parameterGroups;
        /// <summary>
        /// Keyed by a parameter's ClearSymbol, holding the action to run when that parameter's
        /// value changes; a symbol can map to only one action.
        /// </summary>
        protected Dictionary<string, Action> _updateFunctions;
        #endregion

        #region Set/Get

        /// <summary>
        /// The view of the collection of the parameters.
        /// </summary>
        public ObservableCollection<ParameterGroupViewModel> ParameterGroups
        {
            get { return _parameterGroups; }
            protected set
            {
                if (value != _parameterGroups)
                {
                    _parameterGroups = value;
                    OnPropertyChanged("ParameterGroups");
                }
            }
        }

        public Dictionary<string, Action> UpdateFunctions
        {
            get { return _updateFunctions; }
        }

        /// <summary>
        /// Visibility of the names of the parameters.
        /// </summary>
        public virtual bool NameVisibility
        {
            get { return true; }
        }

        /// <summary>
        /// Visibility of the codes of the parameters.
        /// </summary>
        public virtual bool CodeVisibility
        {
            get { return true; }
        }
        #endregion

        #region Constructor
        public ParametersViewModel()
        {
            _parameterGroups = new ObservableCollection<ParameterGroupViewModel>();
            _updateFunctions = new Dictionary<string, Action>();
        }
        #endregion

        #region IDataErrorInfo Implementation

        public virtual void GetActualDescriptor()
        { }

        public virtual void CreateDescriptor(BridgeDescriptor bridgeDescriptor)
        { }

        public virtual void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
        { }

        /// <summary>
        /// Update Descriptor
        /// </summary>
        public virtual void UpdateDescriptor(bool force = false)
        { }

        public virtual void UpdateDescriptor(string parameterName, bool force = false)
        { }

        public string Error
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get
            {
                // Only ParameterGroups is validated; any other column name returns the
                // wrong-property text.
                if (columnName == "ParameterGroups")
                {
                    return ValidateParameterGroups();
                }
                return Texts.CurvedBridge_WrongProperty;
            }
        }

        protected virtual string ValidateParameterGroups()
        {
            // A present collection is valid even when it is empty.
            if (_parameterGroups != null)
            {
                return null;
            }
            return Texts.CurvedBridge_WrongParameters_Null;
        }
        #endregion

        #region Behavior
        /// <summary>
        /// Returns three states: false while the view model is not yet complete, true when an
        /// update function ran, and null when none is registered for the parameter's symbol.
        /// </summary>
        public virtual bool? UpdateValueDependentParameters(ParameterViewModel parameter)
        {
            if (_complete)
            {
                if (_updateFunctions.ContainsKey(parameter.ClearSymbol))
                {
                    // The action runs inside the parameter's value setter, so an exception it
                    // throws propagates to whoever assigned the value.
                    _updateFunctions[parameter.ClearSymbol]();
                    return true;
                }
                return null;
            }
            return false;
        }
        #endregion
    }
}
