// Stand-in for the CAD host's .NET API. (Runtime): the interface a plug-in assembly implements; the host calls Initialize after loading it and Terminate at exit.
namespace Autodesk.AutoCAD.Runtime
{
    public partial interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
