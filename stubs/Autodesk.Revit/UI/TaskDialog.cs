// Stand-in for the BIM host's API (Autodesk.Revit.UI): a message box. Nobody answers here: the message is written to
// the console and the default button is the answer.
using System;

namespace Autodesk.Revit.UI
{
    public partial class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons, TaskDialogResult defaultButton)
        {
            Console.WriteLine("{0}: {1} [{2}] -> {3}", title, mainInstruction, buttons, defaultButton);
            return defaultButton;
        }

        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            return Show(title, mainInstruction, TaskDialogCommonButtons.Close, TaskDialogResult.Close);
        }
    }
}
