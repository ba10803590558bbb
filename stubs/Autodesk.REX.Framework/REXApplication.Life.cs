// Stand-in for the extension framework (Autodesk.REX.Framework): the rest of an extension's life as the framework drives
// it: the extension gets the context it was created with, then its main window shows its layout pages and controls
// with OK and Cancel; OK asks whether it can run and runs it (run, results), or, refused, shows the errors dialog and
// leaves the main window open; Cancel leaves it; both end in Close.
// Nobody clicks in a scripted run: with REX_DIALOGS=OK (or Cancel) in the environment every window the run shows,
// the main window and the extension's own dialogs, is answered so once it is shown (a window shown again is answered
// Cancel, so that a refused run ends); with REX_SCREENSHOTS=<folder> each is first saved there as a picture.
using System;
using System.Collections.Generic;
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
                {
                    extension.System.Errors.Show(true, form);
                    return;
                }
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
        static Form _Seen;
        static Form _Answered;
        static readonly HashSet<Form> _AnsweredBefore = new HashSet<Form>();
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
                // A window is answered on the tick after the one that first saw it, once it is drawn.
                if (form != _Seen)
                {
                    _Seen = form;
                    form.BringToFront();
                    return;
                }
                _Answered = form;
                // A window is answered again once it is shown again: Cancel the second time, so that a refused run ends.
                string reply = answer;
                if (_AnsweredBefore.Add(form))
                    form.VisibleChanged += (sender, args) => _Answered = _Answered == sender ? null : _Answered;
                else
                    reply = "Cancel";
                string folder = Environment.GetEnvironmentVariable("REX_SCREENSHOTS");
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                    using (Bitmap picture = new Bitmap(form.Width, form.Height))
                    {
                        using (Graphics graphics = Graphics.FromImage(picture))
                            graphics.CopyFromScreen(form.Location, Point.Empty, form.Size);
                        picture.Save(Path.Combine(folder, (++_Count).ToString("00") + " " + form.GetType().Name + ".png"));
                    }
                }
                Console.WriteLine("Window: " + form.Text + " -> " + reply);
                Print(form);
                IButtonControl button = (reply == "OK" ? form.AcceptButton : form.CancelButton)
                    ?? form.Controls.Find("Button" + reply, true).OfType<IButtonControl>().FirstOrDefault();
                // Clicked once this tick has returned, so that windows the click opens are answered too.
                form.BeginInvoke((MethodInvoker)delegate
                {
                    if (button != null)
                        button.PerformClick();
                    else
                        form.DialogResult = reply == "OK" ? DialogResult.OK : DialogResult.Cancel;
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
