// Namespaces the files import and use nothing from (REXCivil3DContext.cs: the framework's
// Application namespace, also aliased as RexApplication).
namespace Autodesk.REX.Framework.Application
{
}
