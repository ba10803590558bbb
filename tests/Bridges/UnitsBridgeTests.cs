using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using Xunit;

namespace Tests.Bridges
{
    public class UnitsBridgeTests
    {
        /// <summary>
        /// Model lengths are meters; the user's display unit (set in the framework's units before
        /// the extension starts) is used both ways.
        /// </summary>
        [Fact]
        public void LengthParameterIsShownAndReadInTheDisplayUnit()
        {
            var extension = new TestBridgeExtension();
            extension.Units.SetDisplayUnit(BExtensionUnitsBridge.LengthCategoryName, "cm", 0.1);
            Assert.True(extension.OnInitialize());

            Assert.Equal("125.3 cm", BParameter<IBLength>.DisplayFormatValue(extension, 1.2534));
            Assert.Equal(1.25, extension.UnitsBridge.FromDisplay(125, BUnitType.Length), 9);
        }
    }
}
