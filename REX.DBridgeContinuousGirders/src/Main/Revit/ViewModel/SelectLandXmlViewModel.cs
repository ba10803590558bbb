/*
 * View model for picking one of several stored LandXml corridor models. It exposes the models as
 * Values, the chosen one as SelectedValue, and localized caption, message and label texts for the
 * selection window.
 */
using CorridorModel;
using REX.DBridgeContinuousGirders.Resources.Strings;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace REX.DBridgeContinuousGirders.Main.Revit.ViewModel
{
    public class SelectLandXmlViewModel : BaseViewModel
    {
        protected ObservableCollection<Model> _landXmls;
        protected Model _landXmlName;

        public SelectLandXmlViewModel()
            : this(new Model[] { })
        {
        }

        /// <summary>
        /// The list is copied into an observable collection and its first model is preselected; an
        /// empty list leaves the selection null.
        /// </summary>
        public SelectLandXmlViewModel(IList<Model> codes)
        {
            _landXmls = new ObservableCollection<Model>(codes);
            _landXmlName = _landXmls.FirstOrDefault();
        }

        public string Caption { get { return Texts.CurvedBridge_LoadCorridor_SelectLandXml_Caption; } }
        public string Message { get { return Texts.CurvedBridge_LoadCorridor_SelectLandXml_Message; } }
        public string Name { get { return Texts.CurvedBridge_LoadCorridor_SelectLandXml_Name; } }

        public Model SelectedValue
        {
            get { return _landXmlName; }
            set
            {
                // Assigning the model that is already selected does nothing and raises no
                // notification.
                if (_landXmlName != value)
                {
                    _landXmlName = value;
                    OnPropertyChanged("RoadEndCode");
                }
            }
        }

        public ObservableCollection<Model> Values { get { return _landXmls; } }
    }
}
