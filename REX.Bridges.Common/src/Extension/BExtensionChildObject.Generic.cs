using System.Runtime.Serialization;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Child object whose parent is of type T; Parent is the extension parent cast to T.
    /// </summary>
    public abstract class BExtensionChildObject<T> : BExtensionChildObject where T : class, IBExtensionObject
    {
        public BExtensionChildObject(T extensionParentObject)
            : base(extensionParentObject)
        {
        }

        protected BExtensionChildObject(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The parent object as T.
        /// </summary>
        public virtual T Parent
        {
            get { return ExtensionParentObject as T; }
        }
    }
}
