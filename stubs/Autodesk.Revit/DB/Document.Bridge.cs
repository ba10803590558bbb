// Stand-in for the BIM host's API (Autodesk.Revit.DB): the units of a document.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        Units _Units;

        public Units GetUnits()
        {
            return _Units ?? (_Units = new Units());
        }
    }
}
