/*
 * Windows Forms panel that ties two drop-down lists to an element's FamilyName and FamilyTypeName.
 * Assigning Element subscribes to its PropertyChanged event and pushes the element's current
 * indexes into the lists. A user's pick in a list goes the other way and writes the list's text
 * back to the element. The _CategoriesChanging flag is shared by both list handlers and mutes
 * write-back while a list is being rebound. The family name must always be refreshed before the
 * family type, because that refresh rebinds the type list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Bridge;
using REX.Mathematics;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    /// <summary>
    /// Panel that shows the family and family type lists and keeps them in step with Element both
    /// ways. It is visible only under the Revit host when the element has Revit data.
    /// </summary>
    public class BFamilyTypeControl : BExtensionControl
    {
        /// <summary>
        /// Both constructors call InitializeComponent first, because InitializeControl writes to
        /// labels that only exist once InitializeComponent has created them.
        /// </summary>
        public BFamilyTypeControl(BExtension extension)
            : base(extension)
        {
            InitializeComponent();
            InitializeControl();
        }
        
        public BFamilyTypeControl()
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// The label captions come from the Strings resource class and replace any text that
        /// ApplyResources set.
        /// </summary>
        private void InitializeControl()
        {
            _FamilyNameLabel.Text = Strings.BElementControls.BFamilyTypeControl_FamilyNameLabel;
            _FamilyTypeNameLabel.Text = Strings.BElementControls.BFamilyTypeControl_FamilyTypeNameLabel;
        }


        protected virtual void OnElementChanged()
        {
            // With a null element the visibility is left as it was.
            if (Element != null)
            { 
                if (Extension.Context.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Revit && Element.Revit != null)
                {
                    // From here on, every FamilyName or FamilyTypeName change on this element is
                    // forwarded to the matching list.
                    Element.PropertyChanged += OnElementPropertyChanged;

                    // Family name goes first because it rebinds the type list that the type index
                    // then selects into.
                    OnElementFamilyNameChanged();
                    OnElementFamilyTypeNameChanged();

                    Visible = true;
                }
                else
                    Visible = false;
            }
        }

        /// <summary>
        /// Property names other than these two are ignored.
        /// </summary>
        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "FamilyName")
                OnElementFamilyNameChanged();
            else if (e.PropertyName == "FamilyTypeName")
                OnElementFamilyTypeNameChanged();
        }

        private bool _CategoriesChanging;
        protected virtual void OnElementCategoriesChanged()
        {
            // Binding a new list makes the combo box raise SelectedIndexChanged. The flag stops
            // that event from writing the list's first entry back into Element.FamilyName before
            // the element's own index is applied.
            _CategoriesChanging = true;

            var familyNames = Element.Revit.FamilyNames;

            // The check compares list references, so a new list object with the same entries is
            // still rebound.
            if (FamilyNameComboBoxCore.DataSource != familyNames)
            {
                // The old binding is cleared before the new list is bound.
                FamilyNameComboBoxCore.DataSource = null;
                FamilyNameComboBoxCore.DataSource = familyNames;
            }

            _CategoriesChanging = false;
        }

        protected virtual void OnElementFamilyNameChanged()
        {
            OnElementCategoriesChanged();

            if (FamilyNameComboBoxCore.DataSource != null)
            {
                // The flag is already cleared here, so the SelectedIndexChanged raised by this
                // assignment reaches OnFamilyNameChanged. That method writes back only if the list
                // text differs from Element.FamilyName.
                var index = Element.Revit.FamilyNameIndex;
                FamilyNameComboBoxCore.SelectedIndex = index;

                var familyTypeNames = Element.Revit.FamilyTypeNames;
                
                // Both the type list binding and its Enabled state are updated only when a
                // different list instance arrives.
                if (FamilyTypeNameComboBoxCore.DataSource != familyTypeNames)
                {
                    _CategoriesChanging = true;
                    FamilyTypeNameComboBoxCore.DataSource = familyTypeNames;
                    _CategoriesChanging = false;
                    // With one type or none there is nothing to choose, so the list stays
                    // disabled.
                    FamilyTypeNameComboBoxCore.Enabled = familyTypeNames.Count > 1;
                }
            }
        }

        protected virtual void OnElementFamilyTypeNameChanged()
        {
            // Until OnElementFamilyNameChanged has bound a type list there is nothing to select
            // into, so the index is not applied.
            if (FamilyTypeNameComboBoxCore.DataSource != null)
            {
                var index = Element.Revit.FamilyTypeNameIndex;
                FamilyTypeNameComboBoxCore.SelectedIndex = index;
            }
        }

        /// <summary>
        /// This runs for user picks and for SelectedIndex assignments made in code alike, which is
        /// why the flag check is needed.
        /// </summary>
        protected virtual void OnFamilyNameComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_CategoriesChanging)
                OnFamilyNameChanged();
        }

        protected virtual void OnFamilyTypeNameComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_CategoriesChanging)
                OnFamilyTypeNameChanged();
        }


        protected virtual void OnFamilyNameChanged()
        {
            // Writing only on a real change ends the round trip. A write raises PropertyChanged,
            // which sets SelectedIndex, which calls this method again; the second call finds equal
            // text and stops.
            if (FamilyNameComboBoxCore.Text != Element.FamilyName)
                 Element.FamilyName = FamilyNameComboBoxCore.Text;
        }

        protected virtual void OnFamilyTypeNameChanged()
        {
            // This uses the same equality check as OnFamilyNameChanged and ends the type-name
            // round trip the same way.
            if (FamilyTypeNameComboBoxCore.Text != Element.FamilyTypeName)
                Element.FamilyTypeName = FamilyTypeNameComboBoxCore.Text;
        }
       

        private BElement _Element;
        public virtual BElement Element
        {
            get
            {
                return _Element;
            }
            // Assigning null stores null, and OnElementChanged then skips all work.
            set
            {
                // Setting the same element again does nothing, so the handlers are not added a
                // second time.
                if (Element != value)
                {
                    _Element = value;
                    OnElementChanged();
                }
            }
        }

        /// <summary>
        /// All sync logic reads the lists through these overridable accessors rather than through
        /// the fields.
        /// </summary>
        protected virtual ComboBox FamilyNameComboBoxCore { get { return _FamilyNameComboBoxCore; } }
        protected virtual ComboBox FamilyTypeNameComboBoxCore { get { return _FamilyTypeNameComboBoxCore; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a two-by-two table, with labels in column 0 and lists in column 1. Sizes
        /// and positions come from the resource file, and the DropDownList style limits each list's
        /// Text to one of its entries or empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BFamilyTypeControl));
            this._TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._FamilyNameLabel = new System.Windows.Forms.Label();
            this._FamilyTypeNameLabel = new System.Windows.Forms.Label();
            this._FamilyNameComboBoxCore = new System.Windows.Forms.ComboBox();
            this._FamilyTypeNameComboBoxCore = new System.Windows.Forms.ComboBox();
            this._TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _TableLayoutPanel
            // 
            resources.ApplyResources(this._TableLayoutPanel, "_TableLayoutPanel");
            this._TableLayoutPanel.Controls.Add(this._FamilyNameLabel, 0, 0);
            this._TableLayoutPanel.Controls.Add(this._FamilyTypeNameLabel, 0, 1);
            this._TableLayoutPanel.Controls.Add(this._FamilyNameComboBoxCore, 1, 0);
            this._TableLayoutPanel.Controls.Add(this._FamilyTypeNameComboBoxCore, 1, 1);
            this._TableLayoutPanel.Name = "_TableLayoutPanel";
            // 
            // _FamilyNameLabel
            // 
            resources.ApplyResources(this._FamilyNameLabel, "_FamilyNameLabel");
            this._FamilyNameLabel.MinimumSize = new System.Drawing.Size(50, 0);
            this._FamilyNameLabel.Name = "_FamilyNameLabel";
            // 
            // _FamilyTypeNameLabel
            // 
            resources.ApplyResources(this._FamilyTypeNameLabel, "_FamilyTypeNameLabel");
            this._FamilyTypeNameLabel.MinimumSize = new System.Drawing.Size(50, 0);
            this._FamilyTypeNameLabel.Name = "_FamilyTypeNameLabel";
            // 
            // _FamilyNameComboBoxCore
            // 
            resources.ApplyResources(this._FamilyNameComboBoxCore, "_FamilyNameComboBoxCore");
            this._FamilyNameComboBoxCore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._FamilyNameComboBoxCore.FormattingEnabled = true;
            this._FamilyNameComboBoxCore.Name = "_FamilyNameComboBoxCore";
            this._FamilyNameComboBoxCore.SelectedIndexChanged += new System.EventHandler(this.OnFamilyNameComboBoxSelectedIndexChanged);
            // 
            // _FamilyTypeNameComboBoxCore
            //
            resources.ApplyResources(this._FamilyTypeNameComboBoxCore, "_FamilyTypeNameComboBoxCore");
            this._FamilyTypeNameComboBoxCore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._FamilyTypeNameComboBoxCore.FormattingEnabled = true;
            this._FamilyTypeNameComboBoxCore.Name = "_FamilyTypeNameComboBoxCore";
            this._FamilyTypeNameComboBoxCore.SelectedIndexChanged += new System.EventHandler(this.OnFamilyTypeNameComboBoxSelectedIndexChanged);
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._TableLayoutPanel);
            this.Name = "BFamilyTypeControl";
            this._TableLayoutPanel.ResumeLayout(false);
            this._TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            
        }

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel;
        private System.Windows.Forms.Label _FamilyNameLabel;
        private System.Windows.Forms.Label _FamilyTypeNameLabel;
        private System.Windows.Forms.ComboBox _FamilyNameComboBoxCore;
        private System.Windows.Forms.ComboBox _FamilyTypeNameComboBoxCore;
        private System.ComponentModel.IContainer components;
    }
}
