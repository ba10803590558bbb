// Stand-in for the BIM host's API (Autodesk.Revit.DB): an element of a document: id, name, type and parameters.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        internal readonly List<Parameter> _Parameters = new List<Parameter>();

        public ElementId Id { get; internal set; }
        public virtual string Name { get; set; } = "";
        public Document Document { get; internal set; }
        internal ElementId TypeId = ElementId.InvalidElementId;

        public ElementId GetTypeId() { return TypeId; }

        /// <summary>The id that stays the element's across sessions: its document's title and its id.</summary>
        public string UniqueId { get { return (Document == null ? "" : Document.Title) + "-" + Id; } }

        public IList<Parameter> Parameters { get { return _Parameters; } }

        /// <summary>The element's built-in parameter (created empty when first asked for).</summary>
        public Parameter get_Parameter(BuiltInParameter parameter)
        {
            string name = parameter.ToString();
            Parameter p = _Parameters.Find(x => x.Definition.Name == name);
            if (p == null)
                _Parameters.Add(p = new Parameter(this, name, StorageType.Integer, ParameterType.Integer));
            return p;
        }

        public Parameter LookupParameter(string name)
        {
            return _Parameters.Find(x => x.Definition.Name == name);
        }

        public GeometryObject GetGeometryObjectFromReference(Reference reference)
        {
            CurveElement curve = this as CurveElement;
            return curve != null ? curve.GeometryCurve : null;
        }
    }
}
