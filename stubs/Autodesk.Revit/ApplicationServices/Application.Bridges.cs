// Stand-in for the BIM host's API (Autodesk.Revit.ApplicationServices): the application's creation factory and
// new family documents.
using System.IO;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();

        /// <summary>A new, unsaved family document made from a template file.</summary>
        public Autodesk.Revit.DB.Document NewFamilyDocument(string templateFileName)
        {
            return new Autodesk.Revit.DB.Document { Application = this, Title = Path.GetFileNameWithoutExtension(templateFileName) + "1", IsFamilyDocument = true };
        }
    }
}
