using System.ComponentModel;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;
using REX.DBridgesCivilStrings.Main.Civil3D;
using REX.DBridgesCivilStrings.Strings;

namespace REX.DBridgesCivilStrings
{
    /// <summary>
    /// The framework extension of the bridge strings: it reads a bridge that a bridge-type extension
    /// stored in the drawing and makes alignments and profiles from its strings. All of its work is
    /// done by its CAD-host half, ExtensionCivil3D; it makes no bridge of its own.
    /// </summary>
    public class Extension : BExtension
    {
        public Extension(REXApplication application)
            : base(application)
        {
        }

        internal ExtensionCivil3D ThisExtensionCivil
        {
            get { return (ExtensionCivil3D)ExtensionCivil; }
        }

        /// <summary>
        /// The bridge is read from the drawing, not edited: the bridge paths of BExtension
        /// (creation, validation, clearing) are skipped.
        /// </summary>
        public override bool IsBridgeExtension
        {
            get { return false; }
        }

        public override bool HasUserPreferences
        {
            get { return false; }
        }

        protected override BData NewData()
        {
            return new BData(this);
        }

        /// <summary>
        /// Units as the drawing gives them: the road definition form formats its stations with
        /// this units bridge's provider.
        /// </summary>
        protected override BExtensionUnitsBridge NewUnitsBridge()
        {
            return new BExtensionCivilUnitsBridge(this);
        }

        protected override IBDataExtension NewExtension()
        {
            return new ExtensionCivil3D(this);
        }

        protected override BFactory NewFactory()
        {
            return new BFactoryCivil3D(this);
        }

        /// <summary>
        /// Offers the strings of the chosen bridge; a string marked to be created joins
        /// StringsToBeCreated, one unmarked leaves it. The strings panel of the first commit is not
        /// there, so the choice is made on the host's command line: the strings are listed by
        /// number with the alignment each makes, and the answer names the numbers to create
        /// ("1 3"; none when empty).
        /// </summary>
        protected override void OnSetDataBridge()
        {
            base.OnSetDataBridge();
            ExtensionCivil3D civil = ThisExtensionCivil;
            Editor editor = civil.AcadDocumentRef.Editor;
            for (int i = 0; i < civil.AllBridgeStrings.Count; i++)
            {
                civil.AllBridgeStrings[i].PropertyChanged += StringChanged;
                editor.WriteMessage("\n" + (i + 1) + " " + civil.AllBridgeStrings[i].AlignmentName);
            }

            PromptResult answer = editor.GetString(new PromptStringOptions("\nStrings to create alignments of (numbers): "));
            if (answer.Status != PromptStatus.OK)
            {
                return;
            }

            foreach (string item in answer.StringResult.Split(new[] { ' ', ',' }, global::System.StringSplitOptions.RemoveEmptyEntries))
            {
                int number;
                if (int.TryParse(item, out number) && number >= 1 && number <= civil.AllBridgeStrings.Count)
                {
                    civil.AllBridgeStrings[number - 1].ShouldBeCreated = true;
                }
            }
        }

        private void StringChanged(object sender, PropertyChangedEventArgs e)
        {
            StringDataCreationInfo sdci = (StringDataCreationInfo)sender;
            if (e.PropertyName == StringDataCreationInfo.PropertyName_ShouldBeCreated)
            {
                BindingList<StringDataCreationInfo> chosen = ThisExtensionCivil.StringsToBeCreated;
                if (sdci.ShouldBeCreated && !chosen.Contains(sdci))
                {
                    chosen.Add(sdci);
                }
                else if (!sdci.ShouldBeCreated)
                {
                    chosen.Remove(sdci);
                }
            }
        }
    }
}
