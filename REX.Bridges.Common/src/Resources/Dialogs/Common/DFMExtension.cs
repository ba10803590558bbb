/*
 * Extension methods that register edit boxes with the extension's DFM. Each one switches the
 * product type from REX_FERIX to REX_GUI for the registration and switches it back afterwards; any
 * other product type is left as it is. AddUnitObject2 also fills an empty box with a "." separator
 * and a zero text whose unit suffix depends on the unit type.
 */
using Autodesk.REX.Framework;
using DBridgeRoadDataModel;
using REX.Bridges.Common.API;
using REX.Bridges.Common.Base;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Settings;
using REX.Bridges.Common.Templates;
using REX.Bridges.Common.Tools;
using REX.Bridges.Common.Tools.Equations;
using REX.Bridges.Common.Utilities;
using REX.Common;
using REX.Common.REXAlignment;
using REX.Common.REXDFM;
using REX.Common.REXUnits;
using REX.Controls.Common;
using REX.Controls.Common.EventArgs;
using REX.Controls.Forms;
using REX.Foundation;
using System;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public static class DFMExtension
    {
        public static void AddUnitObject2(this REXDFM dfm, REXEditBox myUnitObject, EUnitType unitType, int power) {

                // Set only when the product type is REX_FERIX, so the restore below runs only in
                // that case.
                bool restorePrevType = dfm.ThisExtension.Context.Product.Type == REXInterfaceType.REX_FERIX;
                if(restorePrevType) {
                    dfm.ThisExtension.Context.Product.Type = REXInterfaceType.REX_GUI;
                }
            // Only an empty or whitespace text is filled; a box that already has text keeps it and
            // its separator.
            if(String.IsNullOrWhiteSpace(myUnitObject.Text)) {
                myUnitObject.Separator = ".";
                myUnitObject.ResetText();

                // Unit types not listed here keep the reset text and get no zero value.
                switch(unitType) {
                    case EUnitType.REXDFMUT_LengthClassic:
                    case EUnitType.REXDFMUT_NewLengthClassic:
                    case (EUnitType)8:
                    case (EUnitType)13:
                    case (EUnitType)14:
                        myUnitObject.SetText("0.0 in");
                        break;
                    case EUnitType.REXDFMUT_AngleFirstType:
                    case EUnitType.REXDFMUT_AngleSecondType:
                        myUnitObject.SetText("0.0 °");
                        break;
                    case EUnitType.REXDFMUT_Percentage:
                        myUnitObject.SetText("0.0 %");
                        break;
                    case EUnitType.REXDFMUT_STATION:
                    case (EUnitType)57:
                    case (EUnitType)58:
                    case (EUnitType)59:
                        myUnitObject.SetText("0.0");
                        break;
                }
            }
            // The power argument is passed on as given.
            dfm.ThisExtension.DFM.AddUnitObject(myUnitObject, unitType, power);

            if(restorePrevType) {
                dfm.ThisExtension.Context.Product.Type = REXInterfaceType.REX_FERIX;
            }
        }

        /// <summary>
        /// Uses the same product type switch as AddUnitObject2, without filling any text, and
        /// returns the DFM's result unchanged.
        /// </summary>
        public static bool AddDisplayUnitObject2(this REXDFM dfm, REXEditBox myUnitObject, DisplayDefinition displayUnitDef) {
            bool restorePrevType = dfm.ThisExtension.Context.Product.Type == REXInterfaceType.REX_FERIX;
            if(restorePrevType) {
                dfm.ThisExtension.Context.Product.Type = REXInterfaceType.REX_GUI;
            }

            bool result = dfm.ThisExtension.DFM.AddDisplayUnitObject(myUnitObject, displayUnitDef);

            if(restorePrevType) {
                dfm.ThisExtension.Context.Product.Type = REXInterfaceType.REX_FERIX;
            }
            return result;
        }
    }
}
