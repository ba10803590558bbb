// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Windows): the host's colour dialog. No window
// is shown: the dialog asks on the host's command line; the answer is "r,g,b" or a colour index
// 1-255, and a cancel or any other answer cancels the dialog.
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public partial class ColorDialog
    {
        public Autodesk.AutoCAD.Colors.Color Color { get; set; }

        /// <summary>Whether the by-block and by-layer choices are offered (the stand-in has none).</summary>
        public bool IncludeByBlockByLayer { get; set; }

        public DialogResult ShowDialog()
        {
            string answer = Autodesk.AutoCAD.EditorInput.Editor.ReadAnswer("Select color" + (Color != null ? " <" + Color.ColorValue.R + "," + Color.ColorValue.G + "," + Color.ColorValue.B + ">" : "") + ":");
            string[] parts = (answer ?? "").Trim().Split(',');
            byte red, green, blue;
            short index;
            if (parts.Length == 3 && byte.TryParse(parts[0], out red) && byte.TryParse(parts[1], out green) && byte.TryParse(parts[2], out blue))
                Color = Autodesk.AutoCAD.Colors.Color.FromRgb(red, green, blue);
            else if (parts.Length == 1 && short.TryParse(parts[0], out index) && index > 0 && index < 256)
                Color = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, index);
            else
                return DialogResult.Cancel;
            return DialogResult.OK;
        }
    }
}
