using System.Runtime.Serialization;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Typed child: Parent is the extension parent cast to T, so it is null when that parent is
    /// missing or not a T. Bridge reads through Parent and therefore needs a T parent to be set.
    /// </summary>
    public abstract class BElementChild<T> : BElement where T : BElement
    {
        #region Initialization

        /// <summary>
        /// Constructor there the element is a child of other element.
        /// </summary>
        /// <param name="parent"></param>
        public BElementChild(T parent) : base(parent)
        {
        }
        /// <summary>
        /// Constructor for serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public BElementChild(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion

        #region IBElementChild members

        /// <summary>
        /// Gets the bridge that contains this element.
        /// </summary>
        public override BBridge Bridge => Parent.Bridge;

        /// <summary>
        /// Gets the BElement parent of this BElement or null if no parent was assigned.
        /// </summary>
        public virtual T Parent => ExtensionParentObject as T;

        #endregion
    }
}
