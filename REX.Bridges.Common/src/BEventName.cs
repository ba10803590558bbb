using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common
{
    /// <summary>
    /// Defines Event Names for the components and the project.
    /// </summary>
    public abstract class BEventName
    {
        /// <summary>
        /// Defines Event Names for forms in the project.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        public abstract class Forms
        {
            /// <summary>
            /// Defines Event Names for forms in the Core Bridge DataModel.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
            public abstract class Bridge
            {
                /// <summary>
                /// Defines Event Names for Bridge Extension controls in the Core Bridge DataModel.
                /// </summary>
                [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
                public abstract class BElementControl 
                {
                    /// <summary>
                    /// Occurs when an element is added or removed.
                    /// </summary>
                    public const string ElementChanged = "ElementChanged";
                }
            }
        }
    }
}
