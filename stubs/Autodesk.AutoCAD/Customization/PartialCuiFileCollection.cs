// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the partial menu files a main menu file loads.
namespace Autodesk.AutoCAD.Customization
{
    public partial class PartialCuiFileCollection : System.Collections.Generic.List<string>
    {
    }
}
