/*
 * Compares, tests for equality and rounds doubles and BXyz points within a tolerance, using two
 * shared static precisions, one for angles and one for lengths. Both precisions start at 0.001.
 * Initialize replaces them for every caller with unit precisions read from an extension, so
 * results depend on whether and when Initialize has run. The nested Angle and Length singletons
 * wrap the static methods as IBComparer<double> instances. The generic BComparer<T> has the same
 * shape but uses exact framework comparers and a rounder that returns its input unchanged.
 */
namespace REX.Bridges.Common.Geometry;

using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Bridges.Common.Extension;
using REX.Common;

public abstract class BComparer
{
    private static double _AnglePrecision = 0.001;

    private static double _LengthPrecision = 0.001;

    public static double AnglePrecision
    {
        get { return _AnglePrecision; }
        protected set { _AnglePrecision = value; }
    }

    public static double LengthPrecision
    {
        get { return _LengthPrecision; }
        protected set { _LengthPrecision = value; }
    }

    /// <summary>
    /// Values closer than precision compare equal, and otherwise the plain ordering applies: with
    /// precision 0.001, 1.0 against 1.0005 gives 0, but 1.0 against 1.002 gives -1. The tolerance
    /// makes equality non-transitive: 0 matches 0.0008 and 0.0008 matches 0.0016, yet 0 and 0.0016
    /// differ.
    /// </summary>
    public static int Compare(double value, double other, double precision)
    {
        if (Math.Abs(value - other) < precision) return 0;
        return value.CompareTo(other);
    }

    public static int CompareAngle(double value, double other)
    {
        if (Math.Abs(value - other) < AnglePrecision) return 0;
        return value.CompareTo(other);
    }

    public static int CompareLength(double value, double other)
    {
        if (Math.Abs(value - other) < LengthPrecision) return 0;
        return value.CompareTo(other);
    }

    public static bool Equals(double value, double other, double precision)
    {
        return (Compare(value, other, precision) == 0);
    }

    public static bool EqualsAngle(double value, double other)
    {
        return CompareAngle(value, other) == 0;
    }

    public static bool EqualsLength(double value, double other)
    {
        return CompareLength(value, other) == 0;
    }

    /// <summary>
    /// Reads the angle and length precisions of the current units, converts each to base units and
    /// stores it in the shared static precision, so every later comparison and rounding in the
    /// process uses it. A null extension or Units throws NullReferenceException.
    /// </summary>
    public static void Initialize(BExtension extension)
    {
        var valueAngle = extension!.Units!.UnitsBase.Precision(REXUnits.GetUnitName(EUnitType.Angle))!;
        AnglePrecision = extension.Units.Base(valueAngle, EUnitType.Angle);

        var valueLength = extension.Units.UnitsBase.Precision(REXUnits.GetUnitName(EUnitType.Length))!;
        LengthPrecision = extension.Units.Base(valueLength, EUnitType.Length);
    }

    /// <summary>
    /// Scales the value to whole multiples of precision, rounds with Math.Round's default to-even
    /// midpoint rule and scales back: with precision 0.001, 1.23456 becomes 1234.56, then 1235,
    /// then 1.235. NaN throws instead of propagating.
    /// </summary>
    public static double Round(double value, double precision)
    {
        if (double.IsNaN(value)) throw new Exception("Value is not a number");
        return Math.Round(value * (1 / precision), 0) / (1 / precision);
    }

    public static double RoundAngle(double value)
    {
        return Round(value, AnglePrecision);
    }

    public static double RoundLength(double value)
    {
        return Round(value, LengthPrecision);
    }

    public static bool UnequalsAngle(double value, double other)
    {
        return !EqualsAngle(value, other);
    }

    public static bool UnequalsLength(double value, double other)
    {
        return !EqualsLength(value, other);
    }

    public static BXyz Round(BXyz value)
    {
        return new BXyz(RoundLength(value.X), RoundLength(value.Y), RoundLength(value.Z));
    }

    /// <summary>
    /// Points are equal only when all three coordinates lie within the length precision; all three
    /// are tested because &amp;= does not short-circuit.
    /// </summary>
    public static bool Equals(BXyz value, BXyz other)
    {
        bool result = true;

        result &= EqualsLength(value.X, other.X);
        result &= EqualsLength(value.Y, other.Y);
        result &= EqualsLength(value.Z, other.Z);

        return result;
    }

    public static bool UnequalsLength(BXyz value, BXyz other)
    {
        return !Equals(value, other);
    }

    #region Internal Classes

    /// <summary>
    /// Rounder that returns its input unchanged, used for types that have no tolerance rounding;
    /// Default is created on first access and reused afterwards.
    /// </summary>
    public class Rounderer<T> : IRounderer<T>
    {
        private static Rounderer<T>? _Default;

        public static Rounderer<T> Default
        {
            get
            {
                _Default ??= new Rounderer<T>();

                return _Default;
            }
        }

        public T Round(T value)
        {
            return value;
        }
    }

    /// <summary>
    /// Singleton adapter that exposes the angle tolerance methods through IBComparer&lt;double&gt;;
    /// because the constructor is protected, callers obtain an instance through Default or a
    /// subclass.
    /// </summary>
    public class Angle : IBComparer<double>
    {
        private static readonly Angle _Default = new();

        public static Angle Default => _Default;

        protected Angle()
        {
        }

        public int Compare(double value, double other)
        {
            return CompareAngle(value, other);
        }

        public bool Equals(double value, double other)
        {
            return EqualsAngle(value, other);
        }

        /// <summary>
        /// The hash is constant, since Equals uses a tolerance and any values may chain to equality.
        /// </summary>
        public int GetHashCode(double value)
        {
            return 0;
        }

        public double Round(double value)
        {
            return RoundAngle(value);
        }
    }

    /// <summary>
    /// Length counterpart of Angle; GetHashCode is likewise constant, so values that are equal
    /// within tolerance never land in different hash buckets.
    /// </summary>
    public class Length : IBComparer<double>
    {
        private static readonly Length _Default = new();

        public static Length Default => _Default;

        protected Length()
        {
        }

        public int Compare(double value, double other)
        {
            return CompareLength(value, other);
        }

        public bool Equals(double value, double other)
        {
            return EqualsLength(value, other);
        }

        public int GetHashCode(double value)
        {
            return 0;
        }

        public double Round(double value)
        {
            return RoundLength(value);
        }
    }

    public interface IRounderer<T>
    {
        T Round(T value);
    }

    #endregion
}

/// <summary>
/// Exact counterpart of the tolerance comparers: equality, hashing and ordering come from the
/// framework defaults for T, and Round returns its input, so no precision applies anywhere.
/// </summary>
public class BComparer<T> : IBComparer<T>
{
    public static readonly IEqualityComparer<T> EqualityComparer = System.Collections.Generic.EqualityComparer<T>.Default;

    public static readonly IComparer<T> Comparer = System.Collections.Generic.Comparer<T>.Default;

    public static readonly BComparer.IRounderer<T> Rounderer = Geometry.BComparer.Rounderer<T>.Default;

    public static readonly BComparer<T> Default = new();

    protected BComparer()
    {
    }

    public bool Equals(T x, T y)
    {
        return EqualityComparer!.Equals(x, y);
    }

    public int GetHashCode(T obj)
    {
        return EqualityComparer!.GetHashCode(obj!);
    }

    public int Compare(T x, T y)
    {
        return Comparer!.Compare(x, y);
    }

    public T Round(T value)
    {
        return Rounderer!.Round(value);
    }
}
