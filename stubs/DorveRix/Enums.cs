// Stand-in for the outside calculation program's DorveRix COM type library (Interop.DorveRix): the enums that the interop part names but does not declare (names only).
namespace DorveRix
{
    public enum IGeoCalculationsProgressType { }
    public enum IGeoCombinationStateType { }
    public enum IGeoLoadNature { }
    public enum IGeoObjectType { }
    public enum IGeoResultsDiagType { }
    public enum IGeoResultsMapType { }
}
