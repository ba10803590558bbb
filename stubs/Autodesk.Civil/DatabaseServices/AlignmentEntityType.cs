// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): kinds of alignment entities.
namespace Autodesk.Civil.DatabaseServices
{
    public enum AlignmentEntityType
    {
        Line = 257,
        Arc = 258,
        Spiral = 259,
        SpiralCurveSpiral = 260,
        SpiralLineSpiral = 261,
        SpiralLine = 262,
        LineSpiral = 263,
        SpiralCurve = 264,
        CurveSpiral = 265,
        SpiralSpiralCurveSpiralSpiral = 266,
        SpiralCurveSpiralCurveSpiral = 267,
        SpiralCurveSpiralSpiralCurveSpiral = 268,
        SpiralSpiral = 269,
        SpiralSpiralCurve = 270,
        CurveSpiralSpiral = 271,
    }
}
