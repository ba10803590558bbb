using REX.Bridges.Common.Bridge.Context;

namespace REX.Bridges.Common.Bridge.Civil
{
    /// <summary>
    /// The CAD-host side of an element: builds the element's solids.
    /// </summary>
    public interface IBElementCivil3D : IBElementContext
    {
        BElement Element { get; }
    }
}
