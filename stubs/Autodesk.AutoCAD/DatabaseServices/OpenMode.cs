// Stand-in for the CAD host's .NET API. (DatabaseServices): how an object is opened.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1,
        ForNotify = 2,
    }
}
