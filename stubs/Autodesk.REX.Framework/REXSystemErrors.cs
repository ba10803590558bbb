// Stand-in for the extension framework (Autodesk.REX.Framework): the errors list of an extension, shown in its
// errors dialog.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXSystemErrors : IREXSystemErrors
    {
        private REXErrorsDialog _Dialog;
        private EventHandler<REXErrorsEventArgs> ErrorsEventHandler;
        readonly REXErrorsEngine _Engine = new REXErrorsEngine();

        /// <summary>The dialog showing the list (created when first asked for).</summary>
        public IREXErrorsDialog Dialog
        {
            get
            {
                if (_Dialog == null || _Dialog.IsDisposed)
                    _Dialog = new REXErrorsDialog(_Engine, OnSelected);
                return _Dialog;
            }
        }

        /// <summary>Raised when the user picks an entry of the list.</summary>
        public event EventHandler<REXErrorsEventArgs> ErrorSelected
        {
            add { ErrorsEventHandler += value; }
            remove { ErrorsEventHandler -= value; }
        }

        public int Count
        {
            get { return _Engine.Entries.Count; }
        }

        public bool Is
        {
            get { return _Engine.Entries.Any(e => e.Level >= REXErrorLevel.Error); }
        }

        public void AddError(string name, string description, object tag, REXErrorLevel level)
        {
            _Engine.Add(new REXErrorsEngine.Entry { Name = name, Description = description, Tag = tag, Level = level, ToolTipText = description });
            if (_Dialog != null && !_Dialog.IsDisposed)
                _Dialog.Fill();
        }

        public void Clear()
        {
            _Engine.Entries.Clear();
            if (_Dialog != null && !_Dialog.IsDisposed)
                _Dialog.Fill();
        }

        public void Close()
        {
            if (_Dialog != null && !_Dialog.IsDisposed)
                _Dialog.Close();
        }

        public void Show(bool modal, IWin32Window owner)
        {
            REXErrorsDialog dialog = (REXErrorsDialog)Dialog;
            dialog.Fill();
            if (modal)
                dialog.ShowDialog(owner);
            else if (!dialog.Visible)
                dialog.Show(owner);
        }

        internal void OnSelected(REXErrorsEngine.Entry entry)
        {
            EventHandler<REXErrorsEventArgs> handler = ErrorsEventHandler;
            if (handler != null)
                handler(this, new REXErrorsEventArgs(entry.Tag));
        }
    }
}
