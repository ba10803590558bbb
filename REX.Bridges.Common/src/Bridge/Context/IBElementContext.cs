using System.Runtime.Serialization;

using REX.Bridges.Common.Extension;

using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Bridge.Context
{
    /// <summary>
    /// Defines an interface of an element representation in a specific bridge product.
    /// </summary>
    public interface IBElementContext : IBExtensionChildObject
    {
        /// <summary>
        /// Determinse whether this is Autocad or Revit.
        /// </summary>
        REXInterfaceType Context { get; }

        /// <summary>
        /// Determigns whether this element can be generated in a specific bridge product.
        /// </summary>
        bool CanInitialize();

        /// <summary>
        /// Determigns whether this element can be generated in a specific bridge product.
        /// </summary>
        bool CanInitialize(SerializationInfo info, StreamingContext context);

        /// <summary>
        /// Creates an element in a specific bridge product.
        /// </summary>
        /// <returns>이미 만들어진 경우 false를 반환한다.</returns>
        bool Create();

        /// <summary>
        /// Refreshes the element as a representative of the path node 
        /// from either the actual element in a bridge product
        /// or the element model.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Updates an element in a specific bridge product.
        /// </summary>
        bool Update();
    }
}
