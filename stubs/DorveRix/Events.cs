// Stand-in for the outside calculation program's DorveRix COM type library (Interop.DorveRix): the event interfaces that the interop part names but does not declare (names only).
namespace DorveRix
{
    public partial interface _IGeoCalculationsEvents_Event { }
    public partial interface _IRobinDocEvents_Event { }
    public partial interface _IRobinViewEvents_Event { }
}
