// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): an id from a raw value; an id made so refers to no object.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial struct ObjectId
    {
        public ObjectId(IntPtr value)
        {
            _object = null;
        }
    }
}
