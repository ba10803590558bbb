namespace REX.Bridges.Common.Bridge.Validation
{
    /// <summary>
    /// Validates an element and collects its error messages.
    /// </summary>
    public delegate int BElementValidationFunctionDelegate(BElement element, BElementMessages errorMessages);
}
