// Stand-in for the extension framework (Autodesk.REX.Framework): a progress bar that a run steps through.
namespace Autodesk.REX.Framework
{
    public partial interface IREXProgress
    {
        string Header { get; set; }
        string Text { get; set; }
        int Steps { get; set; }
        void Show(object owner);
        void Step(string header, string text);
        void Hide();
    }
}
