// Stand-in for the extension framework (Autodesk.REX.Framework): the base of an extension's BIM host command: it fills
// the framework's context from the command's data.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Autodesk.REX.Framework
{
    public partial class REXDirectRevitAccess
    {
        /// <summary>
        /// The context's product becomes the BIM host; its application and active document are kept
        /// with the product's objects, where REXRevit finds them.
        /// </summary>
        protected void PresetContext(ref ExternalCommandData commandData, ref string message, ref ElementSet elements, ref REXContext context)
        {
            context.Product.Type = REXInterfaceType.Revit;
            context.Product.Objects["UIApplication"] = commandData.Application;
        }
    }
}
