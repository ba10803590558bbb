// Stand-in for the CAD host's .NET API. (DatabaseServices): the orthographic views of a UCS.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OrthographicView
    {
        NonOrthoView = 0,
        TopView = 1,
        BottomView = 2,
        FrontView = 3,
        BackView = 4,
        LeftView = 5,
        RightView = 6,
    }
}
