// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): releasing an alignment entity.
using System;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentEntity : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
