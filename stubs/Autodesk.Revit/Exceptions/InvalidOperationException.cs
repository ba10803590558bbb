// Stand-in for the BIM host's API (Autodesk.Revit.Exceptions): an operation the document refuses.
namespace Autodesk.Revit.Exceptions
{
    public partial class InvalidOperationException : System.InvalidOperationException
    {
        public InvalidOperationException(string message) : base(message)
        {
        }
    }
}
