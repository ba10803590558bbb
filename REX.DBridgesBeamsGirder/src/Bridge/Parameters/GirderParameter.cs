namespace REX.DBridgesBeamsGirder.Bridge.Parameters
{
    /// <summary>
    /// Bridge names of the girder height parameters that the validation of a girder set reads.
    /// </summary>
    public enum GirderParameter
    {
        Height,
        TopHeight,
        TopSlopeHeight,
        MiddleHeight,
        BottomSlopeHeight,
        BottomHeight
    }
}
