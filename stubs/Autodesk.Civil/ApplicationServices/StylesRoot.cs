// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): the styles of a document.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.ApplicationServices
{
    public partial class StylesRoot
    {
        public StylesRoot()
        {
            CodeSetStyles = new List<ObjectId>();
            ShapeStyles = new List<ObjectId>();
            LinkStyles = new List<ObjectId>();
        }

        public List<ObjectId> CodeSetStyles { get; private set; }

        public List<ObjectId> ShapeStyles { get; private set; }

        public List<ObjectId> LinkStyles { get; private set; }
    }
}
