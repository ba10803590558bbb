/*
 * Holds a named group of parameter view models with two independent flags, Visible and Display,
 * and reports validation through IDataErrorInfo. The name and parameter list are set at
 * construction; afterwards only code in the same assembly can change Name, and only derived types
 * can change Parameters.
 */
using CommandHandlers;
using REX.DBridgeContinuousGirders.Main.ViewModel.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System.ComponentModel;

namespace REX.DBridgeContinuousGirders.Main
{
	public class ParameterGroupViewModel : BaseViewModel, IDataErrorInfo
	{
		private bool _visible = true;

        private bool _display = true;

        private string _name;

        private ObservableCollection<ParameterViewModel> _parameters;

        public bool Display
		{
			get { return _display; }
			set
			{
				if (value != _display)
				{
					_display = value;
					OnPropertyChanged("Display");
				}
			}
		}

		public bool Visible
		{
			get { return _visible; }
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
		{
			get { return _name; }
			internal set
			{
				if (_name != value)
				{
					_name = value;
					OnPropertyChanged("Name");
				}
			}
		}

		public ObservableCollection<ParameterViewModel> Parameters
		{
			get { return _parameters; }
			protected set
			{
				if (_parameters != value)
				{
					_parameters = value;
					OnPropertyChanged("Parameters");
				}
			}
		}

		public ParameterGroupViewModel()
		{
			_name = Texts.CurvedBridge_UnknownParameter;
			_parameters = new ObservableCollection<ParameterViewModel>();
		}

		/// <summary>
		/// The new collection holds the same parameter objects as the source; Display is not taken
		/// from the source and stays true.
		/// </summary>
		public ParameterGroupViewModel(ParameterGroupViewModel source)
		{
			_name = source._name;
			Parameters = new ObservableCollection<ParameterViewModel>(source._parameters);
			Visible = source._visible;
		}

		/// <summary>
		/// Parameters and Visible are set through their properties, so change notices fire even
		/// during construction.
		/// </summary>
		public ParameterGroupViewModel(string name, IEnumerable<ParameterViewModel> parameters, bool visilble = true)
		{
			_name = name;
			Parameters = new ObservableCollection<ParameterViewModel>(parameters);
			Visible = visilble;
		}

		public string Error => null;

        /// <summary>
        /// Visible always passes, Name must not be blank or whitespace, and Parameters must not be
        /// null; every other name, Display included, returns the wrong-property message. Error is
        /// always null.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                case "Visible":
                    return null;
                case "Name":
                    return ValidateName();
                case "Parameters":
                    return ValidateParameters();
                default:
                    return REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_WrongProperty;
                }
            }
        }

        /// <summary>
        /// Derived types may override this to apply their own name rule.
        /// </summary>
        protected virtual string ValidateName()
		{
			if (string.IsNullOrWhiteSpace(_name))
			{
				return REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_WrongName_Empty;
			}
			return null;
		}

		protected virtual string ValidateParameters()
		{
			if (_parameters == null)
			{
				return REX.DBridgeContinuousGirders.Resources.Strings.Texts.CurvedBridge_WrongParameters_Null;
			}
			return null;
		}
	}
}
