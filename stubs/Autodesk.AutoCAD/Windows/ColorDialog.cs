// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Windows): the host's colour dialog, here a plain
// WinForms colour dialog over the colour's RGB value.
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public partial class ColorDialog
    {
        public Autodesk.AutoCAD.Colors.Color Color { get; set; }

        /// <summary>Whether the by-block and by-layer choices are offered (the plain dialog has none).</summary>
        public bool IncludeByBlockByLayer { get; set; }

        public DialogResult ShowDialog()
        {
            using (System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog { FullOpen = true })
            {
                if (Color != null)
                    dialog.Color = Color.ColorValue;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    Color = Autodesk.AutoCAD.Colors.Color.FromRgb(dialog.Color.R, dialog.Color.G, dialog.Color.B);
                return result;
            }
        }
    }
}
