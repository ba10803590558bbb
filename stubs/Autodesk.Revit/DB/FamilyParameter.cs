// Stand-in for the BIM host's API (Autodesk.Revit.DB): a parameter of a family document, with its value per family type.
namespace Autodesk.Revit.DB
{
    public partial class FamilyParameter
    {
        public Definition Definition { get; internal set; }
        public StorageType StorageType { get; internal set; }
        public bool IsInstance { get; internal set; }
        public bool IsReadOnly { get; internal set; }
        /// <summary>The element parameters associated with this one.</summary>
        public System.Collections.Generic.List<Parameter> AssociatedParameters { get; } = new System.Collections.Generic.List<Parameter>();
    }
}
