// Stand-in for the extension framework (Autodesk.REX.Framework): what an extension has of the BIM host: the host
// application handed in its context, the active document, and its data stored in host elements.
using System.Linq;
using Autodesk.Revit.UI;

namespace Autodesk.REX.Framework
{
    public partial class REXRevit
    {
        readonly REXExtension _Extension;
        UIApplication _UIApplication;

        public REXRevit(REXExtension extension)
        {
            _Extension = extension;
            Parameters = new REXRevitParameters(extension);
        }

        public REXRevitParameters Parameters { get; private set; }

        /// <summary>The host application: the one set here, else the one among the context's product objects.</summary>
        public UIApplication UIApplication
        {
            get { return _UIApplication ?? _Extension.Context.Product.Objects.Values.OfType<UIApplication>().FirstOrDefault(); }
            set { _UIApplication = value; }
        }

        public UIDocument ActiveUIDocument
        {
            get { return UIApplication == null ? null : UIApplication.ActiveUIDocument; }
        }

        public Autodesk.Revit.DB.Document ActiveDocument
        {
            get { return ActiveUIDocument == null ? null : ActiveUIDocument.Document; }
        }
    }
}
