using REX.DBridgeContinuousGirders.Resources.Strings;
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Types list view model.
    /// </summary>
    public class TypeViewModel : BaseViewModel, IDataErrorInfo
    {
        // Fields.
        private BitmapImage _image;
        private string _description;
        private bool _visible = true;

        /// <summary>
        /// Gets or sets if element is visible.
        /// </summary>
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

        /// <summary>
        /// Gets element image.
        /// </summary>
        public BitmapImage Image => _image;

        /// <summary>
        /// Gets element description.
        /// </summary>
        public string Description => _description;

        /// <summary>
        /// Initializes a new instance of TypeViewModel type.
        /// </summary>
        public TypeViewModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of TypeViewModel type.
        /// </summary>
        /// <param name="image">Element image.</param>
        /// <param name="description">Element description.</param>
        public TypeViewModel(BitmapImage image, string description)
        {
            _image = image;
            _description = description;
        }

        #region IDataErrorInfo Members.

        /// <summary>
        /// Gets IDataErrorInfo.Error object that is returned when there are errors for this object.
        /// </summary>
        public string Error => null;

        /// <summary>
        /// Gets IDataErrorInfo.this object that is returned when specific property is validated.
        /// </summary>
        public string this[string columnName]
        {
            get 
            { 
                switch (columnName)
                {
                    // The binding reads errors for Image and Description; any other property name
                    // is reported as a wrong property.
                    case "Image": return ValidateImage();
                    case "Description": return ValidateDescription();
                    default: return Texts.CurvedBridge_WrongProperty;
                }
            }
        }

        /// <summary>
        /// Validates image.
        /// </summary>
        private string ValidateImage()
        {
            return _image == null ? Texts.CurvedBridge_WrongImage_Null : null;
        }

        /// <summary>
        /// Validates description.
        /// </summary>
        private string ValidateDescription()
        {
            return string.IsNullOrWhiteSpace(_description) ? Texts.CurvedBridge_WrongDescription_Empty : null;
        }
        #endregion.
    }
}
