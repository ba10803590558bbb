// Stand-in for the BIM host's API (Autodesk.Revit.DB): the name and type of a parameter.
namespace Autodesk.Revit.DB
{
    public partial class Definition
    {
        public string Name { get; internal set; }
        public ParameterType ParameterType { get; internal set; }
        public BuiltInParameterGroup ParameterGroup { get; internal set; }
    }
}
