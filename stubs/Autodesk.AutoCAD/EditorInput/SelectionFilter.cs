// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): a selection filter of typed values.
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class SelectionFilter
    {
        private readonly TypedValue[] _values;

        public SelectionFilter(TypedValue[] values)
        {
            _values = values;
        }

        /// <summary>
        /// An empty filter takes every object; code 0 names an object type (class name, any
        /// case). Other codes are not evaluated by this stand-in.
        /// </summary>
        internal bool Accepts(DBObject dbObject)
        {
            return _values.Where(v => v.TypeCode == 0)
                .All(v => string.Equals(dbObject.GetType().Name, v.Value as string, StringComparison.OrdinalIgnoreCase));
        }
    }
}
