/*
 * Fixed-size panel with a label showing a category type's text above an image combo box listing
 * that type's categories for one element. The constructor adds one item per category value and
 * keeps a map from category to item. It then hides items the element rejects as invalid and
 * selects the given category. User selections are pushed to the element through Element.Update.
 * The element's CategoriesChanged and InvalidCategoriesChanged events flow the other way: both
 * reselect the element's current category of this type, and the latter also re-filters the items.
 * Dispose detaches both handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using REX.Bridges.Common;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.ObjectBuilder;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Controls.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public class BElementCategoryControl : BPanel
    {
        public BElementCategoryControl(BElement element, BElementCategory elementCategory)
        {
            // In design mode nothing is built, and every field stays null.
            if (!DesignMode)
            {
                this._Element = element;
                _Element.InvalidCategoriesChanged += new ListChangedEventHandler(_Element_InvalidCategoriesChanged);
                this._ElementCategoryType = elementCategory.ElementCategoryType;
                _Element.CategoriesChanged += new ListChangedEventHandler(_Element_CategoriesChanged);

                _ImageComboBox = new BImageComboBox<BElementCategory>();
                _Label = new BLabel();
                _ImageComboBoxItemsCore = new Dictionary<BElementCategory, BImageComboBoxItem<BElementCategory>>();

                // Width fits the combo box plus its horizontal margin and the panel padding; the
                // label width is then derived from it.
                Width = _ImageComboBox.Width + _ImageComboBox.Margin.Horizontal +
                        Padding.Horizontal;

                _Label.AutoSize = true;

                int paddingTop = Padding.Top + _Label.Margin.Top;
                int paddingLeft = Padding.Left + _Label.Margin.Left;
                _Label.Location = new Point(paddingLeft, paddingTop);

                // Pinning the minimum and maximum width to the inner width makes the auto-sized
                // label wrap inside the panel, up to 200 pixels high.
                int labelWidth = Width - Padding.Horizontal - _Label.Margin.Horizontal;
                _Label.MaximumSize = new Size(labelWidth, 200);
                _Label.MinimumSize = new Size(labelWidth, 0);
                _Label.Text = ElementCategoryType.Text;

                // Height stacks the padding, the label's preferred height and the combo height,
                // each with its vertical margin; MaximumSize and MinimumSize then freeze this
                // size.
                Height = Padding.Vertical + _ImageComboBox.Height + _ImageComboBox.Margin.Vertical +
                         _Label.PreferredHeight + _Label.Margin.Vertical;

                MaximumSize = Size;
                MinimumSize = Size;

                // Places the combo directly below the label: top padding, then the label's margins
                // and height, then the combo's own top margin.
                int paddingTop2 = Padding.Top + _Label.Margin.Vertical + _Label.PreferredHeight + _ImageComboBox.Margin.Top;
                int paddingLeft2 = Padding.Left + _ImageComboBox.Margin.Left;
                _ImageComboBox.Location = new Point(paddingLeft2, paddingTop2);

                // Every category of the type gets an item, even invalid ones; the dictionary keeps
                // them all for later re-adding. Values must not repeat a category, because
                // Dictionary.Add throws on a duplicate key.
                foreach (BElementCategory category in ElementCategoryType.Values)
                {
                    Image image = element.Bridge.GetCategoryComboImage(category);
                    string text = element.Bridge.GetCategoryComboText(category);

                    BImageComboBoxItem<BElementCategory> item = new BImageComboBoxItem<BElementCategory>(image, category, text);

                    _ImageComboBox.AddItem(item);

                    _ImageComboBoxItemsCore.Add(category, item);
                }

                // Removes the items of invalid categories before the initial selection is made.
                RefreshVisibleItems();

                // Selects before the SelectedIndexChanged handler is attached, so the initial
                // selection does not call Element.Update.
                _ImageComboBox.SelectItem(elementCategory);

                _ImageComboBox.SelectedIndexChanged += OnImageComboBoxSelectedIndexChanged;

                Controls.Add(_Label);
                Controls.Add(_ImageComboBox);
            }
        }

        void _Element_CategoriesChanged(object sender, ListChangedEventArgs e)
        {
            BElementCategory category = null;
            // Keeps the last category of this type in the element's list; if there is none,
            // SelectItem receives null.
            foreach (BElementCategory elementCategory in _Element.Categories)
            {
                if (elementCategory.ElementCategoryType.Equals(_ElementCategoryType))
                {
                    category = elementCategory;
                }
            }
            _ImageComboBox.SelectItem(category);
        }

        void _Element_InvalidCategoriesChanged(object sender, ListChangedEventArgs e)
        {
            // Re-filters first, so a newly valid category is back in the combo before it is
            // selected.
            RefreshVisibleItems();

            BElementCategory category = null;
            foreach (BElementCategory elementCategory in _Element.Categories)
            {
                if (elementCategory.ElementCategoryType.Equals(_ElementCategoryType))
                {
                    category = elementCategory;
                }
            }
            _ImageComboBox.SelectItem(category);
        }

        protected virtual void OnImageComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The item's Tag holds the category. Update runs only when the element lacks that
            // category, so reselections made from the element's own events do not call Update
            // again.
            BElementCategory category = (BElementCategory)_ImageComboBox.SelectedItem.Tag;

            if (!Element.Categories.Contains(category))
            {
                Element.Update(category);
            }
        }

        protected virtual void RefreshVisibleItems()
        {
            foreach (KeyValuePair<BElementCategory, BImageComboBoxItem<BElementCategory>> pair in ImageComboBoxItemsCore)
            {
                // Makes the combo hold exactly the valid categories: valid items that are missing
                // are added, and invalid items that are present are removed.
                if (Element.IsValidCategory(pair.Key))
                {
                    if (!ImageComboBox.Items.Contains(pair.Value))
                        ImageComboBox.AddItem(pair.Value);
                }
                else
                {
                    if (ImageComboBox.Items.Contains(pair.Value))
                        ImageComboBox.RemoveItem(pair.Value);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _Element != null)
            {
                // Removing a handler through a new delegate instance works because delegate
                // removal matches by target and method.
                _Element.InvalidCategoriesChanged -= new ListChangedEventHandler(_Element_InvalidCategoriesChanged);
                _Element.CategoriesChanged -= new ListChangedEventHandler(_Element_CategoriesChanged);
            }
            base.Dispose(disposing);
        }

        public virtual BImageComboBox<BElementCategory> ImageComboBox
        {
            get { return _ImageComboBox; }
        }

        public virtual BElement Element
        {
            get { return _Element; }
        }

        public virtual IBElementCategoryType ElementCategoryType
        {
            get { return _ElementCategoryType; }
        }

        protected virtual Dictionary<BElementCategory, BImageComboBoxItem<BElementCategory>> ImageComboBoxItemsCore
        {
            get { return _ImageComboBoxItemsCore; }
        }

        private BImageComboBox<BElementCategory> _ImageComboBox;

        private BLabel _Label;

        private BElement _Element;
        private IBElementCategoryType _ElementCategoryType;
        private Dictionary<BElementCategory, BImageComboBoxItem<BElementCategory>> _ImageComboBoxItemsCore;
    }
}
