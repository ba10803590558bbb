using REX.Bridges.Common.Bridge;
using REX.Common;

using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Extension
{
	/// <summary>
	/// Provides a way that a object has it's extension and related object.
	/// </summary>
	public interface IBExtensionObject
	{
        /// <summary>
        /// Gets the extension this object belongs to.
        /// </summary>
        BExtension Extension { get; }

        /// <summary>
        /// Gets the product this object belongs to.
        /// </summary>
        REXApplication ThisApplication { get; }

        /// <summary>
        /// Gets the context this object belongs to.
        /// </summary>
        REXContext ThisContext { get; }

        /// <summary>
        /// Gets the RexExtension this object belongs to.
        /// </summary>
        REXExtension ThisExtension { get; }
    }
}
