/*
 * Converts between AutoCAD colors and packed integer RGB values, and opens AutoCAD's color dialog
 * so the user can pick a color, which is returned as a packed integer.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Windows;
using REX.Common;
using System.Windows.Forms;
using Color = System.Drawing.Color;

namespace AutoCadColorConverter
{
    public static class AutoCadColorToIntConverter
    {
        public static Autodesk.AutoCAD.Colors.Color ConvertBack(int c)
        {
            // Reads bits 16–23 as red, 8–15 as green and 0–7 as blue, and the byte casts drop any
            // higher bits, so alpha is ignored; for example, 0x00FF8000 gives (255, 128, 0).
            return Autodesk.AutoCAD.Colors.Color.FromRgb((byte)(c >> 16), (byte)(c >> 8), (byte)c);
        }

        public static int Convert(Autodesk.AutoCAD.Colors.Color c)
        {
            return c.ColorValue.ToArgb();
        }

        public static int PickColor(int c = 0)
        {
            var colorDialog = new Autodesk.AutoCAD.Windows.ColorDialog { Color = ConvertBack(c), IncludeByBlockByLayer = false};

            var result = colorDialog.ShowDialog();

            // If the dialog is cancelled or returns no color, the input value is returned
            // unchanged.
            if(result == DialogResult.OK)
            {
                var cr = colorDialog.Color;
                if(cr != null)
                {
                    c = cr.ColorValue.ToArgb();
                }
            }

            return c;
        }

        public static int GetIndexedColor(short index)
        {
            return Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, index).ColorValue.ToArgb();
        }
    }
}
