/*
 * Wraps an Alignment for binding and exposes its Name. Replacing Model raises a change notice for
 * Model only, not for Name.
 */
using REX.DBridgeRoadDataModel.ProfileRoad;
using CorridorModel;

namespace REX.DBridgeContinuousGirders.Main.ViewModel
{
    public class AlignmentViewModel : BaseViewModel
    {
        protected Alignment _model;
        public AlignmentViewModel(Alignment model)
        {
            _model = model;
        }
        public Alignment Model { get { return _model; } set { if (_model != value) { _model = value; OnPropertyChanged(); } } }

        public string Name { get { return _model.Name; } }
    }
}
