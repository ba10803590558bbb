// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): base of the styles.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class StyleBase : DBObject
    {
        public string Name { get; set; }
    }
}
