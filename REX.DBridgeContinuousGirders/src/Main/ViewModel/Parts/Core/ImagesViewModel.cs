/*
 * Wraps a list of bitmaps for display as a single row or a single column, according to the
 * orientation of the parent parts view model. CreateImagesCollection turns a list of image lists
 * into one view model per inner list, all with the same parent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using REX.DBridgesBeamsGirder.Main.ViewModel;
using BrinoZa.Core;
using Strings = REX.DBridgeContinuousGirders.Resources.Strings.Texts;
using Forms = System.Windows.Forms;

namespace REX.DBridgeContinuousGirders.Main.ViewModel.Parts.Core
{
    public class ImagesViewModel : BaseViewModel
    {
        protected BridgePartsViewModel _parent;

        protected bool _orientation;

        protected ObservableCollection<BitmapImage> _images;

        public BridgePartsViewModel Parent
        {
            get
            {
                return _parent;
            }
        }

        public ObservableCollection<BitmapImage> Images
        {
            get
            {
                return _images;
            }
            protected set
            {
                if (_images != value)
                {
                    _images = value;
                    OnPropertyChanged("Images");
                }
            }
        }

        /// <summary>
        /// With _orientation true the images stack in one column: three images give 1 column and 3
        /// rows, while false gives 3 columns and 1 row.
        /// </summary>
        public int ColumnsInner
        {
            get
            {
                return _orientation ? 1 : _images.Count;
            }
        }

        public int RowsInner
        {
            get
            {
                return _orientation ? _images.Count : 1;
            }
        }

        public ImagesViewModel(BridgePartsViewModel parent, IList<BitmapImage> images)
        {
            _parent = parent;

            // Orientation is read once here, so later changes on the parent do not reach
            // ColumnsInner or RowsInner.
            _orientation = parent.Orientation;

            _images = new ObservableCollection<BitmapImage>(images);
        }

        public static ObservableCollection<ImagesViewModel> CreateImagesCollection(BridgePartsViewModel parts, List<List<BitmapImage>> images)
        {
            var collection = new ObservableCollection<ImagesViewModel>();

            foreach (IList<BitmapImage> image in images)
            {
                collection.Add(new ImagesViewModel(parts, image));
            }

            return collection;
        }
    }
}
