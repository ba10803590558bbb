// Stand-in for the extension framework (Autodesk.REX.Framework): what an extension holds (context, units, DFM,
// layout, system, UI, progress, BIM host data) and the hooks the bridge extensions override.
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXExtension
    {
        REXContext _Context;
        REXExtensionContext _ExtensionContext;
        REXUnits _Units;
        REXDFM _DFM;
        REXLayout _Layout;
        REXSystem _System;
        REXUIEngine _UI;
        REXProgress _Progress;
        REXRevit _Revit;
        REXExtensionForm _Form;

        /// <summary>The context the extension runs in: its application's (set by Create), else one of its own.</summary>
        public REXContext Context
        {
            get
            {
                if (_Context != null)
                    return _Context;
                if (ThisApplication != null && ThisApplication.Context != null)
                    return ThisApplication.Context;
                return _Context = new REXContext();
            }
            set { _Context = value; }
        }

        public REXContext ThisContext
        {
            get { return Context; }
        }

        /// <summary>How this run was started (new, from file, clear).</summary>
        public REXExtensionContext ExtensionContext
        {
            get { return _ExtensionContext ?? (_ExtensionContext = new REXExtensionContext()); }
            set { _ExtensionContext = value; }
        }

        public REXUnits Units
        {
            get { return _Units ?? (_Units = new REXUnits()); }
        }

        public REXDFM DFM
        {
            get { return _DFM ?? (_DFM = new REXDFM(this)); }
        }

        public REXLayout Layout
        {
            get { return _Layout ?? (_Layout = new REXLayout(this)); }
        }

        public REXSystem System
        {
            get { return _System ?? (_System = new REXSystem(this)); }
        }

        public REXUIEngine UI
        {
            get { return _UI ?? (_UI = new REXUIEngine(this)); }
        }

        public REXProgress Progress
        {
            get { return _Progress ?? (_Progress = new REXProgress()); }
        }

        /// <summary>What the extension keeps in the BIM host (parameters stored in host elements, family name).</summary>
        public REXRevit Revit
        {
            get { return _Revit ?? (_Revit = new REXRevit(this)); }
        }

        /// <summary>The extension's main window (created when first asked for), holding its main control.</summary>
        public REXExtensionForm GetForm()
        {
            if (_Form == null || _Form.IsDisposed)
                _Form = new REXExtensionForm(this);
            return _Form;
        }

        public virtual REXExtensionControl GetControl()
        {
            return GetForm().MainControl;
        }

        public Icon GetIcon()
        {
            return GetForm().Icon;
        }

        /// <summary>Closes the extension: asks it whether it may close, then closes it and its window.</summary>
        public void Close()
        {
            if (!OnCanClose(REXCanCloseType.Inner))
                return;
            OnClose();
            if (_Form != null && !_Form.IsDisposed)
                _Form.Close();
        }

        public virtual void OnActivateLayout(REXLayoutItem LItem, bool Activate) { }
        public virtual bool OnCanActivateLayout(REXLayoutItem LItem) { return true; }
        public virtual void OnErrorSelected(REXErrorsEventArgs e) { }
        public virtual void OnPreferencesChanged() { }
        public virtual string OnGetText(string Name) { return Name; }
        public virtual object OnCommand(ref REXCommand CommandStruct) { return null; }
        public virtual object OnEvent(ref REXEvent EventStruct) { return null; }
        public virtual REXData GetData() { return null; }
        public virtual REXResults GetResults() { return null; }
        public virtual REXExtensionSettings GetSettings() { return null; }
        public virtual string OnGetExtensionName(REXExtensionNameContext nameContext) { return Context.Extension.Name; }
        public virtual bool OnDataLoad() { return true; }
        public virtual void OnDataLoaded(bool Result) { }
        public virtual bool OnDataSave() { return true; }
        public virtual void OnDataSaved(bool Result) { }
        public virtual bool OnClear(out bool Implemented) { Implemented = false; return true; }
        public virtual bool OnLoadTemplate() { return true; }
        public virtual bool OnSaveTemplate() { return true; }
    }
}
