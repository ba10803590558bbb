/*
 * Combo box that shows numeric items converted from base units to the display units of its
 * UnitType, and keeps the last valid entry for recovery. The owning BExtension is set directly or
 * found lazily through the parent chain. Item refresh, the default unit definition, DFM
 * registration and all value accessors go through it, so it must be resolvable before they are
 * used. Each text change that passes ValidateValue is copied into CorrectText and CorrectValue2.
 * Losing focus, or pressing Enter when LooseFocusOnEnter is on, validates the entry and restores a
 * correct one, while Escape validates without restoring.
 */
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Mathematics.Utilities.Module;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#region BEGIN_FOUNDATION_COMMON
using Autodesk.REX.Framework;
using REX.Common.REXDFM;
#endregion

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BComboBox : REXComboBox, IBUnitObjectExtensionControl
    {
        /// <summary>
        /// Layout defaults are read once from BDefaultValue.Forms.BComboBox when the type
        /// initializes, and the Default* overrides below return them.
        /// </summary>
        private static readonly Padding BMargin = BDefaultValue.Forms.BComboBox.BMargin;
        private static readonly Size BMaximumSize = BDefaultValue.Forms.BComboBox.BMaximumSize;
        private static readonly Size BMinimumSize = BDefaultValue.Forms.BComboBox.BMinimumSize;
        private static readonly Padding BPadding = BDefaultValue.Forms.BComboBox.BPadding;
        private static readonly Size BSize = BDefaultValue.Forms.BComboBox.BSize;
        #region UnitsDefinition
        /// <summary>
        /// Cached display definition, filled on first read from the extension's UnitsBridge for
        /// UnitType.
        /// </summary>
        private DisplayDefinition _UnitsDefinition;
        #endregion
        #region Extension
        /// <summary>
        /// Cached owner. While it is null, the Extension getter searches again on each read.
        /// </summary>
        private BExtension _Extension;
        #endregion
        #region UpdateCountCore
        private int _UpdateCountCore;
        #endregion
        #region LooseFocusOnEnter
        /// <summary>
        /// Backs LooseFocusOnEnter. It is false by default, which leaves Enter and Escape to the
        /// base handling.
        /// </summary>
        private bool _LooseFocusOnEnter;
        #endregion
        #region CorrectValue2
        /// <summary>
        /// Last display-unit value parsed from valid text. It is 0 after construction or after
        /// ClearCorrectValues.
        /// </summary>
        private double _CorrectValue2;
        #endregion

        /// <summary>
        /// Middle rows map to Center, Top rows to Far and Bottom rows to Near. NotSet or any other
        /// value falls back to Center.
        /// </summary>
        protected static StringAlignment AsVerticalAlignment(DataGridViewContentAlignment contentAlignment)
        {
            switch (contentAlignment)
            {
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.MiddleRight:
                    return StringAlignment.Center;

                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.TopRight:
                    return StringAlignment.Far;

                case DataGridViewContentAlignment.BottomLeft:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.BottomRight:
                    return StringAlignment.Near;
            }

            return StringAlignment.Center;
        }

        /// <summary>
        /// The Center column maps to Center, Left to Near and Right to Far. NotSet or any other
        /// value falls back to Near.
        /// </summary>
        protected static StringAlignment AsHorizontalAlignment(DataGridViewContentAlignment contentAlignment)
        {
            switch (contentAlignment)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return StringAlignment.Center;

                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return StringAlignment.Near;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return StringAlignment.Far;
            }

            return StringAlignment.Near;
        }

        /// <summary>
        /// Unit type used for display conversion and for the default UnitsDefinition. It is Length
        /// unless set.
        /// </summary>
        private BUnitType _UnitType = BUnitType.Length;

        public BComboBox()
        {
            // Fixed owner drawing makes the control call OnDrawItem for each item it paints, with
            // all items at the same height.
            DrawMode = DrawMode.OwnerDrawFixed;
            ListValidation = true;
        }

        /// <summary>
        /// With remove false, this registers the EditBox with the extension's DFM under
        /// UnitsDefinition. With remove true, it unregisters this control. Extension is checked in
        /// both modes, but UnitsDefinition only when adding, and reading UnitsDefinition may first
        /// build it from UnitType.
        /// </summary>
        public virtual void UpdateDFM(bool remove)
        {
            if (Extension == null)
                BException.ThrowArgumentNullException(BException.ArgumentName.Extension);

            if (!remove)
            {
                if (UnitsDefinition == null)
                    BException.ThrowArgumentNullException("UnitsDefinition");

                DFMExtension.AddDisplayUnitObject2(Extension.DFM, EditBox, UnitsDefinition);
            }
            else
                Extension.DFM.RemoveUnitObject(this);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An exception from the base drawing is caught and discarded here, so it does not
            // propagate out of the paint call.
            try { base.OnDrawItem(e); }
            catch { }
        }

        protected override void RefreshItems()
        {
            // The base rebuild runs first, and RefreshItemsCore then replaces its strings with
            // unit-converted, formatted text.
            base.RefreshItems();
            RefreshItemsCore();
        }

        protected virtual void OnExtensionChanged()
        {
        }

        /// <summary>
        /// Rebuilds the item strings. Numeric items, or numeric DisplayMember values, are converted
        /// from base to display units and formatted. Other items use their formatted ToString text.
        /// Text is saved first and restored after the items are replaced, so the current entry
        /// survives the rebuild. Numeric items require Extension to be set.
        /// </summary>
        protected virtual void RefreshItemsCore()
        {
            if (Items != null)
            {
                #region items
                var items = new List<string>();
                var text = Text;
                // When DisplayMember is set, each item's text and number are taken from that
                // property instead of from the item itself.
                var displayMember = string.IsNullOrEmpty(DisplayMember) == false;
                #endregion
                #region foreach
                foreach (var data in Items)
                {
                    #region value
                    // Items that BEx.IsDouble accepts keep a numeric result. Others stay null and
                    // are shown through ValueFormat of their text.
                    double? result = BEx.IsDouble(data) ? BEx.AsDouble(data) : (double?)null;
                    #endregion
                    #region value4
                    var value4 = data.ToString();
                    #endregion
                    #region displayMember
                    if (displayMember)
                    {
                        var property = TypeDescriptor.GetProperties(data)[DisplayMember];
                        // If the item has no property of that name, the item's own text and number
                        // stay in use.
                        if (property != null)
                        {
                            var value = property.GetValue(data);
                            value4 = value.ToString();
                            result = BEx.IsDouble(value) ? BEx.AsDouble(value) : (double?)null;
                        }
                    }
                    #endregion
                    #region text
                    string text2;
                    if (result != null)
                    {
                        // Example: a numeric item of 2.5 is shown as ValueFormat applied to
                        // UnitsBridge.AsDisplay(2.5, UnitType).
                        var value2 = Extension.UnitsBridge.AsDisplay(result.Value, UnitType); ;
                        text2 = ValueFormat(value2);
                    }
                    else
                        text2 = ValueFormat(value4);
                    #endregion

                    items.Add(text2);
                }
                #endregion
                #region Text, SetItemsCore(items)
                SetItemsCore(items);
                Text = text;
                #endregion
            }
        }

        /// <summary>
        /// ExpandableObjectConverter lets a property grid expand the definition's members.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public virtual DisplayDefinition UnitsDefinition
        {
            get
            {
                // The definition is built once from UnitType and then cached, so changing UnitType
                // later does not change a definition that was already built. It stays null while
                // no extension is found.
                if (_UnitsDefinition == null)
                    if (Extension != null)
                        _UnitsDefinition = Extension.UnitsBridge.GetDisplayDefinition(UnitType);

                return _UnitsDefinition;
            }
            set
            {
                // Assignment is skipped only when the cached definition already equals the new
                // one.
                if (_UnitsDefinition == null || !_UnitsDefinition.Equals(value))
                    _UnitsDefinition = value;
            }
        }

        public virtual BUnitType UnitType { get { return _UnitType; } set { _UnitType = value; } }

        protected override Padding DefaultMargin { get { return BMargin; } }

        protected override Size DefaultMaximumSize { get { return BMaximumSize; } }

        protected override Size DefaultMinimumSize { get { return BMinimumSize; } }

        protected override Padding DefaultPadding { get { return BPadding; } }

        protected override Size DefaultSize { get { return BSize; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BExtension Extension
        {
            get
            {
                // The search runs only when a parent extension object is found, and assigning
                // through the setter raises OnExtensionChanged. A null result leaves the cache
                // empty, so the search runs again on the next read.
                if (_Extension == null)
                    if (ExtensionParentObject != null)
                        Extension = BExtensionControl.FindExtension(this);

                return _Extension;
            }
            set
            {
                if (_Extension != value)
                {
                    _Extension = value;
                    OnExtensionChanged();
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IBExtensionObject ExtensionParentObject
        {
            get { return BExtensionControl.FindExtensionParentObject(this); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual REXApplication ThisApplication
        {
            // ThisApplication and ThisContext dereference Extension, so they need it resolved.
            // ThisExtension simply returns it.
            get { return Extension.ThisApplication; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Autodesk.REX.Framework.REXContext ThisContext
        {
            get { return Extension.ThisContext; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual REXExtension ThisExtension
        {
            get { return Extension; }
        }

        protected virtual int UpdateCountCore { get { return _UpdateCountCore; } set { _UpdateCountCore = value; } }
        public virtual double GetValueBase()
        {
            // Each value accessor asks the extension's DFM for this control's value, in base,
            // display or interface units or as text. Extension must be resolved first.
            return Extension.DFM.GetDataBase((IUnitObject)this);
        }

        public virtual double GetValueDisplay()
        {
            return Extension.DFM.GetDataDisplay((IUnitObject)this);
        }

        public virtual double GetValueInterface()
        {
            return Extension.DFM.GetDataInterface((IUnitObject)this);
        }

        public virtual string GetValueText()
        {
            return Extension.DFM.GetDataText((IUnitObject)this);
        }

        double IUnitObject.GetValue()
        {
            // Explicit interface members are not reachable by simple name, so this call goes to
            // the class's public GetValue rather than back into itself.
            return GetValue();
        }

        public virtual void SetErrorText(string errorText)
        {
            BExtensionControl.SetErrorText(this, this, errorText);
        }

        public virtual bool ValidateControl()
        {
            // Validates the current Text through the overload that takes a string.
            return ValidateControl(Text);
        }

        public virtual void SetUserValidation(UserValidation userValidation)
        {
            base.SetUserValidation(userValidation);
        }

        void IUnitObject.SetUserValidation(UserValidation userValidation)
        {
            // Routes the interface call through the virtual method, so overrides of it apply.
            SetUserValidation(userValidation);
        }

        public virtual void SetValueBase(double value)
        {
            Extension.DFM.SetDataBase(this, value);
            Extension.DFM.GetDataBase(this);
            Extension.DFM.SetDataBase(this, value);
            Extension.DFM.GetDataBase(this);
        }

        public double ValueBase { get { return GetValueBase(); } set { SetValueBase(value); } }
        #region ValidateControl2(bool)
        /// <summary>
        /// The validation result is not used here. When setCorrectValue is true, the entry is then
        /// replaced by CorrectValue, or Reset is called when CorrectValue is empty.
        /// </summary>
        public virtual void ValidateControl2(bool setCorrectValue)
        {
            #region ValidateControl(Text)
            ValidateControl(Text);
            #endregion
            #region if setCorrectValue
            if (setCorrectValue)
            {
                if (string.IsNullOrEmpty(CorrectValue) == false)
                    SetValue(CorrectValue);
                else
                    Reset();
            }
            #endregion
        }
        #endregion
        #region ValidateOnLostFocus
        /// <summary>
        /// On by default, so leaving the control validates it and restores a correct entry.
        /// </summary>
        private bool _ValidateOnLostFocus = true;
        public virtual bool ValidateOnLostFocus { get { return _ValidateOnLostFocus; } set { _ValidateOnLostFocus = value; } }
        #endregion
        #region OnLostFocus(EventArgs)
        protected override void OnLostFocus(EventArgs e)
        {
            #region if ValidateOnLostFocus
            if (ValidateOnLostFocus)
            {
                // This runs before base.OnLostFocus raises LostFocus, so handlers see the restored
                // value.
                ValidateControl2(true);
            }
            #endregion

            base.OnLostFocus(e);
        }
        #endregion
        #region SelectNextControlCore(bool, bool, bool, bool)
        /// <summary>
        /// GetNextControl only searches a container's descendants. The loop therefore climbs
        /// parents until one holds a control after this one, or until it reaches the top, and that
        /// container picks the next control. This lets Enter move focus out of nested panels.
        /// </summary>
        protected bool SelectNextControlCore(bool forward, bool tabStopOnly, bool nested, bool wrap)
        {
            Control control = this;
            while (control.Parent != null && control.GetNextControl(this, forward) == null)
                control = control.Parent;

            return control.SelectNextControl(this, forward, tabStopOnly, nested, wrap);
        }
        #endregion
        #region ProcessDialogKey(Keys)
        protected override bool ProcessDialogKey(Keys keyData)
        {
            #region if LooseFocusOnEnter
            if (LooseFocusOnEnter)
            {
                // keyData carries modifier bits, so only a plain Return or Escape matches.
                // Shift+Return and other keys go to the base.
                if (keyData == Keys.Return)
                {
                    #region ValidateControl2(true)
                    // Enter validates, restores a correct entry, then moves forward among tab
                    // stops with nesting and wrapping. Returning true consumes the key.
                    ValidateControl2(true);
                    #endregion
                    #region SelectNextControlCore(true, true, true, true)
                    SelectNextControlCore(true, true, true, true);
                    #endregion
                    return true;
                }
                #region if Keys.Escape
                else if (keyData == Keys.Escape)
                {
                    #region ValidateControl2(false)
                    // Escape validates without restoring and selects the text, so focus stays in
                    // the control.
                    ValidateControl2(false);
                    #endregion
                    #region SelectAll()
                    SelectAll();
                    #endregion
                    return true;
                }
                #endregion
            }
            #endregion

            return base.ProcessDialogKey(keyData);
        }
        #endregion
        #region LooseFocusOnEnter { get set }
        [DefaultValue(false)]
        public virtual bool LooseFocusOnEnter { get { return _LooseFocusOnEnter; } set { _LooseFocusOnEnter = value; } }
        #endregion
        #region ValueParseObject(object)
        /// <returns>The parsed text as double</returns>
        public virtual double ValueParseObject(object value)
        {
            #region text
            // Non-string numbers are first formatted with ValueFormat, so they pass through the
            // same text form the user sees before ValueParse. Strings are parsed as given.
            var text = BEx.AsString(value);
            if (value is string == false && BEx.IsDouble(value))
            {
                var value2 = BEx.AsDouble(value);
                text = ValueFormat(value2);
            }
            #endregion

            return ValueParse(text);
        }
        #endregion
        #region CorrectText
        public virtual string CorrectText { get { return _CorrectText; } }
        #endregion
        #region CorrectValue2
        public virtual double CorrectValue2 { get { return _CorrectValue2; } }
        #endregion
        #region CorrectValue2Base
        /// <summary>
        /// Converts the stored display value back to base units using the current UnitType.
        /// </summary>
        public virtual double CorrectValue2Base { get { return Extension.UnitsBridge.FromDisplay(CorrectValue2, UnitType); } }
        #endregion
        #region ClearCorrectValues()
        public virtual void ClearCorrectValues()
        {
            // Returns the snapshot to its initial state: the default CorrectText and a value of 0.
            _CorrectText = BDefaultValue.Forms.BUnitObjectExtensionControl.CorrectText;
            _CorrectValue2 = 0;
        }
        #endregion
        #region OnTextChanged(EventArgs)
        private string _CorrectText = BDefaultValue.Forms.BUnitObjectExtensionControl.CorrectText;
        protected override void OnTextChanged(EventArgs e)
        {
            #region if text not null, ValidateValue(Text)
            // Only non-empty text that ValidateValue accepts updates the snapshot. Empty or
            // invalid text leaves the previous CorrectText and CorrectValue2 in place.
            if (string.IsNullOrEmpty(Text) == false && ValidateValue(Text))
            {
                _CorrectText = ValueFormat(Text);
                _CorrectValue2 = ValueParse(Text);
            }
            #endregion

            // The snapshot is updated before base.OnTextChanged raises TextChanged, so handlers
            // read the new values.
            base.OnTextChanged(e);
        }
        #endregion
        #region SetEnumUnits(EUnitType enumUnits)
        public virtual void SetEnumUnits(Autodesk.REX.Framework.EUnitType enumUnits)
        {
            // Replaces UnitsDefinition, which UpdateDFM(false) reads when it registers the edit
            // box.
            UnitsDefinition = new DisplayDefinition(Extension.Units, enumUnits, 1.0);
        }

        #endregion
        #region CreateHandle()
        protected override void CreateHandle()
        {
            try
            {
                base.CreateHandle();
            }
            catch (Exception ex)
            {
                ex.GetType();
            }
        }
        #endregion
    }
}
