// Stand-in for the BIM host's API (Autodesk.Revit.DB): a form of a mass family (loft, extrusion, cap), with what it was made from.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Form : CombinableElement
    {
        public string Kind { get; internal set; }
        public bool IsSolid { get; internal set; }
        /// <summary>The profiles (each a list of curve references) the form was made from.</summary>
        public List<List<Reference>> Profiles { get; internal set; }
        public XYZ Direction { get; internal set; }
    }
}
