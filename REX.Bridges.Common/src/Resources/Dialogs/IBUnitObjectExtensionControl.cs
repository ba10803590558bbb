/*
 * Describes a unit-aware edit control. It exposes its value as base, display, interface and text
 * forms, together with corrected values, error text, validation and a unit type. The base value is
 * available both as the ValueBase property and as the GetValueBase and SetValueBase methods.
 */
using REX.Bridges.Common.Geometry;
using REX.Controls.Common;

namespace REX.Bridges.Common.Resources.Dialogs
{
    public interface IBUnitObjectExtensionControl : IBExtensionControl, IUnitObject3
    {
        string CorrectText { get; }

        double CorrectValue2 { get; }

        /// <summary>
        /// Clears all correctValues.
        /// </summary>
        void ClearCorrectValues();

        /// <param name="errorText"></param>
        void SetErrorText(string errorText);

        double GetValueBase();

        double ValueBase { get; set; }

        /// <param name="baseValue"></param>
        void SetValueBase(double baseValue);

        double GetValueDisplay();

        double GetValueInterface();

        string GetValueText();

        bool ValidateControl();

        BUnitType UnitType { get; set; }
    }
}
