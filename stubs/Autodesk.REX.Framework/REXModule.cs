// Stand-in for the extension framework (Autodesk.REX.Framework): one installed module (extension) as the settings file lists it.
namespace Autodesk.REX.Framework
{
    public partial class REXModule
    {
        /// <summary>Name the module is started by.</summary>
        public string Name;
        public string Text;
        public string Category;
        /// <summary>Assembly file, relative to the framework's folder.</summary>
        public string Assembly;
        /// <summary>Class implementing IREXApplication.</summary>
        public string Class;
        public string Image;
    }
}
