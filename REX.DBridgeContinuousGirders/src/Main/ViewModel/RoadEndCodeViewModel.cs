/*
 * Holds a list of road end codes with one selected value, which starts as the first code, along
 * with caption, message and name texts taken from the string resources.
 */
using REX.DBridgeContinuousGirders.Resources.Strings;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    public class RoadEndCodeViewModel : BaseViewModel
    {
        /// <summary>
        /// Filled once at construction; the class offers no way to replace it.
        /// </summary>
        protected ObservableCollection<string> _values;

        protected string _value;

        /// <summary>
        /// With no codes, Values is empty and SelectedValue starts as null.
        /// </summary>
        public RoadEndCodeViewModel() : this(new string[0])
        {
        }

        public RoadEndCodeViewModel(IList<string> codes)
        {
            _values = new ObservableCollection<string>(codes);

            _value = _values.FirstOrDefault();
        }

        public string Caption
        {
            get
            {
                return Texts.CurvedBridge_RoadEndCode_Caption;
            }
        }

        public string Message
        {
            get
            {
                return Texts.CurvedBridge_RoadEndCode_Message;
            }
        }

        public string Name
        {
            get
            {
                return Texts.CurvedBridge_RoadEndCode_Name;
            }
        }

        public string SelectedValue
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged("RoadEndCode");
                }
            }
        }

        public ObservableCollection<string> Values
        {
            get
            {
                return _values;
            }
        }
    }
}
