// Stand-in for the extension framework (Autodesk.REX.Framework): the system part of an extension: its errors list,
// window caption, and saving/loading its data to and from files.
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXSystem
    {
        readonly REXExtension _Extension;

        public REXSystem(REXExtension extension)
        {
            _Extension = extension;
            SystemBase = new REXSystemBase();
            ((REXSystemErrors)SystemBase.Errors).ErrorSelected += (s, e) => _Extension.OnErrorSelected(e);
        }

        public REXSystemBase SystemBase { get; private set; }

        public IREXSystemErrors Errors
        {
            get { return SystemBase.Errors; }
        }

        /// <summary>The file the data was last saved to or loaded from.</summary>
        public string FilePath { get; private set; }

        /// <summary>Writes the extension's name (and its file) in its window's caption.</summary>
        public void SetCaption()
        {
            string name = _Extension.OnGetExtensionName(REXExtensionNameContext.MDI);
            _Extension.GetForm().Text = string.IsNullOrEmpty(FilePath) ? name : name + " - " + Path.GetFileName(FilePath);
        }

        /// <summary>The menu's Open: asks the extension (OnDataLoad), loads a file the user picks, tells the result (OnDataLoaded).</summary>
        internal void OpenFromMenu()
        {
            if (_Extension.OnDataLoad())
                _Extension.OnDataLoaded(LoadFromFile(true));
        }

        /// <summary>The menu's Save: asks the extension (OnDataSave), saves, tells the result (OnDataSaved).</summary>
        internal void SaveFromMenu()
        {
            if (_Extension.OnDataSave())
                _Extension.OnDataSaved(SaveToFile(false));
        }

        /// <summary>Saves to the last file, or to a file the user picks when there is none (or when asked to pick).</summary>
        public bool SaveToFile(bool showDialog)
        {
            string path = PickPath(showDialog, () => new SaveFileDialog());
            return path != null && SaveToFile(path);
        }

        /// <summary>Writes the extension's data (REXData.OnSave) to the file.</summary>
        public bool SaveToFile(string path)
        {
            return UseFile(path, false);
        }

        public bool LoadFromFile(bool showDialog)
        {
            string path = PickPath(showDialog, () => new OpenFileDialog());
            return path != null && LoadFromFile(path);
        }

        /// <summary>Reads the extension's data (REXData.OnLoad) from the file.</summary>
        public bool LoadFromFile(string path)
        {
            return UseFile(path, true);
        }

        /// <summary>The last file, or the file the user picks in the dialog when there is none (or when asked to pick); null when the user cancels.</summary>
        private string PickPath(bool showDialog, System.Func<FileDialog> newDialog)
        {
            if (!showDialog && !string.IsNullOrEmpty(FilePath))
                return FilePath;
            using (FileDialog dialog = newDialog())
            {
                dialog.Filter = "Data (*.rxd)|*.rxd";
                dialog.FileName = FilePath;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>Reads (load) or writes the extension's data from or to the file; the file is kept as the last one when that succeeds.</summary>
        private bool UseFile(string path, bool load)
        {
            REXData data = _Extension.GetData();
            if (data == null || (load && !File.Exists(path)))
                return false;
            bool result;
            Stream stream = load ? File.OpenRead(path) : File.Create(path);
            try
            {
                IFormatter formatter = new BinaryFormatter();
                result = load ? data.Load(ref stream, ref formatter) : data.Save(ref stream, ref formatter);
            }
            finally
            {
                stream.Dispose();
            }
            if (result)
                FilePath = path;
            return result;
        }
    }
}
