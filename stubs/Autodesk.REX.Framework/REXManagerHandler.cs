// Stand-in for the extension framework (Autodesk.REX.Framework): handler of the manager's events.
namespace Autodesk.REX.Framework
{
    public delegate void REXManagerHandler(object sender, ref REXManagerEventArgs e);
}
