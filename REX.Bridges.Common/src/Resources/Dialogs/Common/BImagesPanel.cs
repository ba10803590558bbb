/*
 * Shows a list of images as a grid of thumbnails above the main image area inherited from
 * BImagePanel, and the current Image marks the selected thumbnail. The mutators keep ImagesCore
 * and ToolTipTexts as parallel lists of the same length and order, then call
 * PresetBoundsAndPadding, which sizes the grid and pushes the top of ImagePadding down by its
 * height. GetIndex and GetBounds map between points and indexes using the same cell size, so hit
 * testing, tooltips and painting agree. With one image or none, ThumbnailBounds is empty and no
 * thumbnails are painted.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BImagesPanel : BImagePanel
    {
        #region Constructors

        public BImagesPanel()
            : base() 
        {
            InitializeControl();
        }

        public BImagesPanel(BExtension extension) 
            : base() 
        {
            InitializeControl();
        }

        private void InitializeControl()
        {
        }

        #endregion Constructors

        #region Public

        /// <summary>
        /// Wraps the image in an array so it goes through the batch bookkeeping; a null image is
        /// stored as an entry, not skipped.
        /// </summary>
        public virtual void Add(Image image)
        {
            Add(new Image[] { image });
        }

        /// <summary>
        /// Appends each image with an empty tooltip text and recomputes the grid. When the panel
        /// was empty before and now has images, the first one becomes the current Image. A null
        /// sequence adds nothing but still recomputes the layout.
        /// </summary>
        public virtual void Add(IEnumerable<Image> images)
        {
            int wasCount = Images.Count;
            if (images != null)
            {
                foreach (Image image in images)
                {
                    ImagesCore.Add(image);
                    ToolTipTexts.Add(string.Empty);
                }
            }
            PresetBoundsAndPadding();
            // This re-enters the Image setter, but Images[0] is already in the list, so it is not
            // added again.
            if (wasCount < 1 && Images.Count > 0) { Image = Images[0]; }
        }

        /// <summary>
        /// The cast makes overload resolution pick the IEnumerable version instead of this method
        /// calling itself.
        /// </summary>
        public virtual void Add(params Image[] images)
        {
            Add((IEnumerable<Image>)images);
        }

        /// <summary>
        /// Empties both parallel lists and collapses the grid; the current Image is not reset here.
        /// </summary>
        public virtual void Clear() 
        {
            ImagesCore.Clear();
            ToolTipTexts.Clear();
            PresetBoundsAndPadding();
        }

        public virtual void Insert(int index, Image image)
        {
            Insert(index, new Image[] { image });
        }

        /// <summary>
        /// Advancing index keeps the given order, so inserting A, B at 1 into [X, Y] gives [X, A,
        /// B, Y]. Each tooltip text goes in at the same position so texts stay aligned with their
        /// images. Unlike Add, this does not change the current Image.
        /// </summary>
        public virtual void Insert(int index, IEnumerable<Image> images)
        {
            foreach (Image image in images)
            {
                ImagesCore.Insert(index, image);
                ToolTipTexts.Insert(index, string.Empty);
                index++;
            }
            PresetBoundsAndPadding();
        }

        public virtual void Insert(int index, params Image[] images)
        {
            Insert(index, (IEnumerable<Image>)images);
        }

        public virtual void Remove(Image image)
        {
            Remove(new Image[] { image });
        }

        /// <summary>
        /// The position is read before removing because List.Remove drops the first match, the same
        /// entry IndexOf reports, so the tooltip text removed belongs to that image. Images not in
        /// the list leave both lists unchanged.
        /// </summary>
        public virtual void Remove(IEnumerable<Image> images)
        {
            foreach (Image image in images)
            {
                int index = Images.IndexOf(image);
                ImagesCore.Remove(image);
                if (index > -1) { ToolTipTexts.RemoveAt(index); }
            }
            PresetBoundsAndPadding();
        }

        public virtual void Remove(params Image[] images)
        {
            Remove((IEnumerable<Image>)images);
        }

        #endregion Public

        #region Protected

        /// <summary>
        /// The grid exists only when there is more than one image. The top padding is rebuilt from
        /// ImagePaddingTop each time, not from the current padding, so repeated calls do not keep
        /// adding height. Example with the default 96x96 size and 4 margin: each cell is 104
        /// square. With Width 424, 420 pixels hold 4 columns, so 4 images fill exactly
        /// 1 row. That gives a grid 104 high and a top padding of
        /// ImagePaddingTop + 104.
        /// </summary>
        protected virtual void PresetBoundsAndPadding()
        {
            // In this class it is called only from Add, Clear, Insert and Remove, so resizing or
            // changing ThumbnailSize or ThumbnailMargin does not move the grid until the next such
            // call.
            if (Images.Count > 1)
            {
                int itemWidth = ThumbnailSize.Width + ThumbnailMargin.Horizontal;
                int itemHeight = ThumbnailSize.Height + ThumbnailMargin.Vertical;
                // Columns are the whole cells that fit in Width less 2 pixels on each side, at
                // least 1 so a narrow panel does not divide by zero. Rows are rounded up, so 5
                // images in 4 columns give 2 rows, 208 high.
                double horizontalRowCount = (double)Images.Count / System.Math.Max(1, (Width - 4) / itemWidth);
                int boundsHeight = itemHeight * (int)System.Math.Ceiling(horizontalRowCount);
                // The bounds width, Width - 4, matches the width used for the column count, so
                // GetIndex and GetBounds get the same column count from ThumbnailBounds.Width.
                ThumbnailBoundsCore = new Rectangle(ImagePadding.Left + 2, ImagePaddingTop + 2, Width - 4, boundsHeight);
                ImagePadding = new Padding(ImagePadding.Left, ImagePaddingTop + boundsHeight, ImagePadding.Right, ImagePadding.Bottom);
            }
            else
            {
                ThumbnailBoundsCore = Rectangle.Empty;
                ImagePadding = new Padding(0, ImagePaddingTop, 0, 0);
            }
        }

        #region Layout

        /// <summary>
        /// Returns the index under a client point, or -1 outside the grid or past the last image.
        /// With the grid at (2, 2), width 420 and 104-pixel cells, point (220, 110) gives offsets
        /// 218 and 108, column 2, row 1, index 1 * 4 + 2 = 6, which is -1 unless there are at least
        /// 7 images.
        /// </summary>
        public virtual int GetIndex(Point point)
        {
            int result = -1;
            if (ThumbnailBounds.Contains(point))
            {
                int itemWidth = ThumbnailSize.Width + ThumbnailMargin.Horizontal;
                int itemHeight = ThumbnailSize.Height + ThumbnailMargin.Vertical;
                int pointX = point.X - ThumbnailBounds.X;
                int pointY = point.Y - ThumbnailBounds.Y;
                int columnCount = System.Math.Max(1, ThumbnailBounds.Width / itemWidth);
                int columnIndex = pointX / itemWidth;
                int rowIndex = pointY / itemHeight;
                result = rowIndex * columnCount + columnIndex;
                if (result >= Images.Count) { result = -1; }
            }
            return result;
        }

        /// <summary>
        /// Reverse of GetIndex, then shrunk by ThumbnailMargin to the thumbnail itself. With 4
        /// columns and 104-pixel cells, index 5 is column 1, row 1, so it starts 108 pixels right
        /// of and below the grid origin and is 96 by 96. Returns Rectangle.Empty for one image or
        /// an index out of range.
        /// </summary>
        public virtual Rectangle GetBounds(int index)
        {
            Rectangle result = Rectangle.Empty;
            if (Images.Count > 1 && index > -1 && index < Images.Count)
            {
                int itemWidth = ThumbnailSize.Width + ThumbnailMargin.Horizontal;
                int itemHeight = ThumbnailSize.Height + ThumbnailMargin.Vertical;
                int columnCount = System.Math.Max(1, ThumbnailBounds.Width / itemWidth);
                int pointX = (index % columnCount) * itemWidth;
                int pointY = (index / columnCount) * itemHeight;
                result = new Rectangle(pointX + ThumbnailBounds.Left + ThumbnailMargin.Left,
                                       pointY + ThumbnailBounds.Top + ThumbnailMargin.Top,
                                       itemWidth - ThumbnailMargin.Horizontal,
                                       itemHeight - ThumbnailMargin.Vertical);
            }
            return result;
        }

        #endregion Layout

        #region SelectedIndex

        /// <summary>
        /// Compares by reference and returns the first matching position, or -1 when Image is not
        /// in the list.
        /// </summary>
        protected virtual int GetSelectedIndexCore()
        {
            int result = -1;
            int index = -1;
            foreach (Image image in ImagesCore)
            {
                index++;
                if (Image == image) { result = index; break; }
            }
            return result;
        }

        /// <summary>
        /// The selection is stored as the Image itself, so the index must lie within Images.
        /// </summary>
        protected virtual void SetSelectedIndexCore(int value)
        {
            Image = Images[value];
        }

        #endregion SelectedIndex

        #region ToolTip

        /// <summary>
        /// Texts are indexed in step with Images; an empty text means no tooltip is shown for that
        /// thumbnail.
        /// </summary>
        public virtual void SetToolTipText(int index, string value)
        {
            ToolTipTexts[index] = value;
        }

        public virtual string GetToolTipText(int index)
        {
            return ToolTipTexts[index];
        }

        #endregion ToolTip

        #region Events

        /// <summary>
        /// Clicks outside any thumbnail leave the selection as it is.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = GetIndex(e.Location);
            if (index > -1) { Image = Images[index]; }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (ToolTipCore != null) { ToolTipCore.Hide(this); }
        }

        /// <summary>
        /// The tooltip is placed 24 pixels below the cursor, whose position is read again here.
        /// Over a thumbnail with empty text the current tooltip is left as is; off the grid it is
        /// hidden.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ToolTipCore != null) 
            {
                Point mousePosition = PointToClient(MousePosition);
                int index = GetIndex(mousePosition);
                if (index > -1)
                {
                    string toolTipText = GetToolTipText(index);
                    if (!string.IsNullOrEmpty(toolTipText))
                    {
                        mousePosition = new Point(mousePosition.X, mousePosition.Y + 24);
                        ToolTipCore.Show(toolTipText, this, mousePosition);
                    }
                }
                else
                {
                    ToolTipCore.Hide(this);
                }
            }
        }

        /// <summary>
        /// Each cell is filled, the image stretched into it, then outlined, using the selected
        /// colours for the cell matching the current Image. Brushes and pens are disposed after the
        /// loop.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Images.Count > 1)
            {
                int selectedIndex = GetSelectedIndexCore();
                int index = -1;
                Brush backBrush = new SolidBrush(ThumbnailBackgroundColor);
                Pen borderPen = new Pen(ThumbnailBorderColor);
                Brush selectedBackBrush = new SolidBrush(SelectedThumbnailBackgroundColor);
                Pen selectedBorderPen = new Pen(SelectedThumbnailBorderColor);
                foreach (Image image in Images)
                {
                    index++;
                    Rectangle bounds = GetBounds(index);
                    Brush currentBackBrush = index == selectedIndex ? selectedBackBrush : backBrush;
                    e.Graphics.FillRectangle(currentBackBrush, bounds);
                    e.Graphics.DrawImage(image, bounds);
                    Pen currentBorderPen = index == selectedIndex ? selectedBorderPen : borderPen;
                    e.Graphics.DrawRectangle(currentBorderPen, bounds);
                }
                backBrush.Dispose();
                borderPen.Dispose();
                selectedBackBrush.Dispose();
                selectedBorderPen.Dispose();
            }
        }

        #endregion Events

        #endregion Protected

        #region Properties

        /// <summary>
        /// Setting an image not yet in the list appends it first, so a newly set image becomes a
        /// member of Images.
        /// </summary>
        public override Image Image
        {
            get { return base.Image; }
            set
            {
                if (value != null && !Images.Contains(value)) { Add(value); }
                base.Image = value;
            }
        }

        /// <summary>
        /// PresetBoundsAndPadding adds the grid height to this value; a change takes effect on the
        /// next list change.
        /// </summary>
        [DefaultValue(0)]
        public virtual int ImagePaddingTop
        {
            get { return _ImagePaddingTop; }
            set { _ImagePaddingTop = value; }
        }
        private int _ImagePaddingTop;

        #region Images

        protected virtual List<Image> ImagesCore
        {
            get 
            {
                if (_ImagesCore == null) 
                {
                    _ImagesCore = new List<Image>();
                }
                return _ImagesCore;
            }
        }
        private List<Image> _ImagesCore;

        /// <summary>
        /// Created once over ImagesCore; it reflects later changes to that list.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Collections.ObjectModel.ReadOnlyCollection<Image> Images 
        {
            get
            {
                if (_Images == null)
                {
                    _Images = ImagesCore.AsReadOnly();
                }
                return _Images;
            }
        }
        private System.Collections.ObjectModel.ReadOnlyCollection<Image> _Images;

        #endregion Images

        #region SelectedIndex

        /// <summary>
        /// Derived from Image on every read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedIndex
        {
            get { return GetSelectedIndexCore(); }
            set { SetSelectedIndexCore(value); }
        }

        [DefaultValue(typeof(Color), "Transparent")]
        public virtual Color SelectedThumbnailBackgroundColor
        {
            get { return _SelectedThumbnailBackgroundColor; }
            set { _SelectedThumbnailBackgroundColor = value; }
        }
        private Color _SelectedThumbnailBackgroundColor = Color.Transparent;

        [DefaultValue(typeof(Color), "Black")]
        public virtual Color SelectedThumbnailBorderColor
        {
            get { return _SelectedThumbnailBorderColor; }
            set { _SelectedThumbnailBorderColor = value; }
        }
        private Color _SelectedThumbnailBorderColor = Color.Black;

        #endregion SelectedIndex

        #region Thumbnails

        [DefaultValue(typeof(Size), "96, 96")]
        public virtual Size ThumbnailSize
        {
            get { return _ThumbnailSize; }
            set { _ThumbnailSize = value; }
        }
        private Size _ThumbnailSize = new Size(96, 96);

        /// <summary>
        /// Set by PresetBoundsAndPadding; ThumbnailBounds exposes it read-only.
        /// </summary>
        protected virtual Rectangle ThumbnailBoundsCore
        {
            get { return _ThumbnailBoundsCore; }
            set { _ThumbnailBoundsCore = value; }
        }
        private Rectangle _ThumbnailBoundsCore;

        [Browsable(false)]
        public virtual Rectangle ThumbnailBounds
        {
            get { return _ThumbnailBoundsCore; }
        }

        [DefaultValue(typeof(Padding), "4, 4, 4, 4")]
        public virtual Padding ThumbnailMargin
        {
            get { return _ThumbnailMargin; }
            set { _ThumbnailMargin = value; }
        }
        private Padding _ThumbnailMargin = new Padding(4);


        [DefaultValue(typeof(Color), "Transparent")]
        public virtual Color ThumbnailBackgroundColor
        {
            get { return _ThumbnailBackgroundColor; }
            set { _ThumbnailBackgroundColor = value; }
        }
        private Color _ThumbnailBackgroundColor = Color.Transparent;

        [DefaultValue(typeof(Color), "Transparent")]
        public virtual Color ThumbnailBorderColor
        {
            get { return _ThumbnailBorderColor; }
            set { _ThumbnailBorderColor = value; }
        }
        private Color _ThumbnailBorderColor = Color.Transparent;

        #endregion Thumbnails

        #region ToolTip

        /// <summary>
        /// Taken from the hosting BExtensionForm and cached once found; without such a form it
        /// stays null and the lookup repeats on each access.
        /// </summary>
        protected virtual ToolTip ToolTipCore
        {
            get 
            {
                if (_ToolTipCore == null)
                {
                    BExtensionForm form = FindForm() as BExtensionForm;
                    if (form != null) { _ToolTipCore = form.ToolTip; }
                }
                return _ToolTipCore;
            }
        }
        private ToolTip _ToolTipCore;

        protected virtual List<string> ToolTipTexts
        {
            get 
            {
                if (_ToolTipTexts == null)
                {
                    _ToolTipTexts = new List<string>();
                }
                return _ToolTipTexts;
            }
        }
        private List<string> _ToolTipTexts;

        #endregion ToolTip
        #endregion Properties
    }
}
