// Stand-in for the framework's WinForms control library (REX.Controls): a combo box of values in units. Its
// values are written and read by an inner edit box (EditBox) that the DFM formats.
using System.Windows.Forms;
using REX.Controls.Common;

namespace REX.Controls.Forms
{
    public partial class REXComboBox : ComboBox, IUnitObject3
    {
        readonly REXEditBox _EditBox = new REXEditBox();

        /// <summary>The edit box that formats, parses and validates this box's values.</summary>
        public REXEditBox EditBox
        {
            get { return _EditBox; }
        }

        /// <summary>Whether only the values of the list are valid.</summary>
        public bool ListValidation { get; set; }

        public bool RememberCorrect
        {
            get { return _EditBox.RememberCorrect; }
            set { _EditBox.RememberCorrect = value; }
        }

        public string CorrectValue
        {
            get { return _EditBox.CorrectValue; }
            set { _EditBox.CorrectValue = value; }
        }

        public virtual string ValueFormat(double value)
        {
            return _EditBox.ValueFormat(value);
        }

        public virtual string ValueFormat(string text)
        {
            return _EditBox.ValueFormat(text);
        }

        public virtual double ValueParse(string text)
        {
            return _EditBox.ValueParse(text);
        }

        /// <summary>Whether the text is a valid value (and, with ListValidation, one of the list's texts).</summary>
        public virtual bool ValidateControl(string text)
        {
            if (ListValidation && Items.Count > 0 && FindStringExact(ValueFormat(text)) < 0 && FindStringExact(text) < 0)
                return false;
            return _EditBox.ValidateControl(text);
        }

        /// <summary>Whether the text is a valid value (nothing is remembered).</summary>
        public virtual bool ValidateValue(string text)
        {
            return _EditBox.ValidateValue(text);
        }

        /// <summary>Checks the current text again.</summary>
        public virtual void RefreshValidationStatus()
        {
            ValidateControl(Text);
        }

        public virtual void SetValue(string text)
        {
            Text = ValueFormat(text);
        }

        public virtual void Reset()
        {
            Text = CorrectValue ?? "";
        }

        public virtual double GetValue()
        {
            return ValueParse(Text);
        }

        public virtual void SetUserValidation(UserValidation userValidation)
        {
            _EditBox.SetUserValidation(userValidation);
        }
    }
}
