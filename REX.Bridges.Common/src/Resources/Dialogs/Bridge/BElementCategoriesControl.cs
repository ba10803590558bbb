/*
 * Flow panel showing one combo-box control per visible category type of the bound element. It
 * hides itself while it has no child controls. Setting Element moves the PropertyChanged
 * subscription from the previous element to the new one, then disposes the old category controls
 * and builds new ones. Later changes to the element's Categories property trigger an incremental
 * refresh. Child controls are never added directly: they follow the CategoryControlsCore binding
 * list, whose ListChanged handler adds, removes or clears controls to mirror each change to the
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    public class BElementCategoriesControl : BFlowLayoutPanel
    {
        public BElementCategoriesControl()
        {
            InitializeControl();
        }

        public BElementCategoriesControl(BExtension extension)
            : base(extension)
        {
            InitializeControl();
        }

        private void InitializeControl()
        {
            // Starts hidden; OnControlAdded shows the panel once the first category control
            // arrives.
            Visible = false;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (Controls.Count > 0)
                Visible = true;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (Controls.Count < 1)
                Visible = false;
        }

        protected virtual void OnElementChanged()
        {
            // Disposes every current control before clearing the list; Clear raises a Reset, and
            // the Reset handler empties Controls.
            foreach (BElementCategoryControl categoryControl in CategoryControlsCore)
            {
                categoryControl.Dispose();
            }
            CategoryControlsCore.Clear();

            // Detaches from the previously bound element so it no longer triggers refreshes here.
            if (PrevElement != null)
            {
                PrevElement.PropertyChanged -= OnElementPropertyChanged;
            }

            if (Element != null)
            {
                Element.PropertyChanged += OnElementPropertyChanged;

                RefreshCategoryControls();
            }

            // Recorded last so the next element change can detach from this element.
            PrevElement = Element;
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Categories")
            {
                RefreshCategoryControls();
            }
        }

        public virtual void RefreshCategoryControls()
        {
            if (Element != null)
            {
                // Copy of the existing controls. Each control matched to a still-visible category
                // is removed from the copy, so only stale controls remain. For example, with
                // existing types A and B and visible types A and C: A is kept, C is created, and B
                // is left in the copy, then removed and disposed.
                List<BElementCategoryControl> localCategoryControlsCore = new List<BElementCategoryControl>(CategoryControlsCore);

                foreach (BElementCategory elementCategory in Element.GetVisibleCategories())
                {
                    bool found = false;
                    // Matches by category type, not by value, so a control whose type stays
                    // visible is kept even if the chosen category changed; that control updates
                    // its own selection.
                    foreach (BElementCategoryControl categoryControl in CategoryControlsCore)
                    {
                        if (categoryControl.ElementCategoryType.Equals(elementCategory.ElementCategoryType))
                        {
                            found = true;
                            localCategoryControlsCore.Remove(categoryControl);
                            break;
                        }
                    }
                    if (!found)
                    {
                        BElementCategoryControl categoryControl = new BElementCategoryControl(Element, elementCategory);
                        // Adding raises ItemAdded, which puts the new control into Controls.
                        CategoryControlsCore.Add(categoryControl);
                    }
                }

                foreach (BElementCategoryControl categoryControl in localCategoryControlsCore)
                {
                    // Removing raises ItemDeleted, so the control leaves Controls before it is
                    // disposed.
                    CategoryControlsCore.Remove(categoryControl);
                    categoryControl.Dispose();
                }
            }
            else
            {
                foreach (BElementCategoryControl categoryControl in CategoryControlsCore)
                {
                    categoryControl.Dispose();
                }

                CategoryControlsCore.Clear();
            }
        }

        protected virtual void OnCategoryControlsListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // NewIndex is the list position; the control is appended to Controls, so both
                    // keep the same order as long as only this handler changes them.
                    Controls.Add(CategoryControlsCore[e.NewIndex]);
                    break;
                case ListChangedType.ItemDeleted:
                    Control removeControl = null;

                    // Walks the children to the one at the deleted item's list index, relying on
                    // Controls being in list order; if no child is at that position, nothing is
                    // removed.
                    int count = 0;
                    foreach (BElementCategoryControl control in Controls.AsEnumerable<BElementCategoryControl>())
                    {
                        if (count == e.NewIndex)
                        {
                            removeControl = control;
                            break;
                        }
                        count++;
                    }
                    if (removeControl != null)
                            Controls.Remove(removeControl);
                    break;
                case ListChangedType.Reset:
                    Controls.Clear();
                    break;
            }
        }

        public virtual BElement Element
        {
            get { return _Element; }
            set
            {
                // Compares by reference, so assigning the same element again triggers no rebuild.
                if (!object.ReferenceEquals(_Element, value))
                {
                    _Element = value;
                    OnElementChanged();
                }
            }
        }

        protected virtual BindingList<BElementCategoryControl> CategoryControlsCore
        {
            get
            {
                // Created on first access, with the ListChanged handler attached once, so every
                // later list change is mirrored into Controls.
                if (_CategoryControlsCore == null)
                {
                    _CategoryControlsCore = new BindingList<BElementCategoryControl>();
                    _CategoryControlsCore.ListChanged += OnCategoryControlsListChanged;
                }
                return _CategoryControlsCore;
            }
        }

        protected virtual BElement PrevElement { get; set; }

        /// <summary>The Element property.</summary>
        private BElement _Element = null;
        private BindingList<BElementCategoryControl> _CategoryControlsCore = null;

    }
}
