/*
 * Wraps a corridor region so it can be listed and selected, exposing its NameRange.
 */
using CorridorModel;

namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    public class RegionViewModel : BaseViewModel
    {
        protected Region _model;

        public RegionViewModel(Region model)
        {
            _model = model;
        }

        public Region Model
        {
            get
            {
                return _model;
            }
            set
            {
                if (_model != value)
                {
                    _model = value;
                    // A null property name follows the INotifyPropertyChanged convention for all
                    // properties changed, so NameRange refreshes too if BaseViewModel passes it
                    // through unchanged.
                    OnPropertyChanged(null);
                }
            }
        }

        public string NameRange
        {
            get
            {
                return _model.NameRange;
            }
        }
    }
}
