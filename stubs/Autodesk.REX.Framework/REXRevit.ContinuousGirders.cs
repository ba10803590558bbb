// Stand-in for the extension framework (Autodesk.REX.Framework): the BIM host's application and active document, as
// the BIM host command put them into the context.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Autodesk.REX.Framework
{
    public partial class REXRevit
    {
        internal const string UIApplicationKey = "UIApplication";

        REXExtension _Extension;

        public UIApplication UIApplication
        {
            get
            {
                object application;
                return _Extension != null && _Extension.Context.Product.Objects.TryGetValue(UIApplicationKey, out application) ? application as UIApplication : null;
            }
        }

        public UIDocument ActiveUIDocument
        {
            get { return UIApplication != null ? UIApplication.ActiveUIDocument : null; }
        }

        public Document ActiveDocument
        {
            get { return ActiveUIDocument != null ? ActiveUIDocument.Document : null; }
        }
    }
}
