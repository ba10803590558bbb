// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): emptying and releasing a list of object ids.
using System;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ObjectIdCollection : IDisposable
    {
        public void Clear()
        {
            Items.Clear();
        }

        public void Dispose()
        {
        }
    }
}
