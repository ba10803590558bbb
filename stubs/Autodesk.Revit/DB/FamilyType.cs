// Stand-in for the BIM host's API (Autodesk.Revit.DB): a type of a family document.
namespace Autodesk.Revit.DB
{
    public partial class FamilyType
    {
        internal FamilyType(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
