// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the kind and the id of a profile entity.
using System;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileEntity : IDisposable
    {
        public ProfileEntityType EntityType { get; internal set; }

        public int EntityId { get; internal set; }

        public void Dispose()
        {
        }
    }
}
