// Stand-in for the CAD host's .NET API. (Colors): colours.
namespace Autodesk.AutoCAD.Colors
{
    /// <summary>
    /// A colour: by layer, by block, by index (ACI) or by RGB value. Index colours 1 to 7 are red,
    /// yellow, green, cyan, blue, magenta and white; 8 and 9 are greys; others are taken as white.
    /// </summary>
    public partial class Color
    {
        private static readonly System.Drawing.Color[] IndexColors =
        {
            System.Drawing.Color.FromArgb(0, 0, 0),
            System.Drawing.Color.FromArgb(255, 0, 0),
            System.Drawing.Color.FromArgb(255, 255, 0),
            System.Drawing.Color.FromArgb(0, 255, 0),
            System.Drawing.Color.FromArgb(0, 255, 255),
            System.Drawing.Color.FromArgb(0, 0, 255),
            System.Drawing.Color.FromArgb(255, 0, 255),
            System.Drawing.Color.FromArgb(255, 255, 255),
            System.Drawing.Color.FromArgb(128, 128, 128),
            System.Drawing.Color.FromArgb(192, 192, 192),
        };

        private Color(ColorMethod method, short index, System.Drawing.Color value)
        {
            ColorMethod = method;
            ColorIndex = index;
            ColorValue = value;
        }

        public ColorMethod ColorMethod { get; private set; }

        public short ColorIndex { get; private set; }

        public System.Drawing.Color ColorValue { get; private set; }

        public bool IsByAci
        {
            get { return ColorMethod == ColorMethod.ByAci; }
        }

        public bool IsByColor
        {
            get { return ColorMethod == ColorMethod.ByColor; }
        }

        public bool IsByLayer
        {
            get { return ColorMethod == ColorMethod.ByLayer; }
        }

        public static Color FromRgb(byte red, byte green, byte blue)
        {
            return new Color(ColorMethod.ByColor, 0, System.Drawing.Color.FromArgb(red, green, blue));
        }

        /// <summary>An index colour given by ByAci or ByColor; ByLayer (index 256) and ByBlock (0) keep the method.</summary>
        public static Color FromColorIndex(ColorMethod method, short index)
        {
            var value = index >= 0 && index < IndexColors.Length ? IndexColors[index] : IndexColors[7];
            return new Color(method == ColorMethod.ByColor ? ColorMethod.ByAci : method, index, value);
        }

        public override string ToString()
        {
            return IsByAci ? ColorIndex.ToString() : ColorValue.R + "," + ColorValue.G + "," + ColorValue.B;
        }
    }
}
