// Stand-in for the CAD host's .NET API. (Windows): the colour dialog, answered from the host's input instead of a window.
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// The colour dialog. The stand-in shows no window: it writes a prompt and reads the chosen
    /// colour from the host's next input line, "r,g,b" or an index 1-255; an empty line cancels.
    /// </summary>
    public partial class ColorDialog
    {
        public Color Color { get; set; }

        public bool IncludeByBlockByLayer { get; set; }

        public DialogResult ShowDialog()
        {
            Console.WriteLine("Color (" + Color + "):");
            var line = (Editor.Input.ReadLine() ?? string.Empty).Trim();
            var parts = line.Split(',');
            byte r, g, b;
            short index;
            if (parts.Length == 3 && byte.TryParse(parts[0], out r) && byte.TryParse(parts[1], out g) && byte.TryParse(parts[2], out b))
            {
                Color = Color.FromRgb(r, g, b);
                return DialogResult.OK;
            }
            if (parts.Length == 1 && short.TryParse(line, out index) && index > 0 && index < 256)
            {
                Color = Color.FromColorIndex(ColorMethod.ByAci, index);
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
    }
}
