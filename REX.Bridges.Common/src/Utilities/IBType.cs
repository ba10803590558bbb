using System;

namespace REX.Bridges.Common.Utilities
{
    /// <summary>
    /// Defines an interface that provides context-type.
    /// </summary>
	public interface IBType
    {
        /// <summary>
        /// Returns null if the BType didn't have any context-type parameter.
        /// </summary>
        /// <remarks>Required to meet all functionalities below.
        /// - Dynamic Cast
        /// - Type Comparision ([obj] == typeof())
        /// - Handling TypedObject : Type Comparison </remarks>
        Type Type { get; }
    }
}
