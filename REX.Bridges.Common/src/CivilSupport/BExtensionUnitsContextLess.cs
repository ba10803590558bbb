/*
 * Converts values between the drawing's units and internal metres and radians, using symbols from
 * an assigned AbstractUnitsProvider. Each conversion is delegated to the extension's
 * Units.Calculate. A provider must be assigned through civilUnits before any conversion or
 * IsImperialLength is used, because every path dereferences it. Length-like quantities share
 * FromInterface and ToInterface, which also rewrite decimetres as centimetres, while angles go
 * straight to Calculate.
 */
using Autodesk.Civil;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.CivilSupport
{
	public abstract class BExtensionUnitsContextLess : BExtensionUnitsBridge {
		private AbstractUnitsProvider _civilUnits;
		public AbstractUnitsProvider civilUnits {
			get {
				return _civilUnits;
			}
			set {
				_civilUnits = value;
				// Assigning a provider pushes its imperial flag into the base bridge's station
				// unit system, so assigning null fails here.
				SetStationUnitsSystem(_civilUnits.IsImperial);
			}
		}

		public BExtensionUnitsContextLess(BExtension extension) : base(extension) {

		}

		public override bool IsImperialLength {
			get {
				return civilUnits.IsImperial;
			}			
		}

		private double FromInterface(string civilInterfaceUnit, EUnitType rexUnitsType, double value) {
			string cUnit = civilInterfaceUnit;
			double cValue = value;

			//dm в civil не поддерживается rex
			if (civilInterfaceUnit == "dm") {
				// Calculate gets centimetres and ten times the value instead, so 2.5 dm becomes 25
				// cm and then 0.25 m.
				cUnit = "cm";
				cValue = cValue * 10.0d;
			}

			return Extension.Units.Calculate(cValue, 1.0d, rexUnitsType, cUnit, "m");
		}

		private double ToInterface(string civilInterfaceUnit, EUnitType rexUnitsType, double value) {
			string cUnit = civilInterfaceUnit;
			double cValue = value;

			//dm в civil не поддерживается rex
			if (civilInterfaceUnit == "dm") {
				cUnit = "cm";
				// The metre value is divided by 10 before the metre-to-centimetre conversion, so
				// 0.25 m becomes 0.025 and then 2.5, the decimetre figure.
				cValue = cValue / 10.0d;
			}

			return Extension.Units.Calculate(cValue, 1.0d, rexUnitsType, "m", cUnit);
		}

		public RoadDataModel.Common.SpaceXYZ FromInterfacePoint(RoadDataModel.Common.SpaceXYZ point) {
			var ans = point.Clone();
			ans.X = FromInterfaceLength(point.X);
			ans.Y = FromInterfaceLength(point.Y);
			// Z is converted only when it has a value; otherwise the clone keeps whatever Z Clone
			// produced.
			if (point.Z.HasValue)
				ans.Z = FromInterfaceLength(point.Z.Value);

			return ans;
		}

		public double FromInterfaceDistance(double value) {
			return FromInterface(civilUnits.GetInterfaceDistanceUnit(), EUnitType.LENGTH, value);
		}

		public double FromInterfaceDimension(double value) {
			return FromInterface(civilUnits.GetInterfaceDimensionUnit(), EUnitType.LENGTH, value);

		}

		public double FromInterfaceElevation(double value) {
			return FromInterface(civilUnits.GetInterfaceElevationUnit(), EUnitType.LENGTH, value);

		}

		public override double FromInterfaceLength(double value) {
			return FromInterface(civilUnits.GetInterfaceLengthUnit(), EUnitType.LENGTH, value);

		}
		
		public override double FromInterfaceStation(double value) {
			return FromInterface(civilUnits.GetInterfaceStationUnit(), EUnitType.LENGTH, value);
		}

		public override double FromInterfaceAngle(double value) {
			// Angles skip FromInterface and convert straight from the provider's angle symbol to
			// radians.
			return Extension.Units.Calculate(value, 1.0d, EUnitType.ANGLE, civilUnits.GetInterfaceAngleUnit(), "rad");
		}

		public override double AsInterfaceStation(double value) {
			return ToInterface(civilUnits.GetInterfaceStationUnit(), EUnitType.LENGTH, value);
		}

		public override double AsInterfaceLength(double value) {
			return ToInterface(civilUnits.GetInterfaceLengthUnit(), EUnitType.LENGTH, value);
		}

		public override double AsInterfaceAngle(double value) {
			return Extension.Units.Calculate(value, 1.0d, EUnitType.ANGLE, "rad", civilUnits.GetInterfaceAngleUnit());
		}

		public override string FormatStation(double value) {
			return base.FormatStation(value);
		}
	}
}
