using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Represents base for all objects which
    /// are part of the extension.
    /// </summary>
    
    public abstract class BExtensionObject
        : REXExtensionObject, IBExtensionObject
    {
        #region Constructors

        #region Protected Constructors
        /// <summary>
        /// Initializes a new BExtensionObject class.
        /// </summary>
        /// <param name="extension">A reference to the extension object.</param>
        protected BExtensionObject(BExtension extension)
            : base(extension)
        {
            // This check runs only after the base constructor has already received the value.
            if (extension == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.Extension);
            }
        }

        /// <summary>
        /// This constructor is needed by serialization engine.
        /// You should not use it in your code. Use instead 
        /// <see cref="BExtensionObject(BExtension)"/>.
        /// </summary>
        /// <param name="info">A SerializationInfo that contains the data about the object to be serialized or deserialized.</param>
        /// <param name="context">A StreamingContext that contains the source and destination of the serialized stream associated with the object.</param>
        protected BExtensionObject(SerializationInfo info, StreamingContext context)
            : base(GetExtension(context))
        {
        }
        #endregion

        #endregion

        #region Properties

        #region Public Properties

        /// <summary>
        /// Provides access to some application's methods and properties through the REXTeamWorks Framework.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public REXContext ThisContext
        {
            get
            {
                return base.ThisContext;
            }
        }

        /// <summary>
        /// This property returns the REX extension as a BExtension.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BExtension Extension
        {
            get
            {
                return this.ThisExtension as BExtension;
            }
        }

        /// <summary>
        /// This property returns the expression of application with reduced functionality.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public REXApplication ThisApplication
        {
            get
            {
                return base.ThisApplication;
            }
        }

        /// <summary>
        /// This property returns the extension of the object inside REX.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public REXExtension ThisExtension
        {
            get
            {
                return base.ThisExtension;
            }
        }
        #endregion

        #endregion

        #region Methods
        #region Public Methods

        #region NewStreamingContext
        /// <summary>
        /// Creates a new streaming context, that can be used in serialization.
        /// </summary>
        /// <returns>A new streaming context.</returns>
        public virtual StreamingContext NewStreamingContext()
        {
            // Each call builds a fresh dictionary, so contexts from separate calls never share
            // entries.
            return NewStreamingContextForExtension(this.Extension);
        }

        /// <summary>
        /// Creates a new streaming context for given extension object.
        /// </summary>
        /// <param name="extension">An object reference to be serialized.</param>
        /// <returns>A new streaming context.</returns>
        public static StreamingContext NewStreamingContextForExtension(BExtension extension)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // StreamingContextStates.All marks the context as usable for any serialization target.
            return UpdateStreamingContext(new StreamingContext(StreamingContextStates.All, dictionary), extension);
        }
        #endregion

        #endregion

        #region Internal Methods
        #region GetExtension
        /// <summary>
        /// Reads the extension stored under "Extension"; a missing or null entry throws, so
        /// deserialized objects are never left without an extension.
        /// </summary>
        public static BExtension GetExtension(StreamingContext context)
        {
            if (!context.IsDictionarised())
            {
                BException.ThrowExceptionStreamingContextIsNotDictionarised();
            }

            BExtension extension = context.GetValueOrDefault<BExtension>("Extension");
            if (extension == null)
            {
                BException.ThrowArgumentExceptionStreamingContextDoesNotContainEntry("Extension", typeof(BExtension));
            }

            return extension;
        }
        #endregion

        #region UpdateStreamingContext
        /// <summary>
        /// Uses Dictionary.Add, so calling this twice on the same context throws on the duplicate
        /// "Extension" key, unlike the child version, which replaces its entry.
        /// </summary>
        public static StreamingContext UpdateStreamingContext(StreamingContext context, BExtension extension)
        {
            if (!context.IsDictionarised())
            {
                BException.ThrowExceptionStreamingContextIsNotDictionarised();
            }

            if (extension == null)
            {
                BException.ThrowArgumentNullException(BException.ArgumentName.Extension);
            }

            context.GetDictionary().Add("Extension", extension);

            return context;
        }
        #endregion
        #endregion

        #endregion
    }
}
