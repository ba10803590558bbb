using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs.Common;
using System.Windows.Forms;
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

        /// <summary>
        /// A digit typed into the grid's unit combo editor stays in the editor; only the arrow,
        /// Home and End keys go to the grid.
        /// </summary>
        [Fact]
        public void GridComboEditorKeepsTypedDigits()
        {
            IDataGridViewEditingControl editor = new BDataGridViewComboBoxEditingControl<double>();

            Assert.True(editor.EditingControlWantsInputKey(Keys.D7, false));
            Assert.False(editor.EditingControlWantsInputKey(Keys.Right, false));
        }

        /// <summary>
        /// A parameter orders against plain numbers as its value does, whole numbers included.
        /// </summary>
        [Fact]
        public void ParameterComparesWithPlainNumbers()
        {
            var parameter = new BParameter<IBLength>(null, "Width", null, 2.0, "Width");

            Assert.True(parameter.CompareTo(1.5) > 0);
            Assert.True(parameter.CompareTo(3) < 0);
        }
    }
}
