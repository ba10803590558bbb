// Stand-in for the extension framework (Autodesk.REX.Framework): the progress of a long run: a number of steps,
// each with a header and a text (kept, and written to the console).
using System;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXProgress
    {
        public int Steps { get; private set; }
        public int Position { get; private set; }
        public bool Visible { get; private set; }
        public string Header { get; private set; }
        public string Text { get; private set; }

        public void Show(IWin32Window owner, int steps)
        {
            Steps = steps;
            Position = 0;
            Visible = true;
        }

        public void Step(string header, string text)
        {
            Position++;
            Header = header;
            Text = text;
            Console.WriteLine("[{0}/{1}] {2}: {3}", Position, Steps, header, text);
        }

        public void Hide()
        {
            Visible = false;
        }
    }
}
