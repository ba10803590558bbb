// Stand-in for the extension framework (Autodesk.REX.Framework): the progress as the engine's tool: its steps are set
// before it is shown.
namespace Autodesk.REX.Framework
{
    public partial class REXProgress : IREXProgress
    {
        string IREXProgress.Header { get { return Header; } set { Header = value; } }
        string IREXProgress.Text { get { return Text; } set { Text = value; } }
        int IREXProgress.Steps { get { return Steps; } set { Steps = value; } }

        void IREXProgress.Show(object owner)
        {
            Position = 0;
            Visible = true;
        }
    }
}
