namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Represents an element that belongs to a parent.
    /// </summary>
    public interface IBElementChild<T>
    {
        /// <summary>
        /// Gets the parent of this element.
        /// </summary>
        T Parent { get; }
    }
}
