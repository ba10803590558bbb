using Autodesk.REX.Framework;
using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Main.ViewModel;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// The host-specific half of the extension (BIM host or CAD host): Extension forwards each of
    /// its framework hooks to it. The defaults do nothing and let everything pass.
    /// </summary>
    abstract class ExtensionProduct
    {
        protected ExtensionProduct(REXExtension Ext)
        {
            ThisExtension = Ext;
        }

        public REXExtension ThisExtension { get; private set; }

        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

        /// <summary>
        /// The descriptor a new bridge on this road part starts from.
        /// </summary>
        public virtual BridgeDescriptor BridgeDescriptor(RoadPart roadPart)
        {
            return new BridgeDescriptor() { Name = roadPart.Name };
        }

        /// <summary>
        /// Writes what the host needs to find the road again (corridor, baseline, region) into the descriptor.
        /// </summary>
        public virtual void FillDescriptor(LoadCorridorViewModel corridor) { }

        public virtual bool OnInitialize() { return true; }
        public virtual void OnCreate() { }
        public virtual void OnCreateDialogs() { }
        public virtual void OnCreateLayout() { }
        public virtual void OnSetDialogs() { }
        public virtual void OnSetData() { }
        public virtual bool OnDataLoad() { return true; }
        public virtual void OnDataLoaded(bool Result) { }
        public virtual bool OnDataSave() { return true; }
        public virtual void OnDataSaved(bool Result) { }
        public virtual bool OnClear(out bool Implemented) { Implemented = false; return true; }
        public virtual bool OnLoadTemplate() { return true; }
        public virtual bool OnSaveTemplate() { return true; }
        public virtual bool OnCanRun() { return true; }
        public virtual void OnRun() { }
        public virtual void OnShowResults() { }
        public virtual bool OnCanClose() { return true; }
        public virtual bool OnCanClose(REXCanCloseType Type) { return true; }
        public virtual void OnClose() { }
        public virtual void OnActivateLayout(REXLayoutItem LItem, bool Activate) { }
        public virtual void OnErrorSelected(REXErrorsEventArgs e) { }
        public virtual void OnPreferencesChanged() { }
        public virtual string OnGetText(string Name) { return null; }
        public virtual object OnCommand(ref REXCommand CommandStruct) { return null; }
        public virtual object OnEvent(ref REXEvent EventStruct) { return null; }
    }
}
