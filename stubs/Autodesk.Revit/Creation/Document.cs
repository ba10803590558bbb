// Stand-in for the BIM host's API (Autodesk.Revit.Creation): creating elements of a project.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        readonly Autodesk.Revit.DB.Document _Document;

        internal Document(Autodesk.Revit.DB.Document document)
        {
            _Document = document;
        }

        /// <summary>Places an instance of the family type at a point.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType)
        {
            return _Document.Add(new FamilyInstance { SymbolId = symbol.Id, Point = location, StructuralType = structuralType, Name = symbol.Name, TypeId = symbol.Id });
        }

        /// <summary>Places an instance of the family type along a curve.</summary>
        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            return _Document.Add(new FamilyInstance { SymbolId = symbol.Id, Curve = curve, Point = curve.GetEndPoint(0), StructuralType = structuralType, Name = symbol.Name, TypeId = symbol.Id });
        }

        public ReferencePlane NewReferencePlane2(XYZ bubbleEnd, XYZ freeEnd, XYZ thirdPoint, View view)
        {
            return _Document.Add(new ReferencePlane { BubbleEnd = bubbleEnd, FreeEnd = freeEnd, ThirdPoint = thirdPoint, View = view });
        }
    }
}
