using REX.Bridges.Common.Utilities;
using System.Windows;

namespace REX.Bridges.Common.Bridge.Validation
{
    /// <summary>
    /// BElementValidator2 : IBElementWithValidation2 = 1 : 1
    /// </summary>
    public interface IBElementWithValidation2
    {
        /// <summary>
        /// Gets the interface of method which validates this element.
        /// </summary>
        BElementValidator2 Validator { get; }
    }
}
