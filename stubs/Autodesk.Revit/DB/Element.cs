// Stand-in for the BIM host's API (Autodesk.Revit.DB): an element's type, parameters and geometry references.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        internal ElementId TypeId = ElementId.InvalidElementId;
        readonly List<Parameter> _Parameters = new List<Parameter>();

        public ElementId GetTypeId() { return TypeId; }

        public virtual Location Location { get { return null; } }

        /// <summary>The id that stays the element's across sessions: its document's title and its id.</summary>
        public string UniqueId { get { return (Document == null ? "" : Document.Title) + "-" + Id; } }

        /// <summary>The element's parameters (one for each value it stores).</summary>
        public IList<Parameter> Parameters
        {
            get
            {
                foreach (string name in ParameterValues.Keys)
                    if (!_Parameters.Exists(p => p.Definition.Name == name))
                        _Parameters.Add(new Parameter(this, name, StorageType.String, ParameterType.Text));
                return _Parameters;
            }
        }

        /// <summary>The element's built-in parameter (an integer, 0 until set).</summary>
        public Parameter get_Parameter(BuiltInParameter parameter)
        {
            string name = parameter.ToString();
            Parameter p = _Parameters.Find(x => x.Definition.Name == name);
            if (p == null)
                _Parameters.Add(p = new Parameter(this, name, StorageType.Integer, ParameterType.Integer));
            return p;
        }

        /// <summary>The curve a reference to this element points at.</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference)
        {
            CurveElement curve = this as CurveElement;
            return curve != null ? curve.GeometryCurve : null;
        }
    }
}
