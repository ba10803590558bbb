/*
 * Shows a set of child controls either on a single bare panel, when one is registered, or as pages
 * of a TabControl, when two or more are. InnerListCore pairs each registered control with its
 * TabPage, and the page is null while the control sits on the single panel. InsertTab and
 * RemoveTab move the first control between the two hosts whenever the count crosses one, and they
 * show exactly one host at the end of each call. Each control's TextChanged is subscribed so its
 * page caption follows its Text. Both hosts are resized with the panel through GetSizeForNoShadow,
 * and a label in front shows EmptyText.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    using REX.Bridges.Common.Extension;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BTabPanel : BPanel
    {
        #region Fields

        private Label _TextLabel;

        private BSingleTabPanel _SingleTabPanelCore;

        private TabControl _TabControlCore;

        private List<KeyValuePair<Control, TabPage>> _InnerListCore;

        private TabControl.TabPageCollection _OwnerTabPagesCore;
        #endregion Fields
        #region Methods

        /// <summary>
        /// Enlarges the size only when visual styles are on: by 2x2 on OS major version 5 and by
        /// 2x1 on version 6, so 300x200 becomes 302x201 on version 6. Because the hosts sit at 0,0,
        /// the extra pixels fall past the panel's edge and are clipped.
        /// </summary>
        public static Size GetSizeForNoShadow(Size size)
        {
            if (Application.RenderWithVisualStyles)
            {
                switch (Environment.OSVersion.Version.Major)
                {
                    case 5: return new Size(size.Width + 2, size.Height + 2);
                    case 6: return new Size(size.Width + 2, size.Height + 1);
                }
            }
            return size;
        }

        public BTabPanel()
        {
            this.InitializeControl();
        }

        private void InitializeControl()
        {
            // Both hosts are created up front and stay children for the panel's lifetime. Only
            // their visibility and contents change.
            this._TabControlCore = new TabControl();
            this._SingleTabPanelCore = new BSingleTabPanel();
            this._TextLabel = new Label();

            this.SuspendLayout();

            this._TabControlCore.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this._TabControlCore.Location = Point.Empty;
            this._TabControlCore.Name = "_TabControlCore";
            this._TabControlCore.Size = GetSizeForNoShadow(this.Size);
            this._SingleTabPanelCore.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this._SingleTabPanelCore.Location = Point.Empty;
            this._SingleTabPanelCore.Name = "_SingleTabControl";
            this._SingleTabPanelCore.Size = GetSizeForNoShadow(this.Size);
            this._TextLabel.Location = new Point(10, 10);
            this._TextLabel.Name = "_TextLabel";
            this._TextLabel.AutoSize = true;

            // Paints the single panel's visual-style background into a 1x1 bitmap, with a
            // rectangle that covers pixel 0,0, then samples that pixel. The label's back color
            // therefore matches the page background. Without a renderer, the sampled pixel is the
            // bitmap's untouched initial color.
            Bitmap bitmap = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(bitmap);
            if (BSingleTabPanel.VisualStyleRendererCore != null)
            {
                BSingleTabPanel.VisualStyleRendererCore.DrawBackground(
                    graphics,
                    new Rectangle(-5, -5, 11, 11));
            }
            Color bgcolor = bitmap.GetPixel(0, 0);
            this._TextLabel.BackColor = bgcolor;

            // Added first, the label is at the front of the z-order, above both hosts.
            this.Controls.Add(_TextLabel);
            this.Controls.Add(_SingleTabPanelCore);
            this.Controls.Add(_TabControlCore);

            this.ResumeLayout(false);
        }

        #endregion Methods
        #region Overrides

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            this.BeginUpdate();

            // Each size is assigned only when it differs, so unchanged hosts trigger no extra
            // layout.
            Size szNoShadow = GetSizeForNoShadow(this.Size);

            if (this._SingleTabPanelCore.Size != szNoShadow)
            {
                this._SingleTabPanelCore.Size = szNoShadow;
            }

            if (this._TabControlCore.Size != szNoShadow)
            {
                this._TabControlCore.Size = szNoShadow;
            }

            this.EndUpdate(true);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Reapplies the same sizing each time the panel becomes shown. Hiding skips it.
            if (this.Visible)
            {
                this.BeginUpdate();

                Size szNoShadow = GetSizeForNoShadow(this.Size);

                if (this._SingleTabPanelCore.Size != szNoShadow)
                {
                    this._SingleTabPanelCore.Size = szNoShadow;
                }

                if (this._TabControlCore.Size != szNoShadow)
                {
                    this._TabControlCore.Size = szNoShadow;
                }

                this.EndUpdate(true);
            }
        }

        #endregion Overrides
        #region TabPanelCore

        /// <summary>
        /// A null array and null entries are skipped. Each remaining control is appended in order.
        /// </summary>
        public virtual void AddTab(params Control[] items)
        {
            if (items != null)
            {
                foreach (Control item in items)
                {
                    if (item != null)
                    {
                        this.AddTab(item);
                    }
                }
            }
        }

        public virtual void AddTab(Control item)
        {
            this.InsertTab(this.TabCount, item);
        }

        /// <summary>
        /// Precondition: item is non-null and index lies between 0 and TabCount, because
        /// List.Insert rejects anything outside that range. A control that is already registered is
        /// ignored without error.
        /// </summary>
        public virtual void InsertTab(int index, Control item)
        {
            bool bContains = false;

            foreach (KeyValuePair<Control, TabPage> tab in this.InnerListCore)
            {
                if (tab.Key == item)
                {
                    bContains = true;
                }

                if (bContains)
                {
                    break;
                }
            }

            if (!bContains)
            {
                item.TextChanged += this.OnControlTextChanged;

                KeyValuePair<Control, TabPage> tab = new KeyValuePair<Control, TabPage>();

                // Switching from single to tab mode: the one existing control gets its own page
                // first, so both controls end up as pages. Example: A alone, then InsertTab(0, B)
                // gives pages [B, A].
                if (this.InnerListCore.Count == 1)
                {
                    tab = this.InnerListCore[0];
                    this.InnerListCore.RemoveAt(0);

                    tab = new KeyValuePair<Control, TabPage>(tab.Key, new TabPage(tab.Key.Text));
                    tab.Key.Dock = DockStyle.Fill;
                    tab.Key.Parent = tab.Value;
                    tab.Value.Padding = BDefaultValue.Forms.BSingleTabPanel.BPadding;
                    tab.Value.UseVisualStyleBackColor = true;

                    this.InnerListCore.Add(tab);
                    this.OwnerTabPagesCore.Add(tab.Value);
                }

                if (this.InnerListCore.Count > 0)
                {
                    tab = new KeyValuePair<Control, TabPage>(item, new TabPage(item.Text));
                    tab.Key.Dock = DockStyle.Fill;
                    tab.Key.Parent = tab.Value;
                    tab.Value.Padding = BDefaultValue.Forms.BSingleTabPanel.BPadding;
                    tab.Value.UseVisualStyleBackColor = true;

                    this.InnerListCore.Insert(index, tab);

                    // An index equal to the page count appends, because TabPageCollection.Insert
                    // takes only existing positions.
                    if (index < this.OwnerTabPagesCore.Count)
                    {
                        this.OwnerTabPagesCore.Insert(index, tab.Value);
                    }
                    else
                    {
                        this.OwnerTabPagesCore.Add(tab.Value);
                    }
                }
                else
                {
                    // First control: no page is created. It is docked directly on the single
                    // panel.
                    tab = new KeyValuePair<Control, TabPage>(item, null);
                    tab.Key.Dock = DockStyle.Fill;
                    tab.Key.Parent = this._SingleTabPanelCore;
                    this.InnerListCore.Add(tab);
                }

                // The single panel is shown only when exactly one control is registered. Otherwise
                // the tab control is shown.
                bool visibleChanged = this.InnerListCore.Count == 1;

                this._SingleTabPanelCore.Visible = visibleChanged;
                this._TabControlCore.Visible = !visibleChanged;
            }
        }

        /// <summary>
        /// Unsubscribes every control, then empties the pair list, the pages and the single panel.
        /// Visibility of the two hosts is left as it was.
        /// </summary>
        public virtual void ClearTabs()
        {
            foreach (Control control in this.Tabs)
            {
                control.TextChanged -= this.OnControlTextChanged;
            }

            this.InnerListCore.Clear();
            this.OwnerTabPagesCore.Clear();
            this._SingleTabPanelCore.Controls.Clear();
        }

        public virtual bool ContainsTab(Control item)
        {
            foreach (KeyValuePair<Control, TabPage> tab in this.InnerListCore)
            {
                if (tab.Key == item)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual Control FindTab(Control control)
        {
            // Climbs from any nested control up to the ancestor that sits directly on the single
            // panel or on one of the tab control's pages. Example: a TextBox inside registered
            // control A resolves to A.
            for (; control.Parent != null; control = control.Parent)
            {
                if (control.Parent == this._SingleTabPanelCore || control.Parent is TabPage && control.Parent.Parent == this._TabControlCore)
                {
                    break;
                }
            }

            // If the climb reaches the top without meeting either host, the final ancestor is not
            // registered, so the result is null.
            if (!this.ContainsTab(control))
            {
                control = null;
            }

            return control;
        }

        public virtual bool RemoveTab(Control item)
        {
            KeyValuePair<Control, TabPage> tab = new KeyValuePair<Control, TabPage>();
            bool findTab = false;

            foreach (KeyValuePair<Control, TabPage> t in this.InnerListCore)
            {
                if (t.Key == item)
                {
                    findTab = true;
                }

                if (findTab)
                {
                    tab = t;
                    break;
                }
            }

            if (!findTab)
            {
                return false;
            }

            this.InnerListCore.Remove(tab);

            if (tab.Value != null)
            {
                this.OwnerTabPagesCore.Remove(tab.Value);
            }

            item.TextChanged -= this.OnControlTextChanged;

            // Switching back to single mode: the last remaining control leaves its page, all pages
            // are cleared, and it is reparented to the single panel with a null page. Example:
            // removing B from [A, B] leaves A alone on the single panel.
            bool removeAll = this.InnerListCore.Count == 1;

            if (removeAll)
            {
                tab = this.InnerListCore[0];

                this.OwnerTabPagesCore.Clear();
                this.InnerListCore.RemoveAt(0);

                tab = new KeyValuePair<Control, TabPage>(tab.Key, null);
                tab.Key.Parent = this._SingleTabPanelCore;

                this.InnerListCore.Add(tab);
            }

            // Once nothing is registered, the single panel is emptied, which detaches the control
            // that was removed last.
            if (this.InnerListCore.Count == 0)
            {
                this._SingleTabPanelCore.Controls.Clear();
            }

            // With zero controls left, removeAll is false, so the empty tab control is the visible
            // host.
            this._SingleTabPanelCore.Visible = removeAll;
            this._TabControlCore.Visible = !removeAll;

            return true;
        }

        public virtual bool RemoveTab(int index)
        {
            // An out-of-range index makes GetTab return null, which matches no registered key, so
            // the result is false.
            Control item = this.GetTab(index);

            return this.RemoveTab(item);
        }

        protected virtual Control GetSelectedTabCore()
        {
            // In tab mode, maps the tab control's selected page back to its control. In single
            // mode the only control counts as selected, and with none registered the result is
            // null.
            if (this.InnerListCore.Count > 1)
            {
                foreach (KeyValuePair<Control, TabPage> tab in this.InnerListCore)
                {
                    if (tab.Value == this._TabControlCore.SelectedTab)
                    {
                        return tab.Key;
                    }
                }
            }
            else if (this.InnerListCore.Count > 0)
            {
                return this.InnerListCore[0].Key;
            }

            return null;
        }

        protected virtual void SetSelectedTabCore(Control item)
        {
            KeyValuePair<Control, TabPage> tab = new KeyValuePair<Control, TabPage>();
            bool containsTab = false;

            foreach (KeyValuePair<Control, TabPage> tabs in this.InnerListCore)
            {
                if (tabs.Key == item)
                {
                    containsTab = true;
                }

                if (containsTab)
                {
                    tab = tabs;
                    break;
                }
            }

            // In single mode the page is null, so nothing is selected. Unregistered controls are
            // ignored as well.
            if (containsTab && tab.Value != null)
            {
                this._TabControlCore.SelectedTab = tab.Value;
            }
        }

        protected virtual void OnControlTextChanged(object sender, EventArgs e)
        {
            foreach (KeyValuePair<Control, TabPage> tab in this.InnerListCore)
            {
                if (tab.Key == sender)
                {
                    // A control in single mode has no caption to update. Its current Text is read
                    // when its page is created in InsertTab.
                    if (tab.Value != null)
                    {
                        tab.Value.Text = tab.Key.Text;
                    }

                    break;
                }
            }
        }

        protected virtual int GetSelectedIndexCore()
        {
            // Single mode always reports 0, tab mode reports the tab control's index, and an empty
            // panel reports -1.
            if (this.InnerListCore.Count == 1)
            {
                return 0;
            }
            else if (this.InnerListCore.Count > 1)
            {
                return this._TabControlCore.SelectedIndex;
            }

            return -1;
        }

        public virtual Control GetTab(int index)
        {
            // Walks the registered controls in list order and returns null for a negative index or
            // one past the end.
            int itemIndex = 0;
            foreach (Control item in this.Tabs)
            {
                if (itemIndex == index)
                {
                    return item;
                }
                itemIndex++;
            }

            return null;
        }

        protected virtual void SetSelectedIndexCore(int value)
        {
            // Negative values and single mode are ignored. Only the tab control holds a selection
            // that can change.
            if (value > -1 && this.InnerListCore.Count > 1)
            {
                this._TabControlCore.SelectedIndex = value;
            }
        }

        public virtual void SelectTab(Control control)
        {
            control = this.FindTab(control);
            if (control != null)
            {
                this.SetSelectedTabCore(control);
            }
        }

        /// <summary>
        /// Handlers attach directly to the inner TabControl's event, so they see only its selection
        /// changes.
        /// </summary>
        public virtual event EventHandler SelectedIndexChanged
        {
            add { this._TabControlCore.SelectedIndexChanged += value; }
            remove { this._TabControlCore.SelectedIndexChanged -= value; }
        }

        #endregion TabPanelCore
        #region Properties

        protected virtual BSingleTabPanel SingleTabPanelCore
        {
            get { return this._SingleTabPanelCore; }
        }

        /// <summary>
        /// Backed by the front label.
        /// </summary>
        public virtual string EmptyText
        {
            get { return this._TextLabel.Text; }
            set { this._TextLabel.Text = value; }
        }

        protected virtual TabControl TabControlCore
        {
            get { return _TabControlCore; }
        }

        public TabAlignment TabAlignment
        {
            get
            {
                return this._TabControlCore.Alignment;
            }
            set
            {
                this._TabControlCore.Alignment = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TabCount
        {
            // Counts registered controls in either mode, whereas the tab control's own page count
            // is 0 in single mode.
            get { return this.InnerListCore.Count; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IEnumerable<Control> Tabs
        {
            get
            {
                foreach (KeyValuePair<Control, TabPage> tab in this.InnerListCore)
                {
                    yield return tab.Key;
                }
            }
        }

        protected virtual List<KeyValuePair<Control, TabPage>> InnerListCore
        {
            get
            {
                // Created on first use, so every list operation finds a non-null list.
                if (this._InnerListCore == null)
                {
                    this.InnerListCore = new List<KeyValuePair<Control, TabPage>>();
                }
                return this._InnerListCore;
            }
            set
            {
                this._InnerListCore = value;
            }
        }

        protected virtual TabControl.TabPageCollection OwnerTabPagesCore
        {
            get
            {
                // Lazily caches the inner TabControl's page collection. Page adds and removals in
                // this class all go through this property.
                if (this._OwnerTabPagesCore == null)
                {
                    this.OwnerTabPagesCore = this._TabControlCore.TabPages;
                }
                return this._OwnerTabPagesCore;
            }
            set
            {
                this._OwnerTabPagesCore = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Control SelectedTab
        {
            get { return this.GetSelectedTabCore(); }
            set { this.SetSelectedTabCore(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedIndex
        {
            get { return this.GetSelectedIndexCore(); }
            set { this.SetSelectedIndexCore(value); }
        }
        #endregion Properties
    }
}
