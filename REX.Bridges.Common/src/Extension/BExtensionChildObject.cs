/*
 * Gives objects inside an extension's object tree a reference to their parent object, and gets
 * their extension from that parent. The public constructor checks the parent before the base
 * constructor runs, passes the parent's extension to it and then stores the parent. For
 * deserialization, the protected constructor reads the parent back from a dictionary-based
 * StreamingContext under the key "ExtensionParentObject". NewStreamingContext writes both the
 * extension and this object's parent into a new context. If the base class yields no extension,
 * the Extension property looks it up again through the parent chain.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Represents base for all objects 
    /// that are located inside extension's object tree.
    /// And  also have reference to parent object.
    /// </summary>
    
    public abstract class BExtensionChildObject
        : BExtensionObject, IBExtensionChildObject
    {
        #region Fields

        #region Private Fields
        /// <summary>
        /// Set once in the constructor and never changed afterwards, so the parent link lasts as
        /// long as the object.
        /// </summary>
        private readonly IBExtensionObject _ExtensionParentObject;
        #endregion

        #endregion

        #region Constructors

        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the BExtensionChildObject class.
        /// </summary>
        /// <param name="extensionParentObject">A reference to parent object of the object which is initialized.</param>
        public BExtensionChildObject(IBExtensionObject extensionParentObject)
            : base(GetExtensionOrThrowException(extensionParentObject))
        {
            // Stored only after the base constructor has run, because C# evaluates
            // base-initializer arguments first; the parent was already checked inside
            // GetExtensionOrThrowException.
            this._ExtensionParentObject = extensionParentObject;
        }
        #endregion

        #region Protected Constructors
        /// <summary>
        /// This constructor is used by serialization engine. You should not use this constructor
        /// in your code. Use instead <see cref="BExtensionChildObject(IBExtensionObject)"/> constructor.
        /// </summary>
        protected BExtensionChildObject(SerializationInfo info, StreamingContext context)
            : this(GetExtensionParentObject(context))
        {
        }
        #endregion

        #endregion

        #region Properties

        #region Public Properties
        /// <summary>
        /// Returns a reference to extension object, 
        /// if extension is reachable.
        /// Otherwise returns <c>null</c>.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BExtension Extension
        {
            get
            {
                // The base value is ThisExtension cast with "as", so it is null whenever the
                // stored extension is not a BExtension.
                if (base.Extension != null)
                {
                    return base.Extension;
                }

                // Falls back to a lookup through the parent, which can recurse upward because each
                // parent's Extension may do the same.
                return FindExtension(this);
            }
        }

        /// <summary>
        /// Provides access to the parent object of this object.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IBExtensionObject ExtensionParentObject
        {
            get
            {
                return this._ExtensionParentObject;
            }
        }
        #endregion

        #endregion

        #region Methods
        #region Public Methods
        public static BExtension FindExtension(IBExtensionChildObject extensionChildObject)
        {
            if (extensionChildObject == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.ExtensionChildObject);
            }

            // Controls take a separate lookup path in BExtensionControl; the cast cannot fail
            // after this type check.
            if (extensionChildObject is IBExtensionControl)
            {
                return BExtensionControl.FindExtension((IBExtensionControl)extensionChildObject);
            }

            IBExtensionObject parent = extensionChildObject.ExtensionParentObject;
            if (parent == null)
            {
                BException.ThrowExceptionExtensionChildObjectHasNoParentObject(extensionChildObject.GetType());
            }

            // If the parent is also a BExtensionChildObject, this reads its overridden Extension,
            // so the lookup climbs ancestors until one has a base extension.
            return parent.Extension;
        }

        #region GetExtensionParentObject
        public static IBExtensionObject GetExtensionParentObject(StreamingContext context)
        {
            if (!context.IsDictionarised())
            {
                BException.ThrowExceptionStreamingContextIsNotDictionarised();
            }

            // The key must match the one written by UpdateStreamingContext below.
            IBExtensionObject parentExtensionObject = context.GetValueOrDefault<IBExtensionObject>("ExtensionParentObject");
            if (parentExtensionObject == null)
            {
                BException.ThrowArgumentExceptionStreamingContextDoesNotContainEntry("ExtensionParentObject", typeof(IBExtensionObject));
            }

            return parentExtensionObject;
        }
        #endregion
        #endregion

        #region Protected Methods

        #region UpdateStreamingContext
        public static StreamingContext UpdateStreamingContext(StreamingContext context, IBExtensionObject extensionParentObject)
        {
            #region Assert Preconditions
            if (!context.IsDictionarised())
            {
                BException.ThrowExceptionStreamingContextIsNotDictionarised();
            }
            if (extensionParentObject == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.ExtensionParentObject);
            }
            #endregion

            Dictionary<string, object> dictionary = context.GetDictionary();
            // An existing entry is removed first because Dictionary.Add rejects duplicate keys, so
            // a context can be given a different parent.
            if (dictionary.ContainsKey("ExtensionParentObject"))
            {
                dictionary.Remove("ExtensionParentObject");
            }

            dictionary.Add("ExtensionParentObject", extensionParentObject);

            // The dictionary is changed in place and the same context is handed back.
            return context;
        }
        #endregion

        #region NewStreamingContext
        /// <summary>
        /// Creates a new streaming context, that can be used in serialization.
        /// </summary>
        /// <returns>A new streaming context.</returns>
        public override StreamingContext NewStreamingContext()
        {
            // The base builds a context with a new dictionary that already holds the "Extension"
            // entry.
            StreamingContext context = base.NewStreamingContext();
            // The return value is ignored because the entry is written into the dictionary the
            // context already exposes.
            UpdateStreamingContext(context, this.ExtensionParentObject);
            return context;
        }
        #endregion

        #region GetExtensionOrThrowException
        /// <summary>
        /// Static so it can run inside the base-constructor call, before any instance field exists.
        /// </summary>
        private static BExtension GetExtensionOrThrowException(IBExtensionObject extensionParentObject)
        {
            if (extensionParentObject == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.ExtensionParentObject);
            }

            return extensionParentObject.Extension;
        }
        #endregion
        #endregion

        #endregion
    }
}
