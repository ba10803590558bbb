// Stand-in for the extension framework (Autodesk.REX.Framework): the DFM, which binds unit controls to values:
// a registered control shows a base value in its display definition, and its text is read back to base,
// display or interface units.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common.REXDFM;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXDFM
    {
        /// <summary>A registered control: its definition, last base value and user validation.</summary>
        class UnitObjectEntry
        {
            public IUnitObject UnitObject;
            public DisplayDefinition Definition;
            public double Value;
            // the text the DFM last wrote for Value; while the control shows it, Value stands unrounded
            public string Text;
            private UserValidation EventUserValidate;

            public UserValidation Validation
            {
                get { return EventUserValidate; }
                set { EventUserValidate = value; }
            }
        }

        readonly Dictionary<IUnitObject, UnitObjectEntry> _Entries = new Dictionary<IUnitObject, UnitObjectEntry>();

        public REXDFM(REXExtension extension)
        {
            ThisExtension = extension;
        }

        public REXExtension ThisExtension { get; private set; }

        public void AddUnitObject(IUnitObject unitObject, EUnitType unitType, int power)
        {
            AddDisplayUnitObject(unitObject, new DisplayDefinition(ThisExtension.Units, unitType, power));
        }

        public bool AddDisplayUnitObject(IUnitObject unitObject, DisplayDefinition definition)
        {
            if (unitObject == null || definition == null)
                return false;
            UnitObjectEntry entry;
            if (!_Entries.TryGetValue(unitObject, out entry))
                _Entries[unitObject] = entry = new UnitObjectEntry { UnitObject = unitObject };
            entry.Definition = definition;
            REXEditBox box = unitObject as REXEditBox;
            if (box != null)
            {
                box.UnitSymbol = definition.UnitSymbol ?? "";
                box.RoundingIncrement = definition.RoundingIncrement;
                box.Separator = string.IsNullOrEmpty(definition.Separator) ? "." : definition.Separator;
            }
            return true;
        }

        public bool RemoveUnitObject(IUnitObject unitObject)
        {
            return unitObject != null && (_Entries.Remove(unitObject) || (AsComboBox(unitObject) != null && _Entries.Remove(AsComboBox(unitObject).EditBox)));
        }

        static REXComboBox AsComboBox(IUnitObject unitObject)
        {
            return unitObject as REXComboBox;
        }

        // The entry of a control; a combo box answers with the entry of its edit box.
        private object GetObject(IUnitObject unitObject)
        {
            return Entry(unitObject, false);
        }

        UnitObjectEntry Entry(IUnitObject unitObject, bool throwIfMissing)
        {
            UnitObjectEntry entry;
            if (unitObject != null && _Entries.TryGetValue(unitObject, out entry))
                return entry;
            REXComboBox combo = AsComboBox(unitObject);
            if (combo != null && _Entries.TryGetValue(combo.EditBox, out entry))
                return entry;
            if (throwIfMissing)
                throw new ArgumentException("The unit object is not registered with the DFM.");
            return null;
        }

        double Factor(DisplayDefinition definition)
        {
            return Math.Pow(REXUnits.Factor(definition.UnitDefinition), definition.Power);
        }

        string Format(IUnitObject unitObject, UnitObjectEntry entry, double display)
        {
            REXComboBox combo = AsComboBox(unitObject);
            if (combo != null)
                return combo.ValueFormat(display);
            REXEditBox box = unitObject as REXEditBox;
            if (box != null)
                return box.ValueFormat(display);
            return REXConversion.Format(display, entry.Definition.RoundingIncrement, 0);
        }

        double Parse(IUnitObject unitObject, string text)
        {
            REXComboBox combo = AsComboBox(unitObject);
            if (combo != null)
                return combo.ValueParse(text);
            REXEditBox box = unitObject as REXEditBox;
            if (box != null)
                return box.ValueParse(text);
            double value;
            return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : double.NaN;
        }

        /// <summary>Shows a base value in the control.</summary>
        public void SetDataBase(IUnitObject unitObject, double value)
        {
            UnitObjectEntry entry = Entry(unitObject, true);
            entry.Value = value;
            entry.Text = Format(unitObject, entry, value / Factor(entry.Definition));
            SetDataText(unitObject, entry.Text);
        }

        /// <summary>
        /// The control's value in base units: the value last set while the control still shows its text, else
        /// the text read back (the last value when the text is no number).
        /// </summary>
        public double GetDataBase(IUnitObject unitObject)
        {
            UnitObjectEntry entry = Entry(unitObject, true);
            if (entry.Text != null && entry.Text == unitObject.Text)
                return entry.Value;
            double display = Parse(unitObject, unitObject.Text);
            if (!double.IsNaN(display))
                entry.Value = display * Factor(entry.Definition);
            return entry.Value;
        }

        public double GetDataDisplay(IUnitObject unitObject)
        {
            UnitObjectEntry entry = Entry(unitObject, true);
            return GetDataBase(unitObject) / Factor(entry.Definition);
        }

        /// <summary>The control's value in the host product's units.</summary>
        public double GetDataInterface(IUnitObject unitObject)
        {
            UnitObjectEntry entry = Entry(unitObject, true);
            double value = GetDataBase(unitObject);
            if (entry.Definition.Category == null)
                return value;
            return ThisExtension.Units.Interface(value, entry.Definition.Category, ThisExtension.Context.Product.Type);
        }

        public void SetDataText(IUnitObject unitObject, string text)
        {
            Control control = unitObject as Control;
            if (control != null)
                control.Text = text;
        }

        public string GetDataText(IUnitObject unitObject)
        {
            return unitObject.Text;
        }

        public void SetUserValidFunction(IUnitObject unitObject, UserValidation validation)
        {
            UnitObjectEntry entry = Entry(unitObject, false);
            if (entry != null)
                entry.Validation = validation;
            unitObject.SetUserValidation(validation);
        }

        Dictionary<IUnitObject, double> _Saved;

        /// <summary>Keeps every control's base value before the units change.</summary>
        public void BeforeParamsChange()
        {
            _Saved = new Dictionary<IUnitObject, double>();
            foreach (IUnitObject unitObject in new List<IUnitObject>(_Entries.Keys))
                _Saved[unitObject] = GetDataBase(unitObject);
        }

        /// <summary>Shows the kept values again in the (new) display units.</summary>
        public void AfterParamsChange()
        {
            if (_Saved == null)
                return;
            foreach (KeyValuePair<IUnitObject, double> pair in _Saved)
            {
                UnitObjectEntry entry = Entry(pair.Key, false);
                if (entry == null)
                    continue;
                if (entry.Definition.Category != null)
                    entry.Definition = new DisplayDefinition(ThisExtension.Units, entry.Definition.Category, entry.Definition.Power);
                AddDisplayUnitObject(pair.Key, entry.Definition);
                SetDataBase(pair.Key, pair.Value);
            }
            _Saved = null;
        }
    }
}
