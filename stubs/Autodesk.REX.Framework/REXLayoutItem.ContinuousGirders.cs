// Stand-in for the extension framework (Autodesk.REX.Framework): a layout item whose page and image are WPF objects.
namespace Autodesk.REX.Framework
{
    public partial class REXLayoutItem
    {
        /// <summary>The WPF page (dialog) of the item, and its image source.</summary>
        public object Page;
        public object PageImage;

        public REXLayoutItem(LayoutType type, string name, string parent, string text, int options, object dialog, object view, object image)
            : this(type, name, parent, text)
        {
            Options = options;
            Page = dialog;
            PageImage = image;
        }
    }
}
