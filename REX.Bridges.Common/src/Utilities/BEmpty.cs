using REX.Controls.Common;

namespace REX.Bridges.Common.Utilities
{
    /// <summary>
    /// Holds no-op validators for use where a validator is required but no value should be
    /// rejected.
    /// </summary>
    public abstract class BEmpty
    {
        #region Consts

        /// <summary>
        /// Represents <see cref="UserValidation"/> instance that always returns true.
        /// </summary>
        public static readonly UserValidation UserValidation = (value, unitObject) => { return true; };

        /// <summary>
        /// Represents <see cref="UserTextValidation"/> instance that always returns true.
        /// </summary>
        public static readonly UserTextValidation UserTextValidation = (value, unitObject) => { return true; };

        #endregion
    }
}
