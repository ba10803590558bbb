/*
 * User control for editing one element. A split panel holds a left column stacking check boxes,
 * categories, family type, parameters and link labels, and a right side showing a categories
 * image. Once an extension with a ControlsBridge is set, the splitter distance is loaded from
 * ControlsBridge and kept in sync both ways: a user drag writes it back, and a change there moves
 * this splitter. Through IBElementControl the control reports no element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Controls.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public class BElementControl : BUserControl, IBBridgeControl, IBElementControl
    {
        public BElementControl()
        {
            InitializeComponent();
            InitializeControl();
        }

        public BElementControl(BExtension extension)
            : base(extension)
        {
            InitializeComponent();
            InitializeControl();
        }
        

        #region methods

        /// <summary>
        /// Builds the layout while layout is suspended; in the left table only row 3, the
        /// parameters control, takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {

            this._SplitPanel = new BSplitPanel();

            this._LeftTableLayoutPanel = new TableLayoutPanel();

            this._CheckBoxesControlCore = new BElementCheckBoxesControl();
            this._CategoriesControlCore = new BElementCategoriesControl();
            this._FamilyTypeControlCore = new BFamilyTypeControl();
            this._ParametersControlCore = new BParametersControl();
            this._LinkLabelsControlCore = new BElementLinkLabelsControl();

            this._RightTableLayoutPanel = new TableLayoutPanel();

            this._CategoriesImageControlCore = new BElementCategoriesImageControl();

            this._SplitPanel.Panel1.SuspendLayout();
            this._SplitPanel.Panel2.SuspendLayout();
            this._SplitPanel.SuspendLayout();
            this._LeftTableLayoutPanel.SuspendLayout();
            this._RightTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _SplitPanel
            // 
            this._SplitPanel.Location = new System.Drawing.Point(0, 0);
            this._SplitPanel.Name = "_SplitPanel";
            // 
            // _SplitPanel.Panel1
            // 
            this._SplitPanel.Panel1.Controls.Add(_LeftTableLayoutPanel);
            // 
            // _SplitPanel.Panel2
            // 
            this._SplitPanel.Panel2.Controls.Add(_RightTableLayoutPanel);
            this._SplitPanel.Size = new System.Drawing.Size(618, 414);
            this._SplitPanel.SplitterDistance = 206;
            this._SplitPanel.TabIndex = 0;
            // 
            // _LeftTableLayoutPanel
            // 
            this._LeftTableLayoutPanel.ColumnCount = 1;
            this._LeftTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._LeftTableLayoutPanel.Controls.Add(this._CheckBoxesControlCore, 0, 0);
            this._LeftTableLayoutPanel.Controls.Add(this._CategoriesControlCore, 0, 1);
            this._LeftTableLayoutPanel.Controls.Add(this._FamilyTypeControlCore, 0, 2);
            this._LeftTableLayoutPanel.Controls.Add(this._ParametersControlCore, 0, 3);
            this._LeftTableLayoutPanel.Controls.Add(this._LinkLabelsControlCore, 0, 4);
            this._LeftTableLayoutPanel.Dock = DockStyle.Fill;
            this._LeftTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._LeftTableLayoutPanel.Name = "_LeftTableLayoutPanel";
            this._LeftTableLayoutPanel.RowCount = 5;
            this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
            this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
            this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
            this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
            this._LeftTableLayoutPanel.Size = new System.Drawing.Size(206, 414);
            this._LeftTableLayoutPanel.TabIndex = 0;
            // 
            // _CheckBoxesControlCore
            // 
            this._CheckBoxesControlCore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._CheckBoxesControlCore.Location = new Point(3, 3);
            this._CheckBoxesControlCore.Name = "_CheckBoxesControlCore";
            this._CheckBoxesControlCore.Size = new Size(200, 30);
            this._CheckBoxesControlCore.TabIndex = 0;
            this._CheckBoxesControlCore.TrimToMax = true;
            // 
            // _CategoriesControlCore
            // 
            this._CategoriesControlCore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._CategoriesControlCore.Element = null;
            this._CategoriesControlCore.Location = new Point(3, 39);
            this._CategoriesControlCore.Name = "_CategoriesControlCore";
            this._CategoriesControlCore.Size = new Size(200, 0);
            this._CategoriesControlCore.TabIndex = 1;
            this._CategoriesControlCore.TrimToMax = true;
            this._CategoriesControlCore.Visible = false;
            // 
            // _FamilyTypeControlCore
            // 
            this._FamilyTypeControlCore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._FamilyTypeControlCore.Element = null;
            this._FamilyTypeControlCore.Location = new Point(3, 45);
            this._FamilyTypeControlCore.Name = "_FamilyTypeControlCore";
            this._FamilyTypeControlCore.Size = new Size(200, 54);
            this._FamilyTypeControlCore.TabIndex = 2;
            this._FamilyTypeControlCore.ThisExtension = null;
            // 
            // _ParametersControlCore
            // 
            this._ParametersControlCore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._ParametersControlCore.AutoScroll = true;
            this._ParametersControlCore.FlowDirection = FlowDirection.TopDown;
            this._ParametersControlCore.Element = null;
            this._ParametersControlCore.Location = new System.Drawing.Point(3, 105);
            this._ParametersControlCore.Name = "_ParametersControlCore";
            this._ParametersControlCore.Size = new System.Drawing.Size(200, 277);
            this._ParametersControlCore.TabIndex = 3;
            this._ParametersControlCore.WrapContents = false;
            // 
            // _LinkLabelsControlCore
            // 
            this._LinkLabelsControlCore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._LinkLabelsControlCore.Location = new System.Drawing.Point(3, 388);
            this._LinkLabelsControlCore.Name = "_LinkLabelsControlCore";
            this._LinkLabelsControlCore.Size = new System.Drawing.Size(200, 23);
            this._LinkLabelsControlCore.TabIndex = 4;
            this._LinkLabelsControlCore.TrimToMax = true;
            // 
            // _RightTableLayoutPanel
            // 
            this._RightTableLayoutPanel.ColumnCount = 1;
            this._RightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._RightTableLayoutPanel.Controls.Add(this._CategoriesImageControlCore, 0, 0);
            this._RightTableLayoutPanel.Dock = DockStyle.Fill;
            this._RightTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._RightTableLayoutPanel.Name = "_RightTableLayoutPanel";
            this._RightTableLayoutPanel.RowCount = 1;
            this._RightTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this._RightTableLayoutPanel.Size = new System.Drawing.Size(408, 414);
            this._RightTableLayoutPanel.TabIndex = 0;
            // 
            // _CategoriesImageControlCore
            // 
            this._CategoriesImageControlCore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._CategoriesImageControlCore.BackColor = System.Drawing.Color.White;
            this._CategoriesImageControlCore.BorderColor = System.Drawing.Color.Black;
            this._CategoriesImageControlCore.Element = null;
            this._CategoriesImageControlCore.Image = null;
            this._CategoriesImageControlCore.ImagePadding = new Padding(0);
            this._CategoriesImageControlCore.Location = new System.Drawing.Point(3, 3);
            this._CategoriesImageControlCore.Name = "_CategoriesImageControlCore";
            this._CategoriesImageControlCore.Size = new System.Drawing.Size(402, 408);
            this._CategoriesImageControlCore.TabIndex = 0;
            // 
            // BElementControl
            // 
            this.Controls.Add(this._SplitPanel);
            this.Name = "BElementControl";
            this.Size = new System.Drawing.Size(618, 414);

            this._SplitPanel.Panel1.ResumeLayout(false);
            this._SplitPanel.Panel2.ResumeLayout(false);
            this._SplitPanel.ResumeLayout(false);
            this._LeftTableLayoutPanel.ResumeLayout(false);
            this._RightTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void InitializeControl()
		{
			// Copies the fixed values of the BackColor and Dock properties declared below,
			// transparent and fill, onto the base properties they hide.
			base.BackColor = this.BackColor;
			base.Dock = this.Dock;
        }

        protected virtual void OnSplitPanelSplitterMoved(object sender, SplitterEventArgs e)
        {
            // SplitterMoving is raised while the user drags, so only user moves are written to
            // ControlsBridge; moves made by setting SplitterDistance in code are not. The flag is
            // cleared after every move.
            if (_SplitterDistanceChanging)
            {
                Extension.ControlsBridge.ElementControlSplitterDistance = _SplitPanel.SplitterDistance;
            }
            _SplitterDistanceChanging = false;
        }

        protected virtual void OnSplitPanelSplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            _SplitterDistanceChanging = true;
        }

        protected virtual void OnControlsBridgeElementControlSplitterDistanceChanged(object sender, EventArgs e)
        {
            _SplitPanel.SplitterDistance = Extension.ControlsBridge.ElementControlSplitterDistance;
        }

        protected virtual void OnElementChanged()
        {
            if (ElementChanged != null)
                ElementChanged(this, EventArgs.Empty);
        }

        protected override void OnExtensionChanged()
        {
            // Needs both Extension and its ControlsBridge; without them, neither ElementChanged
            // nor splitter syncing happens.
            if (Extension != null && Extension.ControlsBridge != null)
            {
                OnElementChanged();

                // The distance is applied before the handlers are attached, so this first
                // assignment is not written back.
                _SplitPanel.SplitterDistance = Extension.ControlsBridge.ElementControlSplitterDistance;
                _SplitPanel.SplitterMoved += OnSplitPanelSplitterMoved;
                _SplitPanel.SplitterMoving += OnSplitPanelSplitterMoving;
                Extension.ControlsBridge.ElementControlSplitterDistanceChanged += OnControlsBridgeElementControlSplitterDistanceChanged;
            }
        }

        #endregion

        #region properties

        public virtual BBridge Bridge
        {
            get
            {
                // Reads through Extension, so it is only valid once an extension is set.
                return Extension.Bridge;
            }
        }

        protected virtual BElementCategoriesControl CategoriesControlCore
        {
            get { return _CategoriesControlCore; }
        }

        protected virtual BParametersControl ParametersControlCore
        {
            get { return _ParametersControlCore; }
        }

        protected virtual BFamilyTypeControl FamilyTypeControlCore
        {
            get { return _FamilyTypeControlCore; }
        }

        protected virtual BElementCategoriesImageControl CategoriesImageControlCore
        {
            get { return _CategoriesImageControlCore; }
        }

        protected virtual BElementLinkLabelsControl LinkLabelsControlCore
        {
            get { return _LinkLabelsControlCore; }
        }

        protected virtual BElementCheckBoxesControl CheckBoxesControlCore
        {
            get { return _CheckBoxesControlCore; }
        }


        /// <summary>
        /// Read-only and hidden from the designer; InitializeControl pushes the value to the base
        /// property.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Color BackColor
        {
            get { return Color.Transparent; }
        }

        [System.ComponentModel.Browsable(false)]
        public DockStyle Dock
        {
            get { return DockStyle.Fill; }
        }

        #endregion

        #region events

        public virtual event EventHandler ElementChanged;
		
        #endregion

        private BSplitPanel _SplitPanel;
        private TableLayoutPanel _LeftTableLayoutPanel;
        private TableLayoutPanel _RightTableLayoutPanel;
        private BElementCategoriesControl _CategoriesControlCore;
        private BParametersControl _ParametersControlCore;
        private BFamilyTypeControl _FamilyTypeControlCore;
        private BElementCategoriesImageControl _CategoriesImageControlCore;
        private BElementLinkLabelsControl _LinkLabelsControlCore;
        private BElementCheckBoxesControl _CheckBoxesControlCore;
        /// <summary>
        /// True between a SplitterMoving event and the next SplitterMoved.
        /// </summary>
        private bool _SplitterDistanceChanging;

		/// <summary>
		/// Explicit interface member; through IBElementControl this control always reports no
		/// element.
		/// </summary>
		BElement IBElementControl.Element
		{
			get
			{
				return null;
			}
		}

        string IBElementControl.Name
        {
            get { return this.Name; }
        }


    }
}
