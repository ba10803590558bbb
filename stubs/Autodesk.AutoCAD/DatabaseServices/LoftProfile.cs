// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a curve given to a loft as section, guide or path.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LoftProfile
    {
        public LoftProfile(Entity entity)
        {
            Entity = entity;
        }

        public Entity Entity { get; private set; }
    }
}
