// Stand-in for the CAD host's road API (Autodesk.Civil): angle units.
namespace Autodesk.Civil
{
    public enum AngleUnitType
    {
        Radian = 0,
        Degree = 1,
        Grad = 2,
        Radians = Radian,
        Degrees = Degree,
        Grads = Grad,
    }
}
