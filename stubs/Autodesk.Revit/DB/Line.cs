// Stand-in for the BIM host's API (Autodesk.Revit.DB): a bounded line.
namespace Autodesk.Revit.DB
{
    public partial class Line : Curve
    {
        XYZ _Start, _End;

        public static Line CreateBound(XYZ start, XYZ end)
        {
            return new Line { _Start = start, _End = end };
        }

        public override XYZ GetEndPoint(int index) { return index == 0 ? _Start : _End; }
        public override double Length { get { return _Start.DistanceTo(_End); } }
        public XYZ Direction { get { return (_End - _Start).Normalize(); } }
        public XYZ Origin { get { return _Start; } }
        public override Curve CreateTransformed(Transform t) { return CreateBound(t.OfPoint(_Start), t.OfPoint(_End)); }
        public override Curve CreateReversed() { return CreateBound(_End, _Start); }
    }
}
