/*
 * Supplies unit symbols and formatted distances from a Civil document's settings.
 * InitializeProvider copies the drawing unit system into the interface units, and copies the
 * ambient settings into the display units and the region rounding and sign. The Interface getters
 * map the drawing's metric or imperial system to m or ft, while the Display getters map linear and
 * angle unit types to the base class symbols. The unit fields are static, so initializing any
 * instance changes what every instance reports; the imperial flag and rounding are per instance.
 * Before initialization the getters report metres and degrees.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Civil = Autodesk.Civil.Settings;

using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;
using REX.Bridges.Common.Extension;

using RoadDataModel.Calc;
using RoadDataModel.Model;

namespace REX.Bridges.Common.CivilSupport
{
    public class CivilUnitsProviderNET:AbstractUnitsProvider
    {
		/// <summary>
		/// InitializeProvider sets this flag, and it is false only when the drawing units are
		/// metric.
		/// </summary>
		private bool isImperial = false;
		private BExtension Extension;

		public void InitializeProvider(CivilDocument doc) {
			// Any drawing unit type other than Metric counts as imperial.
			if (doc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits ==
			   Autodesk.Civil.Settings.DrawingUnitType.Metric)
				isImperial = false;
			else
				isImperial = true;

			// All five linear interface units come from the same drawing unit setting; only the
			// angle unit differs.
			lengthUnitInterface = doc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits;
			distanceUnitInterface = doc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits;
			dimensionUnitInterface = doc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits;
			stationUnitInterface = doc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits;
			elevationUnitInterface = doc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits;
			angleUnitInterface = doc.Settings.DrawingSettings.UnitZoneSettings.AngularUnits;

			dimensionUnitDisplay = doc.Settings.DrawingSettings.AmbientSettings.Dimension.Unit.Value;
			distanceUnitDisplay = doc.Settings.DrawingSettings.AmbientSettings.Distance.Unit.Value;
			stationUnitDisplay = doc.Settings.DrawingSettings.AmbientSettings.Station.Unit.Value;
			elevationUnitDisplay = doc.Settings.DrawingSettings.AmbientSettings.Elevation.Unit.Value;
			lengthUnitDisplay = doc.Settings.DrawingSettings.AmbientSettings.Coordinate.Unit.Value;
			angleUnitDisplay = doc.Settings.DrawingSettings.AmbientSettings.Angle.Unit.Value;

			// Region rounding and sign come from the station ambient settings.
			regionRounding = doc.Settings.DrawingSettings.AmbientSettings.Station.Rounding.Value;
			regionSign = doc.Settings.DrawingSettings.AmbientSettings.Station.Sign.Value;
			stationSign = doc.Settings.DrawingSettings.AmbientSettings.Station.Sign.Value;
		}
		/// <summary>
		/// GetDisplayRegion uses these defaults until InitializeProvider reads the station
		/// settings.
		/// </summary>
		RoundingType regionRounding = RoundingType.NearestHundredthOrSixtyFourth;
		SignType regionSign = SignType.sbcp_UseNegativeSign;
		SignType stationSign = SignType.sbcp_UseBracketsForNegative;

		public CivilUnitsProviderNET(BExtension extension) {
			Extension=extension;
		}

		/// <summary>
		/// Unlisted unit types fall back to metres.
		/// </summary>
		public string GetLengthUnitSymbol(LinearUnitType unit)
        {
            string unitSymbol = UnitSymbolMeter;
            switch (unit)
            {
                case LinearUnitType.Centimeter:
                    {
                        unitSymbol = UnitSymbolCentimeter;
                        break;
                    }
                case LinearUnitType.Decimeter:
                    {
                        unitSymbol = UnitSymbolDecimeter;
                        break;
                    }
                case LinearUnitType.Foot:
                    {
                        unitSymbol = UnitSymbolFoot;
                        break;
                    }
                case LinearUnitType.Inch:
                    {
                        unitSymbol = UnitSymbolInch;
                        break;
                    }
                case LinearUnitType.Kilometer:
                    {
                        unitSymbol = UnitSymbolKilometer;
                        break;
                    }
                case LinearUnitType.Meter:
                    {
                        unitSymbol = UnitSymbolMeter;
                        break;
                    }
                case LinearUnitType.Mile:
                    {
                        unitSymbol = UnitSymbolMile;
                        break;
                    }
                case LinearUnitType.Millimeter:
                    {
                        unitSymbol = UnitSymbolMillimeter;
                        break;
                    }
                case LinearUnitType.Yard:
                    {
                        unitSymbol = UnitSymbolYard;
                        break;
                    }
            }
            return unitSymbol;
        }

        /// <summary>
        /// Unlisted angle types fall back to radians.
        /// </summary>
        private string GetAngleUnitSybmol(AngleUnitType unit)
        {
            string unitSymbol = UnitSymbolRadian;
            switch (unit)
            {
                case AngleUnitType.Degrees:
                    {
                        unitSymbol = UnitSymbolDegree;
                        break;
                    }
                case AngleUnitType.Radians:
                    {
                        unitSymbol = UnitSymbolRadian;
                        break;
                    }
                case AngleUnitType.Grads:
                    {
                        unitSymbol = UnitSymbolGrad;
                        break;
                    }
            }
            return unitSymbol;
        }

        /// <summary>
        /// Maps the drawing's unit system to a base length symbol: metric gives metres, imperial
        /// gives feet, and anything else gives metres.
        /// </summary>
        private string GetLengthBaseUnit(DrawingUnitType type)
        {
            string unitSymbol = UnitSymbolMeter;
            switch (type)
            {
                case DrawingUnitType.Metric:
                    {
                        unitSymbol = UnitSymbolMeter;
                        break;
                    }
                case DrawingUnitType.Imperial:
                    {
                        unitSymbol = UnitSymbolFoot;
                        break;
                    }
            }
            return unitSymbol;
        }

        /// <summary>
        /// Formats with four decimal places, using the station display unit and the document's
        /// rounding, and appends the unit name.
        /// </summary>
        public override string GetDisplayRegion(double value)
        {
			return FormatDistance(value, 4, this.regionRounding, this.regionSign, true);
		}
		
		/// <summary>
		/// Rounds to a number of decimal places by scaling by 10^precision, rounding the magnitude
		/// and restoring the sign. With precision 4, 1.23456 scales to 12345.6, which gives 1.2346
		/// for nearest, 1.2345 for round down and 1.2346 for round up. Other rounding types leave
		/// the scaled value unrounded. The result follows the current culture's number format.
		/// </summary>
		private string RoudVal(double value, int precision, RoundingType rounding)
		{
			double pr = 1 * Math.Pow(10, precision);
			double val = value * pr;
			
			double abs = 0;
			double sig = 0;
			
			abs = Math.Abs(val);
			sig = Math.Sign(val);
			
			switch (rounding)
			{
				case RoundingType.NearestHundredthOrSixtyFourth:
					{
						// Adding 0.5 to the magnitude before flooring rounds halves away from
						// zero, so 2.5 and -2.5 become 3 and -3.
						val = sig * Math.Floor(abs + 0.5);
						break;
					}
				case RoundingType.RoundDown:
					{
						val = sig * Math.Floor(abs);
						break;
					}
				case RoundingType.RoundUp:
					{
						val = sig * Math.Ceiling(abs);
						break;
					}
			}
			
			double v = val / pr;
			
			return v.ToString();
		}

		/// <summary>
		/// Takes a value in metres and converts its magnitude to the station display unit, not to a
		/// unit passed in. It then rounds with RoudVal and can append the localized unit name. An
		/// unlisted unit type yields an empty string. For example, 1234.5 m in kilometres with
		/// precision 4 gives 1.2345 km.
		/// </summary>
		public string FormatDistance(double value, int precision, RoundingType rounding, SignType sign, bool showUnitSymbol)
		{
			double val = value;
			// Only the magnitude is formatted, so a negative value prints like its positive
			// counterpart.
			val = Math.Abs(value);
			string str="";
			
			switch (stationUnitDisplay)
			{
				case Autodesk.Civil.LinearUnitType.Centimeter:
					{
						val*=100;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str +" "+ Resources.Strings.BCivilRoadDefinitionForm.unit_CM;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Decimeter:
					{
						val *= 10;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_DM;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Foot:
					{
						val*=3.28083;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_Foot;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Inch:
					{
						// Metres are divided by 0.3048006096012 to get feet, then multiplied by 12
						// to get inches.
						val = val *12/ 0.3048006096012;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_Inch;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Kilometer:
					{
						val /= 1000;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_KM;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Meter:
					{
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_M;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Mile:
					{
						// Metres become feet as in the inch case, then 3 feet make a yard and 1760
						// yards make a mile.
						val = val / 1760 / 3 / 0.3048006096012;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_Mile;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Millimeter:
					{
						val = val * 1000;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_MM;
						break;
					}
				case Autodesk.Civil.LinearUnitType.Yard:
					{
						// Metres become feet, then 3 feet make a yard.
						val = val / 3 / 0.3048006096012;
						str = RoudVal(val, precision, rounding);
						if (showUnitSymbol)
							str = str + " " + Resources.Strings.BCivilRoadDefinitionForm.unit_Yard;
						break;
					}
			}
			
			return str;
		}

		public override bool IsImperial {
            get {
				return isImperial;
			}
        }

		public override string GetInterfaceLengthUnit() {
			return GetLengthBaseUnit(lengthUnitInterface);
		}

		public override string GetInterfaceDistanceUnit() {
			return GetLengthBaseUnit(distanceUnitInterface);
		}

		public override string GetInterfaceDimensionUnit() {
			return GetLengthBaseUnit(dimensionUnitInterface);
		}

		public override string GetInterfaceStationUnit() {
			return GetLengthBaseUnit(stationUnitInterface);
		}

		public override string GetInterfaceElevationUnit() {
			return GetLengthBaseUnit(elevationUnitInterface);
		}

		public override string GetInterfaceAngleUnit() {
			return GetAngleUnitSybmol(angleUnitInterface);
		}

		/// <summary>
		/// The Display getters return the symbol of the exact unit chosen in the ambient settings,
		/// which may be dm, km or mile.
		/// </summary>
		public override string GetDisplayLengthUnit() {
			return GetLengthUnitSymbol(lengthUnitDisplay);
		}

		public override string GetDisplayDistanceUnit() {
			return GetLengthUnitSymbol(distanceUnitDisplay);
		}

		public override string GetDisplayDimensionUnit() {
			return GetLengthUnitSymbol(dimensionUnitDisplay);
		}

		public override string GetDisplayStationUnit() {
			return GetLengthUnitSymbol(stationUnitDisplay);
		}

		public override string GetDisplayElevationUnit() {
			return GetLengthUnitSymbol(elevationUnitDisplay);
		}

		public override string GetDisplayAngleUnit() {
			return GetAngleUnitSybmol(angleUnitDisplay);
		}

		/// <summary>
		/// These are static, so all instances share them and each InitializeProvider call
		/// overwrites them.
		/// </summary>
		private static LinearUnitType lengthUnitDisplay = LinearUnitType.Meter;
		private static LinearUnitType distanceUnitDisplay = LinearUnitType.Meter;
		private static LinearUnitType dimensionUnitDisplay = LinearUnitType.Meter;
		private static LinearUnitType stationUnitDisplay = LinearUnitType.Meter;
		private static LinearUnitType elevationUnitDisplay = LinearUnitType.Meter;
		private static AngleUnitType angleUnitDisplay = AngleUnitType.Degrees;

		/// <summary>
		/// These are also static and hold only the metric or imperial system, which the Interface
		/// getters turn into m or ft.
		/// </summary>
		private static DrawingUnitType lengthUnitInterface = DrawingUnitType.Metric;
		private static DrawingUnitType distanceUnitInterface = DrawingUnitType.Metric;
		private static DrawingUnitType dimensionUnitInterface = DrawingUnitType.Metric;
		private static DrawingUnitType stationUnitInterface = DrawingUnitType.Metric;
		private static DrawingUnitType elevationUnitInterface = DrawingUnitType.Metric;
		private static AngleUnitType angleUnitInterface = AngleUnitType.Degrees;
	}
}
