// Stand-in for the BIM host's API (Autodesk.Revit.DB): passes the elements of a class (or of a
// class derived from it).
using System;

namespace Autodesk.Revit.DB
{
    public partial class ElementClassFilter : ElementFilter
    {
        private readonly Type _type;

        public ElementClassFilter(Type type)
        {
            _type = type;
        }

        internal override bool Passes(Element element)
        {
            return _type.IsInstanceOfType(element);
        }
    }
}
