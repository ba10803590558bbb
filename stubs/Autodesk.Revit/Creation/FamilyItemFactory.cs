// Stand-in for the BIM host's API (Autodesk.Revit.Creation): creating the elements of a (mass) family: model
// curves, reference points, and forms that keep the profiles they were made from (no solid modeller here).
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class FamilyItemFactory
    {
        readonly Autodesk.Revit.DB.Document _Document;

        internal FamilyItemFactory(Autodesk.Revit.DB.Document document)
        {
            _Document = document;
        }

        /// <summary>A model curve for each curve, on the sketch plane; each curve gets the reference of its element.</summary>
        public ModelCurveArray NewModelCurveArray(CurveArray curves, SketchPlane sketchPlane)
        {
            ModelCurveArray result = new ModelCurveArray();
            foreach (Curve curve in curves)
            {
                ModelCurve modelCurve = _Document.Add(new ModelCurve { GeometryCurve = curve, SketchPlane = sketchPlane });
                curve.Reference = new Reference(modelCurve);
                result.Append(modelCurve);
            }
            return result;
        }

        public ReferencePoint NewReferencePoint(XYZ position)
        {
            return _Document.Add(new ReferencePoint { Position = position });
        }

        /// <summary>A curve through the points (its geometry a line from the first to the last).</summary>
        public CurveByPoints NewCurveByPoints(ReferencePointArray points)
        {
            Curve line = Line.CreateBound(points[0].Position, points[points.Size - 1].Position);
            CurveByPoints curve = _Document.Add(new CurveByPoints { Points = points, GeometryCurve = line });
            line.Reference = new Reference(curve);
            return curve;
        }

        public Form NewLoftForm(bool isSolid, ReferenceArrayArray profiles)
        {
            if (profiles.Size < 2)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A loft needs two profiles at least.");
            return NewForm("Loft", isSolid, profiles.Select(p => p.ToList()).ToList(), null);
        }

        public Form NewExtrusionForm(bool isSolid, ReferenceArray profile, XYZ direction)
        {
            return NewForm("Extrusion", isSolid, new List<List<Reference>> { profile.ToList() }, direction);
        }

        public Form NewFormByCap(bool isSolid, ReferenceArray profile)
        {
            return NewForm("Cap", isSolid, new List<List<Reference>> { profile.ToList() }, null);
        }

        Form NewForm(string kind, bool isSolid, List<List<Reference>> profiles, XYZ direction)
        {
            if (profiles.Any(p => p.Count == 0))
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A profile of the form is empty.");
            return _Document.Add(new Form { Kind = kind, IsSolid = isSolid, Profiles = profiles, Direction = direction, Name = kind });
        }
    }
}
