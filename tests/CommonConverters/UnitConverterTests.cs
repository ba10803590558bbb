/*
 * Tests of the length, angle and temperature factors of UnitConverter and UnitConverter2. Each
 * case compares a conversion with a value worked out by hand, to nine decimals.
 */
using System;
using CommonConverters;
using Xunit;

namespace Tests.Converters
{
    /// <summary>
    /// FormatTypedConverter and FormatConverter format and parse with these factors; the two
    /// converters themselves implement WPF's IMultiValueConverter and do not load under Mono.
    /// </summary>
    public class UnitConverterTests
    {
        [Fact]
        public void ConvertsMetresFeetInchesAndAngles()
        {
            // The type goes in as Unknown and Convert sets it from the unit it recognises, so each
            // case resets it first.
            int type = (int)UnitType.Unknown;
            Assert.Equal(3.5 / 0.3048, UnitConverter2.Convert(3.5, "ft", ref type), 9);
            Assert.Equal((int)UnitType.Length, type);
            Assert.Equal(1 / 0.3048, UnitConverter.LengthScaleFactor("ft", "m"), 9);

            // Feet split into inches: 12 inches a foot, so 12' 3 1/8" is 147 1/8".
            Assert.Equal(12, UnitConverter2.ScaleFactor((int)UnitType.Length, "\"", "'"), 9);
            Assert.Equal(12, UnitConverter.LengthScaleFactor("\"", "'"), 9);
            // 12 + 3.125/12 ft is 12.2604 ft, and times 12 that gives 144 + 3.125 = 147.125
            // inches.
            Assert.Equal(147.125, UnitConverter2.ConvertUnit(12 + 3.125 / 12, (int)UnitType.Length, "'", "\""), 9);

            type = (int)UnitType.Unknown;
            // ConvertBack takes degrees back to radians: 30.5 × π/180 ≈ 0.5323.
            Assert.Equal(30.5 * Math.PI / 180, UnitConverter2.ConvertBack(30.5, "°", ref type), 9);
            Assert.Equal((int)UnitType.Angle, type);
            Assert.Equal(180 / Math.PI, UnitConverter.AngleScaleFactor("°", "rad"), 9);
            Assert.Equal(60, UnitConverter2.ScaleFactor((int)UnitType.Angle, "'", "°"), 9);

            // A unit nobody knows keeps the value and the type unknown.
            type = (int)UnitType.Unknown;
            Assert.Equal(2.5, UnitConverter2.Convert(2.5, "furlong", ref type));
            Assert.Equal((int)UnitType.Unknown, type);
            Assert.Equal(UnitType.Unknown, UnitConverter.ValueType("furlong"));
        }

        [Fact]
        public void MissingTargetUnitDefaultsForAGivenType()
        {
            UnitType type = UnitType.Length;
            // With a null target unit, the given type picks the target: feet for Length and
            // radians for Angle, as the expected factors show.
            Assert.Equal(UnitConverter.LengthScaleFactor("m", "ft"), UnitConverter.ScaleFactor(ref type, "m", null), 9);
            type = UnitType.Angle;
            Assert.Equal(UnitConverter.AngleScaleFactor("deg", "rad"), UnitConverter.ScaleFactor(ref type, "deg", null), 9);
        }

        [Fact]
        public void ConvertsTemperaturesWithTheirOffsets()
        {
            // A factor alone would give 180 here; the offset of 32 is needed: 100 × 1.8 + 32 =
            // 212.
            Assert.Equal(212, UnitConverter2.ConvertUnit(100, (int)UnitType.Temperature, "°C", "°F"), 9);
            // Celsius to kelvin is a pure offset: 0 + 273.15.
            Assert.Equal(273.15, UnitConverter2.ConvertUnit(0, (int)UnitType.Temperature, "°C", "K"), 9);
        }
    }
}
