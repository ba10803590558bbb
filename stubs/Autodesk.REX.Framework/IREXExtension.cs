// Stand-in for the extension framework (Autodesk.REX.Framework): the hooks of an extension, as an object that an
// extension forwards them to implements them.
namespace Autodesk.REX.Framework
{
    public partial interface IREXExtension
    {
        bool OnInitialize();
        void OnCreate();
        void OnCreateLayout();
        void OnSetDialogs();
        void OnSetData();
        bool OnCanRun();
        void OnRun();
        void OnShowResults();
        bool OnCanClose(REXCanCloseType Type);
        void OnClose();
        void OnActivateLayout(REXLayoutItem LItem, bool Activate);
        void OnErrorSelected(REXErrorsEventArgs e);
        void OnPreferencesChanged();
        string OnGetText(string Name);
        object OnCommand(ref REXCommand CommandStruct);
        object OnEvent(ref REXEvent EventStruct);
    }
}
