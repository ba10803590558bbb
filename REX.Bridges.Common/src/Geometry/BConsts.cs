/*
 * Publicly writable static numeric limits, two of them labelled for feet and meters.
 */
namespace REX.Bridges.Common.Geometry;

public static class BConsts
{
    public static double MIN_NELEMENTS = 2d;
    public static double LENGTH_MAX_VALUE_FEET = 30000;
    public static double LENGTH_MAX_VALUE_METERS = 91440;
}
