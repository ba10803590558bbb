// Stand-in for the extension framework (Autodesk.REX.Framework): the layout of an extension's main window: its items,
// the current one, and the toolbox that selects them.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.REX.Framework
{
    public partial class REXLayout
    {
        readonly REXExtension _Extension;
        readonly List<REXLayoutItem> _Items = new List<REXLayoutItem>();

        public REXLayout(REXExtension extension)
        {
            _Extension = extension;
        }

        /// <summary>Flags of the layout's options (toolbox, views, ...).</summary>
        public long ConstOptions;

        public REXLayoutItem Current { get; private set; }

        public int Count
        {
            get { return _Items.Count; }
        }

        /// <summary>Adds an item; the first page item becomes the current one. Its controls join the main control.</summary>
        public void AddLayout(REXLayoutItem item)
        {
            _Items.Add(item);
            REXExtensionMainControl main = _Extension.GetForm().MainControl;
            main.AddLayoutItem(item);
            if (Current == null && item.Type != REXLayoutItem.LayoutType.Category)
                Select(item);
        }

        /// <summary>Selects the named item as the toolbox would, telling the extension of the change.</summary>
        public void ToolboxSelectLayout(string name)
        {
            REXLayoutItem item = _Items.FirstOrDefault(i => i.Name == name);
            if (item != null && item != Current && _Extension.OnCanActivateLayout(item))
                Select(item);
        }

        void Select(REXLayoutItem item)
        {
            REXLayoutItem previous = Current;
            if (previous != null)
                _Extension.OnActivateLayout(previous, false);
            Current = item;
            _Extension.GetForm().MainControl.ShowLayoutItem(item);
            _Extension.OnActivateLayout(item, true);
        }

        /// <summary>Redraws the current page.</summary>
        public void Update()
        {
            if (Current != null)
                _Extension.GetForm().MainControl.ShowLayoutItem(Current);
        }
    }
}
