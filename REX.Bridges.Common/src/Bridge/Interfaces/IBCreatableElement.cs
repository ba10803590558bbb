namespace REX.Bridges.Common.Bridge.Interfaces
{
    /// <summary>
    /// Marks an element that the factories create in the host (as a mass family or a solid).
    /// </summary>
    public interface IBCreatableElement
    {
    }
}
