/*
 * Checks PropertyValidation.Validate, which gives null for an accepted value and a message
 * otherwise.
 */
using CommonConverters;
using REX.DBridgeContinuousGirders.Main;
using Xunit;

namespace Tests.ContinuousGirders
{
    public class LayoutValidationTests
    {
        // A support's station must lie between its neighbours' (the layout's per-field check).
        [Fact]
        public void StationOutsideItsNeighboursIsAnError()
        {
            // A length range for the field Station, from 100 to 140 in m.
            object[] range = { (int)UnitType.Length, 100.0, 140.0, 1.0, "m", "Station" };
            Assert.Null(PropertyValidation.Validate("Station", 120.0, range));
            // 150 lies above 140; the next call refuses furlong, which is not among the listed
            // units m and ft.
            Assert.NotNull(PropertyValidation.Validate("Station", 150.0, range));
            Assert.NotNull(PropertyValidation.Validate("LengthUnit", "furlong", new object[] { new[] { "m", "ft" } }));
        }
    }
}
