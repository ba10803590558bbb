namespace REX.Bridges.Common.Geometry
{
    /// <summary>
    /// Marker of a unit kind; the unit interfaces derive from it and serve as the type argument of
    /// BParameter&lt;T&gt; and as the keys of <see cref="BUnitType"/>.
    /// </summary>
    public interface IBUnit
    {
    }

    /// <summary>
    /// Length unit.
    /// </summary>
    public interface IBLength : IBUnit
    {
    }

    /// <summary>
    /// Angle unit.
    /// </summary>
    public interface IBAngle : IBUnit
    {
    }

    /// <summary>
    /// Plain number, no unit.
    /// </summary>
    public interface IBNumber : IBUnit
    {
    }

    /// <summary>
    /// Station along an alignment.
    /// </summary>
    public interface IBStation : IBUnit
    {
    }

    /// <summary>
    /// Slope.
    /// </summary>
    public interface IBSlope : IBUnit
    {
    }

    /// <summary>
    /// Percent.
    /// </summary>
    public interface IBPercent : IBUnit
    {
    }

    /// <summary>
    /// Text, no unit.
    /// </summary>
    public interface IBText : IBUnit
    {
    }
}
