// Stand-in for the extension framework (Autodesk.REX.Framework): what a module's main class offers the framework.
namespace Autodesk.REX.Framework
{
    public partial interface IREXApplication
    {
        bool Create(ref REXContext context);
        void Show();
    }
}
