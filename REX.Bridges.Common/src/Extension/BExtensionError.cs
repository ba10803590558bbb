using Autodesk.REX.Framework;
using System.Windows.Forms;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// This structure represents provided error entered into extension.
    /// </summary>
    public struct BExtensionError
    {
        private readonly string _Description;
        /// <summary>
        /// The struct is immutable; default(BExtensionError) has null strings, a null tag and the
        /// default error level.
        /// </summary>
        private readonly REXErrorLevel _ErrorLevel;
        private readonly string _Name;
        private readonly object _Tag;

        /// <summary>
        /// Initializes new instance of <see cref="BExtensionError"/> with the given parameters.
        /// </summary>
        /// <param name="name">A Name value.</param>
        /// <param name="description">A Description value.</param>
        /// <param name="errorLevel">An error level.</param>
        /// <param name="tag">A Tag object value.</param>
        public BExtensionError(string name, string description, REXErrorLevel errorLevel, object tag)
        {
            this._Name = name;
            this._Description = description;
            // The tag may be any object; Control returns it only when it is a Control and
            // otherwise returns null.
            this._Tag = tag;
            this._ErrorLevel = errorLevel;
        }

        /// <summary>
        /// Initializes new instance of <see cref="BExtensionError"/> with the given parameters.
        /// </summary>
        /// <param name="name">A Name value.</param>
        /// <param name="description">A Description value.</param>
        /// <param name="errorLevel">An error level.</param>
        public BExtensionError(string name, string description, REXErrorLevel errorLevel)
            : this(name, description, errorLevel, null)
        {
        }

        /// <summary>
        /// Initializes new instance of <see cref="BExtensionError"/> with the given parameters.
        /// </summary>
        /// <param name="name">A Name value.</param>
        /// <param name="description">A Description value.</param>
        /// <param name="errorLevel">An error level.</param>
        /// <param name="control">A Control object value.</param>
        public BExtensionError(string name, string description, REXErrorLevel errorLevel, Control control)
            : this(name, description, errorLevel, (object)control)
        {
        }

        /// <summary>
        /// Returns <see cref="Tag" /> object as <see cref="Control"/>.
        /// </summary>
        public Control Control
        {
            get
            {
                // Returns null for a null tag or a tag that is not a Control, and never throws.
                return this._Tag as Control;
            }
        }

        /// <summary>
        /// Returns the Description value.
        /// </summary>
        public string Description
        {
            get
            {
                return this._Description;
            }
        }

        /// <summary>
        /// Returns the ErrorLevel value.
        /// </summary>
        public REXErrorLevel ErrorLevel
        {
            get
            {
                return this._ErrorLevel;
            }
        }

        /// <summary>
        /// Returns the Name value.
        /// </summary>
        public string Name
        {
            get
            {
                return this._Name;
            }
        }

        /// <summary>
        /// Returns the Tag value.
        /// </summary>
        public object Tag
        {
            get
            {
                return this._Tag;
            }
        }
    }
}
