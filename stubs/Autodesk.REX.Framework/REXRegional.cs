// Stand-in for the extension framework (Autodesk.REX.Framework): one regional setting (culture name and locale id).
namespace Autodesk.REX.Framework
{
    public partial class REXRegional
    {
        public string Name;
        public int LCID;
    }
}
