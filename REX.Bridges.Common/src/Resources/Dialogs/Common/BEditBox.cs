/*
 * A right-aligned numeric edit box that holds a value in display units and converts it through the
 * extension's DFM data manager. Its Extension is found lazily from the parent chain, and
 * UnitsDefinition is derived from UnitType on first read. UpdateDFM then registers the box with
 * the DFM. Every valid text change stores a formatted "correct" text and its parsed value.
 * Whenever the box is blank, the Text getter returns that stored text. Validation runs on losing
 * focus, and on Enter or Escape when LooseFocusOnEnter is set; when asked to, it restores the last
 * correct value.
 */
using System;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Utilities;
using REX.Common;
using REX.Common.REXDFM;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Bridges.Common.Geometry;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public class BEditBox : REXEditBox, IBUnitObjectExtensionControl
	{
		#region Private Members

		/// <summary>
		/// Cached display definition. When nothing was assigned, the first read fills it from the
		/// extension's UnitsBridge for the current UnitType.
		/// </summary>
		private DisplayDefinition _UnitsDefinition;

		private BExtension _Extension;

		private int _UpdateCountCore;

		private BUnitType _UnitType = BUnitType.Length;

		private bool _LooseFocusOnEnter;

		private bool _ValidateOnLostFocus = true;

		/// <summary>
		/// Last text accepted by OnTextChanged, in formatted form. It starts at the shared default
		/// and ClearCorrectValues returns it to that default.
		/// </summary>
		private string _CorrectText = BDefaultValue.Forms.BUnitObjectExtensionControl.CorrectText;

		/// <summary>
		/// Parsed value paired with _CorrectText. It stays 0.0 until the first valid text arrives.
		/// </summary>
		private double _CorrectValue2;

		#endregion Private Members


		private static readonly Padding BMargin = BDefaultValue.Forms.BEditBox.BMargin;

		private static readonly Padding BPadding = BDefaultValue.Forms.BEditBox.BPadding;

		public BEditBox()
		{
			TextAlign = HorizontalAlignment.Right;
		}

		#region Methods

		/// <summary>
		/// With remove false, the box is registered in the DFM with its UnitsDefinition; with
		/// remove true, it is unregistered. Extension is required either way, but UnitsDefinition
		/// is checked only when adding.
		/// </summary>
		public virtual void UpdateDFM(bool remove)
		{
			if (Extension == null)
			{
				BException.ThrowArgumentNullException(BException.ArgumentName.Extension);
			}

			if (!remove)
			{
				if (UnitsDefinition == null)
				{
					BException.ThrowArgumentNullException("UnitsDefinition");
					return;
				}
				// Reading UnitsDefinition here may be what first creates it from UnitType.
				DFMExtension.AddDisplayUnitObject2(Extension.DFM, this, UnitsDefinition);
			}
			else
			{
				Extension.DFM.RemoveUnitObject(this);

			}
		}

		protected virtual void OnExtensionChanged()
		{
		}

		#endregion Methods

		#region Properties

		/// <summary>
		/// Hides the base Text. A blank or whitespace read yields CorrectText, so the DFM and
		/// validation see the last accepted value instead of an empty string. The setter passes the
		/// value straight to the base.
		/// </summary>
		public new string Text
		{
			get
			{
				if (string.IsNullOrWhiteSpace(base.Text))
					return CorrectText;

				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// The IUnitObject view returns CorrectText and ignores whatever is typed at the moment.
		/// </summary>
		string IUnitObject.Text
		{
			get { return CorrectText; }
		}

		/// <summary>
		/// Once cached, the definition is not refreshed when UnitType changes later. The setter
		/// replaces it only when it is still null or differs from the new value.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public virtual DisplayDefinition UnitsDefinition
		{
			get
			{
				if ((_UnitsDefinition == null) && (Extension != null))
				{
					_UnitsDefinition = Extension.UnitsBridge.GetDisplayDefinition(UnitType);
				}

				return _UnitsDefinition;
			}
			set
			{
				if ((_UnitsDefinition == null) || (!_UnitsDefinition.Equals(value)))
				{
					_UnitsDefinition = value;
				}
			}
		}

		public virtual BUnitType UnitType
		{
			get { return _UnitType; }
			set
			{
				if (_UnitType != value)
				{
					_UnitType = value;
				}
			}
		}

		protected override Padding DefaultMargin
		{
			get { return BMargin; }
		}

		protected override Padding DefaultPadding
		{
			get { return BPadding; }
		}

		#endregion Properties

		#region IBExtensionControl

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BExtension Extension //: IBExtensionControl
		{
			// The search runs only while no definition is stored and a parent extension object
			// exists. The result is stored through the setter, so OnExtensionChanged fires; with
			// no parent object, the getter returns null.
			get
			{
				if (_Extension == null)
				{
					if (ExtensionParentObject != null)
					{
						Extension = BExtensionControl.FindExtension(this);
					}
				}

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
		public virtual IBExtensionObject ExtensionParentObject //: IBExtensionControl
		{
			get
			{
				// Looked up again on every read, with no caching.
				return BExtensionControl.FindExtensionParentObject(this);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual REXApplication ThisApplication
		{
			get
			{
				return Extension.ThisApplication;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual REXContext ThisContext
		{
			get
			{
				return Extension.ThisContext;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual REXExtension ThisExtension
		{
			get
			{
				return Extension;
			}
		}

		protected virtual int UpdateCountCore
		{
			get { return _UpdateCountCore; }
			set { _UpdateCountCore = value; }
		}

		#endregion IBExtensionControl

		#region IUnitObject

		/// <summary>
		/// Pushes the current Text (CorrectText if the box is blank) into the DFM entry for this
		/// box, then reads it back in base units.
		/// </summary>
		public virtual double GetValueBase()
		{
			Extension.DFM.SetDataText(this, Text);
			Extension.DFM.GetDataBase(this);

			Extension.DFM.SetDataText(this, Text);
			return Extension.DFM.GetDataBase(this);
		}

		public virtual void SetErrorText(string errorText)
		{
			BExtensionControl.SetErrorText(this, this, errorText);
		}
		/// <summary>
		/// Stores the value in base units in the DFM entry for this box.
		/// </summary>
		public virtual void SetValueBase(double value)
		{
			Extension.DFM.SetDataBase(this, value);
			Extension.DFM.GetDataBase(this);

			Extension.DFM.SetDataBase(this, value);
			Extension.DFM.GetDataBase(this);
		}
		#endregion IUnitObject

		#region IUnitObject2

		public double ValueBase
		{
			get { return GetValueBase(); }
			set { SetValueBase(value); }
		}

		/// <summary>
		/// Uses the hiding Text property, so a blank box is validated as its CorrectText.
		/// </summary>
		public virtual bool ValidateControl()
		{
			return (ValidateControl(Text));
		}

		#endregion IUnitObject2

		#region Methods

		public double GetValueDisplay()
		{
			return Extension.DFM.GetDataDisplay(this);
		}

		public double GetValueInterface()
		{
			return Extension.DFM.GetDataInterface(this);
		}

		public string GetValueText()
		{
			return Extension.DFM.GetDataText(this);
		}

		#endregion Methods

		/// <summary>
		/// The result of validation is discarded. With setCorrectValue, CorrectValue (a base-class
		/// member, separate from CorrectValue2) is written back, or the box is Reset when
		/// CorrectValue is empty.
		/// </summary>
		public virtual void ValidateControl2(bool setCorrectValue)
		{
			ValidateControl(Text);

			if (setCorrectValue)
			{
				if (!String.IsNullOrEmpty(CorrectValue))
				{
					SetValue(CorrectValue);

				}
				else
				{
					Reset();

				}
			}
		}

		#region Properties

		public virtual bool ValidateOnLostFocus
		{
			get { return _ValidateOnLostFocus; }
			set
			{

				_ValidateOnLostFocus = value;
			}
		}


		/// <summary>
		/// Validation and restoring happen before the base raises LostFocus.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			if (ValidateOnLostFocus)
			{
				ValidateControl2(true);
			}
			base.OnLostFocus(e);
		}

		#endregion Properties
		#region Methods

		/// <summary>
		/// Walks up the parent chain while the current container reports no next control after this
		/// box. It then asks the first container that has one, or the topmost ancestor, to move the
		/// selection.
		/// </summary>
		protected bool SelectNextControlCore(bool forward, bool tabStopOnly, bool nested, bool wrap)
		{
			Control ctl = this;
			while ((ctl.Parent != null) && (ctl.GetNextControl(this, forward) == null))
				ctl = ctl.Parent;

			return ctl.SelectNextControl(this, forward, tabStopOnly, nested, wrap);
		}

		/// <summary>
		/// Handles keys only when LooseFocusOnEnter is set. Enter validates, restores the correct
		/// value and moves to the next tab stop with wrapping. Escape validates without restoring
		/// and selects the whole text. Returning true marks either key as handled; other keys go to
		/// the base.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (LooseFocusOnEnter)
			{
				if (keyData == (Keys.Return))
				{
					ValidateControl2(true);
					SelectNextControlCore(true, true, true, true);
					return (true);
				}
				else if (keyData == (Keys.Escape))
				{
					ValidateControl2(false);
					base.SelectAll();
					return (true);
				}
			}
			return (base.ProcessDialogKey(keyData));
		}

		[DefaultValue(false)]
		public virtual bool LooseFocusOnEnter
		{
			get { return _LooseFocusOnEnter; }
			set
			{

				_LooseFocusOnEnter = value;
			}
		}

		/// <summary>
		/// A non-string number is first formatted with ValueFormat, so it goes through the same
		/// text parse as typed input. For example, the double 2.5 is formatted and then parsed,
		/// while the string "2.5" is parsed directly.
		/// </summary>
		public virtual double ValueParseObject(object value)
		{
			string valueText = BEx.AsString(value);

			if ((!(value is string)) && (BEx.IsDouble(value)))
			{
				double valueDouble = BEx.AsDouble(value);
				valueText = ValueFormat(valueDouble);
			}

			return ValueParse(valueText);
		}




		#endregion Methods

		#region Properties

		public virtual string CorrectText
		{
			get { return _CorrectText; }
		}

		public virtual double CorrectValue2
		{
			get { return _CorrectValue2; }
		}

		/// <summary>
		/// Converts CorrectValue2 from display units to base units for the current UnitType, which
		/// needs a resolvable Extension.
		/// </summary>
		public virtual double CorrectValue2Base
		{
			get { return Extension.UnitsBridge.FromDisplay(CorrectValue2, UnitType); }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Afterwards, a blank box reads back the default text again.
		/// </summary>
		public virtual void ClearCorrectValues()
		{
			_CorrectText = BDefaultValue.Forms.BUnitObjectExtensionControl.CorrectText;
			_CorrectValue2 = 0.0;
		}

		/// <summary>
		/// Only non-empty text that passes ValidateValue updates the stored pair. Invalid input
		/// keeps the previous pair, and the Text getter falls back to it. The pair is updated
		/// before TextChanged handlers run.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			if (!string.IsNullOrEmpty(base.Text) && ValidateValue(base.Text))
			{
				_CorrectText = ValueFormat(base.Text);
				_CorrectValue2 = ValueParse(base.Text);
			}

			base.OnTextChanged(e);
		}

		/// <summary>
		/// Replaces the cached definition with one built from Extension.Units; it needs a
		/// resolvable Extension.
		/// </summary>
		public virtual void SetUnits(EUnitType enumUnits)
		{
			UnitsDefinition = new DisplayDefinition(Extension.Units, enumUnits, 1.0);
		}

		#endregion Methods
	}
}
