// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the id of an alignment entity within its alignment.
using System;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentEntity : IDisposable
    {
        public int EntityId { get; internal set; }

        public void Dispose()
        {
        }
    }
}
