/*
 * Converts, formats, rounds and binds angle, length, station, slope, percent and plain-number
 * values for the owning extension. The constructor reads the unit settings once, caching display
 * names, imperial flags and display and interface precisions, and then picks the station unit from
 * the length system; later calls read these cached values instead of querying the units again. The
 * dispatch methods switch on a quantity's type marker and forward to per-kind helpers that
 * delegate to Extension.Units or REXConversion. Display definitions built here are passed to the
 * DFM by the Add methods, so each registered edit box shows its value in the matching unit and
 * precision.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Geometry;
using Comp = REX.Bridges.Common.Geometry.BComparer;
using REX.Bridges.Common.IO;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Resources.Dialogs.CatchBasin;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Dialogs.Alignment;
using REX.Bridges.Common.Resources.Dialogs.Conduit;
using REX.Bridges.Common.Resources.Dialogs.Superelevation;
using REX.Bridges.Common.Resources.Dialogs.Survey;
using REX.Bridges.Common.Resources.Drawing;
using REX.Bridges.Common.Resources.Menu;
using REX.Bridges.Common.Resources.Objects;
using REX.Bridges.Common.Resources.Objects.Pipe;
using REX.Bridges.Common.Resources.Objects.Pipe.BackEnds;
using REX.Bridges.Common.Resources.Objects.Pipe.FrontEnds;
using REX.Bridges.Common.UserLevel;
using REX.Bridges.Common.Utilities;
using REX.Common;
using REX.Common.DataTypes;
using REX.Common.Diagnostics;
using REX.Common.REXDFM;
using REX.Common.Serialization;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Controls.Forms.Common.Dialogs;
using REX.Controls.REXDFM;
using REX.Controls.Viewers;
using REX.Foundation.Framework;
using REX.Geometry.Solver;
using REX.Mathematics;
using REX.RDM_Utilities.Common;
using REX.Roads.Common.Model;
using REX.SDF.Common.Core;
using REX.SDF.Common.Survey;
using REX.SDF.Common.Survey.Points;
using REX.Survey.Common.Storage;
using REX.Winforms.WinFormUtilities;
using RoadDataModel.Common;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Every method and property is virtual, and the dispatch methods call through the virtual
    /// per-kind helpers, so a derived bridge can change one conversion or precision and every
    /// dispatcher picks it up.
    /// </summary>
    public  class BExtensionUnitsBridge : BExtensionObject
    {

        /// <summary>
        /// Category key for angle lookups, conversions and display definitions, resolved once when
        /// the type initializes; FormatAngle resolves the same name again instead of reading this
        /// field.
        /// </summary>
        public static readonly string AngleCategoryName = REXUnits.GetUnitName(EUnitType.SCT_UDEFT_ANGLE);

        /// <summary>
        /// Category key for length, resolved once like AngleCategoryName; FormatLength also
        /// resolves it again rather than reading this field.
        /// </summary>
        public static readonly string LengthCategoryName = REXUnits.GetUnitName(EUnitType.SCT_UDEFT_LENGTH);


        #region Private Fields

        /// <summary>
        /// Display name for one angle unit, passed by GetPrecision as the unit name when the
        /// display precision is turned into base units.
        /// </summary>
        private string _AngleName;
        private string _LengthName;
        /// <summary>
        /// Station unit and step; only SetStationUnitsSystem assigns them, and both are exposed
        /// through UnitDefinitionStation and PrecisionStation.
        /// </summary>
        private string _UnitDefinitionStation;
        private double _PrecisionDisplayStation;
        /// <summary>
        /// Slope unit and step, set once in the constructor; nothing in this class assigns them
        /// again.
        /// </summary>
        private string _UnitDefinitionSlope;
        private double _PrecisionDisplaySlope;
        private bool _IsImperialAngle;
        private bool _IsImperialLength;

        /// <summary>
        /// Display precisions come straight from the units base; interface precisions are derived
        /// from them in the constructor, or fixed for one product type.
        /// </summary>
        private double _PrecisionDisplayAngle;
        private double _PrecisionInterfaceAngle;
        private double _PrecisionDisplayLength;
        private double _PrecisionInterfaceLength;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The order of steps matters: _IsImperialLength must be set before SetStationUnitsSystem
        /// runs further down. Because that call is virtual, an override runs before any derived
        /// constructor body, so it cannot depend on fields that body sets.
        /// </summary>
        public BExtensionUnitsBridge(BExtension extension) : base(extension)
        {
            _AngleName = Extension.Units.DisplayName(AngleCategoryName, 1.0, true);
            _LengthName = Extension.Units.DisplayName(LengthCategoryName, 1.0, true);

            _IsImperialAngle = Extension.Units.DisplayUnitSystem(AngleCategoryName) == REXUnitsSystemType.IMPERIAL;
            _IsImperialLength = Extension.Units.DisplayUnitSystem(LengthCategoryName) == REXUnitsSystemType.IMPERIAL;

            // For the INTERFACE_LDTERNAL product type both interface precisions are fixed at 0.001
            // instead of being converted from the display precision.
            bool LandDesktopExternal = Extension.Context.Product.Type == REXInterfaceType.INTERFACE_LDTERNAL;

            #region Angle Precision
            _PrecisionDisplayAngle = Extension.Units.UnitsBase.Precision(AngleCategoryName);

            // D2I maps the display precision step into interface units for the running product
            // type, so RoundInterfaceAngle rounds at a step expressed in the same units as the
            // values it receives.
            if (!LandDesktopExternal) _PrecisionInterfaceAngle = Extension.Units.D2I(_PrecisionDisplayAngle, AngleCategoryName, Extension.ThisContext.Product.Type);
            else _PrecisionInterfaceAngle = 0.001;


            #endregion Angle Precision

            #region Length Precision
            _PrecisionDisplayLength = Extension.Units.UnitsBase.Precision(LengthCategoryName);

            if (!LandDesktopExternal) _PrecisionInterfaceLength = Extension.Units.D2I(_PrecisionDisplayLength, LengthCategoryName, Extension.ThisContext.Product.Type);
            else _PrecisionInterfaceLength = 0.001;


            #endregion Length Precision

            // Example: an imperial length system gives the station unit "ft" with step 0.0001, a
            // metric one gives "m" with step 0.001. The station follows the length system only
            // here, when the object is built.
            SetStationUnitsSystem(_IsImperialLength);


            // Slope keeps the step 0.001 and an empty unit definition, so AsSlope, FromSlope and
            // GetDisplayDefinitionSlope always use that definition.
            _PrecisionDisplaySlope = 0.001;
            _UnitDefinitionSlope = string.Empty;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Angle and length steps are turned into base units by passing the display precision and
        /// the cached display name to UnitsBase.Base. Station and slope return their own steps
        /// unchanged. Any other type, including number and percent, falls back to 0.1.
        /// </summary>
        public virtual double GetPrecision(IBType unitType)
        {
            double retVal = 0.1;

            if (unitType.Type == typeof(IBAngle))
            {
                retVal = Extension.Units.UnitsBase.Base(PrecisionDisplayAngle, AngleName);
            }
            else if (unitType.Type == typeof(IBLength))
            {
                retVal = Extension.Units.UnitsBase.Base(PrecisionDisplayLength, LengthName);
            }
            else if (unitType.Type == typeof(IBStation))
            {
                retVal = PrecisionStation;
            }
            else if (unitType.Type == typeof(IBSlope))
            {
                retVal = PrecisionSlope;
            }
            return retVal;
        }

        /// <summary>
        /// Uses the same dispatch as GetPrecision but returns the display-unit steps without
        /// converting them; station and slope give identical results in both methods, and unmatched
        /// types again get 0.1.
        /// </summary>
        public virtual double GetDisplayPrecision(IBType unitType)
        {
            double retVal = 0.1;

            if (unitType.Type == typeof(IBAngle))
            {
                retVal = PrecisionDisplayAngle;
            }
            else if (unitType.Type == typeof(IBLength))
            {
                retVal = PrecisionDisplayLength;
            }
            else if (unitType.Type == typeof(IBStation))
            {
                retVal = PrecisionStation;
            }
            else if (unitType.Type == typeof(IBSlope))
            {
                retVal = PrecisionSlope;
            }
            return retVal;
        }

        /// <summary>
        /// Only place the station fields change. Calling it after construction also changes what
        /// AsInterfaceStation, FormatStation, RoundStation and GetDisplayDefinitionStation use from
        /// then on.
        /// </summary>
        public virtual void SetStationUnitsSystem(bool imperial)
        {
            _UnitDefinitionStation = imperial ? "ft" : "m";
            _PrecisionDisplayStation = imperial ? 0.0001 : 0.001;
        }

        /// <summary>
        /// Each Add method builds a fresh display definition for its kind and registers the edit
        /// box with the DFM through DFMExtension.AddDisplayUnitObject2, returning that call's
        /// result. Angle and slope accept a BEditBox, while number, length and station accept a
        /// REXEditBox.
        /// </summary>
        public virtual bool AddAngle(BEditBox unitObject)
        {
            DisplayDefinition dd = GetDisplayDefinitionAngle();
            return DFMExtension.AddDisplayUnitObject2(Extension.DFM, unitObject, dd);
        }

        public virtual bool AddNumber(REXEditBox unitObject)
        {
            DisplayDefinition dd = GetDisplayDefinitionNumber();
            return DFMExtension.AddDisplayUnitObject2(Extension.DFM, unitObject, dd);
        }

        public virtual bool AddLength(REXEditBox unitObject)
        {
            DisplayDefinition dd = GetDisplayDefinitionLength();
            return DFMExtension.AddDisplayUnitObject2(Extension.DFM, unitObject, dd);
        }

        public virtual bool AddStation(REXEditBox unitObject)
        {
            DisplayDefinition dd = GetDisplayDefinitionStation();
            return DFMExtension.AddDisplayUnitObject2(Extension.DFM, unitObject, dd);
        }

        public virtual bool AddSlope(BEditBox unitObject)
        {
            DisplayDefinition dd = GetDisplayDefinitionSlope();
            return DFMExtension.AddDisplayUnitObject2(Extension.DFM, unitObject, dd);
        }

        /// <summary>
        /// Unregisters a unit object from the DFM, including one added by the Add methods, and
        /// returns the DFM's result.
        /// </summary>
        public virtual bool Remove(IUnitObject unitObject)
        {
            return Extension.DFM.RemoveUnitObject(unitObject);
        }

        // Convert interface to display units
        public virtual double AsDisplayAngle(double value)
        {
            return Extension.Units.Display(value, AngleCategoryName);
        }

        public virtual double AsDisplayLength(double value)
        {
            return Extension.Units.Display(value, LengthCategoryName);
        }

        /// <summary>
        /// Percent is looked up by its EUnitType value rather than by a category name, unlike angle
        /// and length.
        /// </summary>
        public virtual double AsDisplayPercent(double value)
        {
            return Extension.Units.Display(value, EUnitType.UDT_PERCENT);
        }

        /// <summary>
        /// Station display goes through AsInterfaceStation, so the display and interface station
        /// helpers return the same value: CalculateFromBase with factor 1.0 and the station unit.
        /// </summary>
        public virtual double AsDisplayStation(double value)
        {
            return AsInterfaceStation(value);
        }

        /// <summary>
        /// Slope display applies CalculateFromBase with the slope unit definition; FromDisplaySlope
        /// reverses it through CalculateToBase.
        /// </summary>
        public virtual double AsDisplaySlope(double value)
        {
            return AsSlope(value);
        }

        /// <summary>
        /// Numbers pass through unchanged. Any type not listed here, such as IBText, returns 0.0
        /// rather than the input value.
        /// </summary>
        public virtual double AsDisplay(double value, IBType unitType)
        {
            double retVal = 0.0;
            if (unitType.Type == typeof(IBAngle))
            {
                retVal = AsDisplayAngle(value);
            }
            else if (unitType.Type == typeof(IBLength))
            {
                retVal = AsDisplayLength(value);
            }
            else if (unitType.Type == typeof(IBStation))
            {
                retVal = AsDisplayStation(value);
            }
            else if (unitType.Type == typeof(IBNumber))
            {
                retVal = (value);
            }
            else if (unitType.Type == typeof(IBPercent))
            {
                retVal = (AsDisplayPercent(value));
            }
            else if (unitType.Type == typeof(IBSlope))
            {
                retVal = (AsDisplaySlope(value));
            }
            return retVal;
        }

        //Convert display to interface units
        public virtual double AsInterface(double value, IBType unitType)
        {
            double retVal = 0.0;
            if (unitType.Type == typeof(IBAngle))
            {
                retVal = AsInterfaceAngle(value);
            }
            else if (unitType.Type == typeof(IBLength))
            {
                retVal = AsInterfaceLength(value);
            }
            else if (unitType.Type == typeof(IBStation))
            {
                retVal = AsInterfaceLength(FromInterfaceStation(value));
            }
            else if (unitType.Type == typeof(IBNumber))
            {
                retVal = (value);
            }
            else if (unitType.Type == typeof(IBPercent))
            {
                retVal = Extension.Units.Interface(value, EUnitType.UDT_PERCENT, ThisContext.Product.Type);
            }
            else if (unitType.Type == typeof(IBSlope))
            {
                retVal = (value);
            }
            return retVal;
        }

        /// <summary>
        /// Passes the product type so that Interface converts into the units of the running
        /// product.
        /// </summary>
        public virtual double AsInterfaceAngle(double value)
        {
            return Extension.Units.Interface(value, AngleCategoryName, this.Extension.Context.Product.Type);
        }

        public virtual double AsInterfaceLength(double value)
        {
            return Extension.Units.Interface(value, LengthCategoryName, this.Extension.Context.Product.Type);
        }

        /// <summary>
        /// Forms an inverse pair with FromInterfaceStation: the same factor 1.0 and station unit,
        /// going through CalculateFromBase here and CalculateToBase there.
        /// </summary>
        public virtual double AsInterfaceStation(double value)
        {
            return Extension.Units.CalculateFromBase(value, 1.0, UnitDefinitionStation);

        }

        /// <summary>
        /// Forms an inverse pair with FromSlope, using the fixed slope unit definition.
        /// </summary>
        public virtual double AsSlope(double value)
        {
            return Extension.Units.CalculateFromBase(value, 1.0, UnitDefinitionSlope);
        }

        /// <summary>
        /// Treats the value as a base value and builds its text with DisplayTextFromBase;
        /// forceUnits is passed straight through.
        /// </summary>
        public virtual string FormatAngle(double value, bool forceUnits)
        {
            return Extension.Units.DisplayTextFromBase(value, REXUnits.GetUnitName(EUnitType.SCT_UDEFT_ANGLE), 1, forceUnits);
        }

        public virtual string FormatAngle(double value)
        {
            return FormatAngle(value, false);
        }

        public virtual string FormatLength(double value, bool forceUnits)
        {
            return Extension.Units.DisplayTextFromBase(value, REXUnits.GetUnitName(EUnitType.SCT_UDEFT_LENGTH), 1, forceUnits);
        }


        public virtual string FormatLength(double value)
        {
            return FormatLength(value, false);
        }

        /// <summary>
        /// Ignores every unit setting and formats with a step of 1.0 through REXConversion.
        /// </summary>
        public virtual string FormatNumber(double value)
        {
            return REXConversion.Format(value, 1.0, 2);
        }

        /// <summary>
        /// Converts to display units first, because FormatDisplayValue receives an already
        /// converted value.
        /// </summary>
        public virtual string FormatPercent(double value)
        {
            double newValue = AsDisplayPercent(value);
            return Extension.Units.FormatDisplayValue(EUnitType.UDT_PERCENT, newValue);
        }

        public virtual string FormatSlope(double value)
        {
            // Formats the converted slope at PrecisionSlope and adds no unit suffix, unlike
            // FormatStation.
            return REXConversion.Format(AsDisplaySlope(value), PrecisionSlope, 2);
        }

        public virtual string FormatStation(double value)
        {
            // Example: with imperial length the value is converted with the "ft" definition,
            // formatted at step 0.0001, and followed by " ft".
            return REXConversion.Format(AsDisplayStation(value), PrecisionStation, 2) + " " + UnitDefinitionStation;
        }

        public virtual string FormatXyz(BXyz value)
        {
            // Formats each component as a base length and places the three strings into the
            // Strings.Formats.BXyz pattern.
            return string.Format(Strings.Formats.BXyz, FormatLength(value.X), FormatLength(value.Y), FormatLength(value.Z));
        }

        public virtual string FormatXyz(RoadDataModel.Common.SpaceXYZ value)
        {
            // Relies on the explicit conversion from SpaceXYZ to BXyz, then formats the result in
            // the same way.
            return FormatXyz((BXyz)value);
        }

        /// <summary>
        /// Dispatches on the marker after converting it to Type. An unmatched type, including
        /// IBText, returns null, so callers must handle null.
        /// </summary>
        public virtual string Format(double value, BType<IBUnit> unitType)
        {
            string retVal = null;
            if ((Type)unitType == typeof(IBAngle))
            {
                retVal = FormatAngle(value);
            }
            else if ((Type)unitType == typeof(IBLength))
            {
                retVal = FormatLength(value);
            }
            else if ((Type)unitType == typeof(IBStation))
            {
                retVal = FormatStation(value);
            }
            else if ((Type)unitType == typeof(IBNumber))
            {
                retVal = FormatNumber(value);
            }
            else if ((Type)unitType == typeof(IBPercent))
            {
                retVal = FormatPercent(value);
            }
            else if ((Type)unitType == typeof(IBSlope))
            {
                retVal = FormatSlope(value);
            }
            return retVal;
        }

        /// <summary>
        /// forceUnits reaches only angle and length. Station text always ends with its unit, and
        /// the other kinds never show one.
        /// </summary>
        public virtual string Format(double value, BType<IBUnit> unitType, bool forceUnits)
        {
            string retVal = null;
            if ((Type)unitType == typeof(IBAngle))
            {
                retVal = FormatAngle(value, forceUnits);
            }
            else if ((Type)unitType == typeof(IBLength))
            {
                retVal = FormatLength(value, forceUnits);
            }
            else if ((Type)unitType == typeof(IBStation))
            {
                retVal = FormatStation(value);
            }
            else if ((Type)unitType == typeof(IBNumber))
            {
                retVal = FormatNumber(value);
            }
            else if ((Type)unitType == typeof(IBPercent))
            {
                retVal = FormatPercent(value);
            }
            else if ((Type)unitType == typeof(IBSlope))
            {
                retVal = FormatSlope(value);
            }
            return retVal;
        }

        /// <summary>
        /// Converts a display value to base with factor 1.0 through the length or angle category;
        /// no product type is involved, unlike the FromInterface helpers.
        /// </summary>
        public virtual double FromDisplayAngle(double value)
        {
            return Extension.Units.Base(value, AngleCategoryName, 1.0);
        }

        public virtual double FromDisplayLength(double value)
        {
            return Extension.Units.Base(value, LengthCategoryName, 1.0);
        }

        /// <summary>
        /// Reuses FromInterfaceStation, which mirrors AsDisplayStation using the same station unit.
        /// </summary>
        public virtual double FromDisplayStation(double value)
        {
            return FromInterfaceStation(value);
        }

        public virtual double FromDisplaySlope(double value)
        {
            return FromSlope(value);
        }

        /// <summary>
        /// Percent goes through Base with UDT_PERCENT and numbers pass through unchanged. Unmatched
        /// types return 0.0.
        /// </summary>
        public virtual double FromDisplay(double value, BType<IBUnit> unitType)
        {
            double retVal = 0.0;
            if ((Type)unitType == typeof(IBAngle))
            {
                retVal = FromDisplayAngle(value);
            }
            else if ((Type)unitType == typeof(IBLength))
            {
                retVal = FromDisplayLength(value);
            }
            else if ((Type)unitType == typeof(IBStation))
            {
                retVal = FromDisplayStation(value);
            }
            else if ((Type)unitType == typeof(IBNumber))
            {
                retVal = (value);
            }
            else if ((Type)unitType == typeof(IBPercent))
            {
                retVal = (Extension.Units.Base(value, EUnitType.UDT_PERCENT));
            }
            else if ((Type)unitType == typeof(IBSlope))
            {
                retVal = (FromDisplaySlope(value));
            }
            return retVal;
        }

        /// <summary>
        /// Passes the product type so that Base reads the value in the running product's interface
        /// units.
        /// </summary>
        public virtual double FromInterfaceAngle(double value)
        {
            return Extension.Units.Base(value, AngleCategoryName, 1.0, this.Extension.Context.Product.Type);
        }

        public virtual double FromInterfaceLength(double value)
        {
            return Extension.Units.Base(value, LengthCategoryName, 1.0, this.Extension.Context.Product.Type);
        }

        /// <summary>
        /// Station is refused with NotSupportedException, so station values must go through
        /// FromInterfaceStation instead. Slope and number pass through unchanged, and unmatched
        /// types return 0.0.
        /// </summary>
        public virtual double FromInterface(double value, IBType unitType)
        {
            double retVal = 0.0;
            if (unitType.Type == typeof(IBAngle))
            {
                retVal = FromInterfaceAngle(value);
            }
            else if (unitType.Type == typeof(IBLength))
            {
                retVal = FromInterfaceLength(value);
            }
            else if (unitType.Type == typeof(IBStation))
            {
                throw new NotSupportedException();
            }
            else if (unitType.Type == typeof(IBNumber))
            {
                retVal = (value);
            }
            else if (unitType.Type == typeof(IBPercent))
            {
                retVal = (Extension.Units.Base(value, EUnitType.UDT_PERCENT, this.ThisContext.Product.Type));
            }
            else if (unitType.Type == typeof(IBSlope))
            {
                retVal = (value);
            }
            return retVal;
        }

        public virtual double FromInterfaceStation(double value)
        {
            return Extension.Units.CalculateToBase(value, 1.0, UnitDefinitionStation);
        }

        public virtual double FromSlope(double value)
        {
            return Extension.Units.CalculateToBase(value, 1.0, UnitDefinitionSlope);
        }

        public virtual DisplayDefinition GetDisplayDefinitionAngle()
        {
            return new DisplayDefinition(Extension.Units, AngleCategoryName, 1.0);
        }

        public virtual DisplayDefinition GetDisplayDefinitionLength()
        {
            return new DisplayDefinition(Extension.Units, LengthCategoryName, 1.0);
        }

        /// <summary>
        /// Starts from the length definition, then sets fraction display, rounds at
        /// PrecisionStation, and replaces the unit definition and symbol with the station unit only
        /// when they differ. Both branches of the imperial test assign the same settings, so the
        /// result depends only on what SetStationUnitsSystem chose.
        /// </summary>
        public virtual DisplayDefinition GetDisplayDefinitionStation()
        {
            DisplayDefinition retDD = GetDisplayDefinitionLength();
            string hDefinition = UnitDefinitionStation;

            if (IsImperialLength)
            {
                retDD.DisplayType = REXUnitsDisplayTypes.TYPE_FRACTION;
                retDD.RoundingIncrement = PrecisionStation;
                if (retDD.UnitDefinition != hDefinition)
                {
                    retDD.UnitDefinition = hDefinition;
                    retDD.UnitSymbol = hDefinition;
                }
            }
            else
            {
                retDD.DisplayType = REXUnitsDisplayTypes.TYPE_FRACTION;
                retDD.RoundingIncrement = PrecisionStation;
                if (retDD.UnitDefinition != hDefinition)
                {
                    retDD.UnitDefinition = hDefinition;
                    retDD.UnitSymbol = hDefinition;
                }
            }
            return retDD;
        }

        /// <summary>
        /// Built without the units service, so the definition carries only fraction display, the
        /// slope step and the slope unit definition.
        /// </summary>
        public virtual DisplayDefinition GetDisplayDefinitionSlope()
        {
            DisplayDefinition retDD = new DisplayDefinition();
            string hDefinition = UnitDefinitionSlope;

            retDD.DisplayType = REXUnitsDisplayTypes.TYPE_FRACTION;
            retDD.RoundingIncrement = PrecisionSlope;
            if (retDD.UnitDefinition != hDefinition)
            {
                retDD.UnitDefinition = hDefinition;
                retDD.UnitSymbol = hDefinition;
            }
            return retDD;
        }

        /// <summary>
        /// Uses no unit category, a step of 1.0 and empty unit text, so plain numbers show no
        /// symbol.
        /// </summary>
        public virtual DisplayDefinition GetDisplayDefinitionNumber()
        {
            return new DisplayDefinition(Extension.Units, EUnitType.SCT_UDEFT_NONE, 1.0)
            {
                DisplayType = REXUnitsDisplayTypes.TYPE_FRACTION,
                RoundingIncrement = 1.0,
                UnitDefinition = "",
                UnitSymbol = ""
            };
        }

        public virtual DisplayDefinition GetDisplayDefinitionText()
        {
            return new DisplayDefinition(Extension.Units, EUnitType.SCT_UDEFT_STRING, 1.00);
        }

        /// <summary>
        /// Keeps the percent unit's own definition and changes only the display type and the 0.001
        /// rounding step.
        /// </summary>
        public virtual DisplayDefinition GetDisplayDefinitionPercent()
        {
            return new DisplayDefinition(Extension.Units, EUnitType.UDT_PERCENT, 1.0)
            {
                DisplayType = REXUnitsDisplayTypes.TYPE_FRACTION,
                RoundingIncrement = 0.001,
            };

        }

        /// <summary>
        /// The only dispatcher that handles IBText. Unmatched types return null.
        /// </summary>
        public virtual DisplayDefinition GetDisplayDefinition(BType<IBUnit> unitType)
        {
            DisplayDefinition retVal = null;
            if ((Type)unitType == typeof(IBAngle))
            {
                retVal = GetDisplayDefinitionAngle();
            }
            else if ((Type)unitType == typeof(IBLength))
            {
                retVal = GetDisplayDefinitionLength();
            }
            else if ((Type)unitType == typeof(IBStation))
            {
                retVal = GetDisplayDefinitionStation();
            }
            else if ((Type)unitType == typeof(IBNumber))
            {
                retVal = GetDisplayDefinitionNumber();
            }

            else if ((Type)unitType == typeof(IBPercent))
            {
                retVal = GetDisplayDefinitionPercent();
            }
            else if ((Type)unitType == typeof(IBSlope))
            {
                retVal = GetDisplayDefinitionSlope();
            }
            else if ((Type)unitType == typeof(IBText))
            {
                retVal = GetDisplayDefinitionText();
            }

            return retVal;
        }

        /// <summary>
        /// Each rounding helper passes its cached step to Comp.Round. Display values must be
        /// rounded with the display helpers and interface values with the interface helpers,
        /// because for the INTERFACE_LDTERNAL product type the interface step is 0.001 whatever the
        /// display step is.
        /// </summary>
        public virtual double RoundDisplayAngle(double value)
        {
            return Comp.Round(value, PrecisionDisplayAngle);
        }

        public virtual double RoundInterfaceAngle(double value)
        {
            return Comp.Round(value, PrecisionInterfaceAngle);
        }

        public virtual double RoundDisplayLength(double value)
        {
            return Comp.Round(value, PrecisionDisplayLength);
        }

        public virtual double RoundInterfaceLength(double value)
        {
            return Comp.Round(value, PrecisionInterfaceLength);
        }

        /// <summary>
        /// Rounds at the station step, 0.0001 for imperial or 0.001 for metric, as chosen by
        /// SetStationUnitsSystem.
        /// </summary>
        public virtual double RoundStation(double value)
        {
            return Comp.Round(value, PrecisionStation);
        }

        public virtual double RoundSlope(double value)
        {
            return Comp.Round(value, PrecisionSlope);
        }

        #endregion Public Methods

        #region Public Properties

        public virtual string AngleName
        {
            get
            {
                return _AngleName;
            }
        }

        public virtual string LengthName
        {
            get
            {
                return _LengthName;
            }
        }

        public virtual string UnitDefinitionStation
        {
            get
            {
                return _UnitDefinitionStation;
            }
        }

        /// <summary>
        /// The same station step serves as both display and base precision in GetPrecision and
        /// GetDisplayPrecision.
        /// </summary>
        public virtual double PrecisionStation
        {
            get
            {
                return this._PrecisionDisplayStation;
            }
        }

        public virtual string UnitDefinitionSlope
        {
            get
            {
                return _UnitDefinitionSlope;
            }
        }

        public virtual double PrecisionSlope
        {
            get
            {
                return this._PrecisionDisplaySlope;
            }
        }

        public virtual bool IsImperialAngle
        {
            get
            {
                return _IsImperialAngle;
            }
        }

        public virtual bool IsImperialLength
        {
            get
            {
                return _IsImperialLength;
            }
        }

        /// <summary>
        /// Converts from interface units to base first, because FormatLength expects a base value.
        /// </summary>
        public virtual string FormatInterfaceLength(double value)
        {
            double newValue = FromInterfaceLength(value);
            return FormatLength(newValue);
        }

        /// <summary>
        /// Same two steps as FormatInterfaceLength, applied through the angle category.
        /// </summary>
        public virtual string FormatInterfaceAngle(double value)
        {
            double newValue = FromInterfaceAngle(value);
            return FormatAngle(newValue);
        }

        public virtual double PrecisionDisplayAngle
        {
            get
            {
                return _PrecisionDisplayAngle;
            }
        }

        /// <summary>
        /// Equal to 0.001 for the INTERFACE_LDTERNAL product type; otherwise it is the display
        /// angle step converted by D2I in the constructor.
        /// </summary>
        public virtual double PrecisionInterfaceAngle
        {
            get
            {
                return _PrecisionInterfaceAngle;
            }
        }

        public virtual double PrecisionDisplayLength
        {
            get
            {
                return _PrecisionDisplayLength;
            }
        }

        public virtual double PrecisionInterfaceLength
        {
            get
            {
                return _PrecisionInterfaceLength;
            }
        }

        #endregion Public Properties
    }
}
