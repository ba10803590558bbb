using System.ComponentModel;

namespace REX.Bridges.Common.Bridge.Validation
{
    /// <summary>
    /// Represents the way two parameter values are compared.
    /// </summary>
    public enum BParameterComparisonType
    {
        /// <summary>
        /// The Description text is the operator symbol shown to the user.
        /// </summary>
        [Description("==")]
        Equal = 0,

        [Description("!=")]
        NotEqual,

        [Description("<")]
        LessThan,

        [Description("<=")]
        LessThanOrEqual,

        [Description(">")]
        GreaterThan,

        [Description(">=")]
        GreaterThanOrEqual,
    }
}
