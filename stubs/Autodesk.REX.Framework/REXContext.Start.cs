// Stand-in for the extension framework (Autodesk.REX.Framework): the context handed to an extension (control, product and engine data).
namespace Autodesk.REX.Framework
{
    public partial class REXContext
    {
        public REXContextControl Control = new REXContextControl();
        public REXContextProduct Product = new REXContextProduct();
        public REXContextEngine Engine = new REXContextEngine();

        public REXContext()
        {
        }

        /// <summary>Copy: a change of the copy's control data leaves the source as it was; product objects are shared.</summary>
        public REXContext(REXContext source)
        {
            Control = (REXContextControl)source.Control.MemberwiseCopy();
            Product = (REXContextProduct)source.Product.MemberwiseCopy();
            Product.Objects = new System.Collections.Generic.Dictionary<string, object>(source.Product.Objects);
            Product.Data = new System.Collections.Generic.Dictionary<string, string>(source.Product.Data);
            Engine = new REXContextEngine();
            Engine.Units.UnitsSystem = source.Engine.Units.UnitsSystem;
        }
    }
}
