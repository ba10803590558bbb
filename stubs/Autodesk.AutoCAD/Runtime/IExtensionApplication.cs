// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Runtime): a plug-in the host initializes when it
// loads it and terminates when it ends.
namespace Autodesk.AutoCAD.Runtime
{
    public partial interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
