// Stand-in for the extension framework (Autodesk.REX.Framework): a loaded module: its application object until it is freed.
namespace Autodesk.REX.Framework
{
    public partial class REXApplicationInstance
    {
        public REXApplicationInstance(REXModule module, IREXApplication extension)
        {
            Module = module;
            Extension = extension;
        }

        public REXModule Module { get; private set; }

        public IREXApplication Extension { get; private set; }

        public void FreeExtension()
        {
            Extension = null;
        }
    }
}
