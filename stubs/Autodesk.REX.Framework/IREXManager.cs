// Stand-in for the extension framework (Autodesk.REX.Framework): the interface of a manager class that the start runs by name.
namespace Autodesk.REX.Framework
{
    public partial interface IREXManager
    {
        REXResultType Run();
    }
}
