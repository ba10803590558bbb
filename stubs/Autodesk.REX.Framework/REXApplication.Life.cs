// Stand-in for the extension framework (Autodesk.REX.Framework): the rest of an extension's life as the framework drives
// it: the extension gets the context it was created with, then its main window shows its layout pages and controls
// with OK and Cancel; OK asks whether it can run and runs it (run, results), Cancel leaves it; both end in Close.
// Nobody clicks in a scripted run: with REX_DIALOGS=OK (or Cancel) in the environment every window the run shows,
// the main window and the extension's own dialogs, is answered so once it is shown; with REX_SCREENSHOTS=<folder>
// each is first saved there as a picture.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXApplication
    {
        /// <summary>Whether the last Show ended in a run (OK) rather than in Cancel.</summary>
        internal bool Ran { get; private set; }

        /// <summary>Hands the extension its context; the module is named after the application's assembly.</summary>
        void AttachContext(REXExtension extension, REXContext context)
        {
            extension.Context = context;
            if (string.IsNullOrEmpty(context.Extension.Name))
                context.Extension.Name = GetType().Assembly.GetName().Name;
            REXScriptedUser.Start();
        }

        /// <summary>Shows the main window until OK ran the extension or Cancel was pressed.</summary>
        void ShowMainWindow(REXExtension extension)
        {
            Ran = false;
            REXExtensionForm form = extension.GetForm();
            form.Text = extension.Context.Extension.Name;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Name = "ButtonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Name = "ButtonOK", Text = "OK" };
            ok.Click += (s, e) =>
            {
                if (!extension.OnCanRun())
                    return;
                extension.OnRun();
                extension.OnShowResults();
                Ran = true;
                form.DialogResult = DialogResult.OK;
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            form.Controls.Add(buttons);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ShowDialog();
        }
    }

    /// <summary>The user of a scripted run: answers each window shown (REX_DIALOGS), after saving its picture (REX_SCREENSHOTS).</summary>
    internal static class REXScriptedUser
    {
        static Timer _Timer;
        static Form _Answered;
        static int _Count;

        internal static void Start()
        {
            string answer = Environment.GetEnvironmentVariable("REX_DIALOGS");
            if (_Timer != null || string.IsNullOrEmpty(answer))
                return;
            _Timer = new Timer { Interval = 500 };
            _Timer.Tick += (s, e) =>
            {
                // The last window opened is the one waiting (a window manager may not make it active).
                Form form = Application.OpenForms.Count == 0 ? null : Application.OpenForms[Application.OpenForms.Count - 1];
                if (form == null || !form.Visible || form == _Answered)
                    return;
                _Answered = form;
                string folder = Environment.GetEnvironmentVariable("REX_SCREENSHOTS");
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                    using (Bitmap picture = new Bitmap(form.Width, form.Height))
                    {
                        form.DrawToBitmap(picture, new Rectangle(0, 0, form.Width, form.Height));
                        picture.Save(Path.Combine(folder, (++_Count).ToString("00") + " " + form.GetType().Name + ".png"));
                    }
                }
                Console.WriteLine("Window: " + form.Text + " -> " + answer);
                Print(form);
                IButtonControl button = (answer == "OK" ? form.AcceptButton : form.CancelButton)
                    ?? form.Controls.Find("Button" + answer, true).OfType<IButtonControl>().FirstOrDefault();
                // Clicked once this tick has returned, so that windows the click opens are answered too.
                form.BeginInvoke((MethodInvoker)delegate
                {
                    if (button != null)
                        button.PerformClick();
                    else
                        form.DialogResult = answer == "OK" ? DialogResult.OK : DialogResult.Cancel;
                });
            };
            _Timer.Start();
        }

        /// <summary>Prints what the window shows the user: the items of its lists and combo boxes.</summary>
        static void Print(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ComboBox combo = control as ComboBox;
                ListView list = control as ListView;
                if (combo != null && combo.Items.Count > 0)
                    Console.WriteLine("  " + control.Name + ": " + string.Join(" | ", combo.Items.Cast<object>().Select(combo.GetItemText)));
                else if (list != null)
                    foreach (ListViewItem item in list.Items)
                        Console.WriteLine("  " + string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
                Print(control);
            }
        }
    }
}
