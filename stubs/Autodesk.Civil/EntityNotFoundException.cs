// Stand-in for the CAD host's road API (Autodesk.Civil): an entity asked for by id that the object does not hold.
using System;

namespace Autodesk.Civil
{
    public partial class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(string message) : base(message)
        {
        }
    }
}
