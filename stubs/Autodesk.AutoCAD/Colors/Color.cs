// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Colors): a colour given by RGB or by an index of the
// host's 256-colour table (1-9 the basic colours, 10-249 24 hues in five shades, full and pale,
// 250-255 greys).
using System;

namespace Autodesk.AutoCAD.Colors
{
    public sealed partial class Color
    {
        private Color(ColorMethod method, short index, System.Drawing.Color value)
        {
            ColorMethod = method;
            ColorIndex = index;
            ColorValue = value;
        }

        public ColorMethod ColorMethod { get; private set; }

        public short ColorIndex { get; private set; }

        public System.Drawing.Color ColorValue { get; private set; }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            return new Color(ColorMethod.ByColor, -1, System.Drawing.Color.FromArgb(red, green, blue));
        }

        public static Color FromColorIndex(ColorMethod method, short index)
        {
            return new Color(method, index, IndexToRgb(index));
        }

        private static readonly int[] basic = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };
        private static readonly double[] shades = { 1.0, 0.65, 0.5, 0.3, 0.15 };

        private static System.Drawing.Color IndexToRgb(short index)
        {
            if (index < 0 || index > 256)
                throw new ArgumentOutOfRangeException("index");
            if (index == 256)
                return System.Drawing.Color.FromArgb(basic[7]);
            if (index < 10)
                return System.Drawing.Color.FromArgb(basic[index]);
            if (index >= 250)
            {
                int grey = 51 + (index - 250) * 204 / 5;
                return System.Drawing.Color.FromArgb(grey, grey, grey);
            }
            double hue = (index / 10 - 1) * 15.0;
            double value = shades[(index % 10) / 2];
            double saturation = index % 2 == 0 ? 1.0 : 0.5;
            double c = value * saturation, x = c * (1 - Math.Abs(hue / 60 % 2 - 1)), m = value - c;
            double r = 0, g = 0, b = 0;
            if (hue < 60) { r = c; g = x; } else if (hue < 120) { r = x; g = c; } else if (hue < 180) { g = c; b = x; }
            else if (hue < 240) { g = x; b = c; } else if (hue < 300) { r = x; b = c; } else { r = c; b = x; }
            return System.Drawing.Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((b + m) * 255));
        }
    }
}
