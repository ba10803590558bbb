/*
 * Keeps per-quantity tables of unit names, each with a scale factor, an optional additive delta
 * and an availability flag, all keyed by an integer type code. It converts values between units of
 * the same type with linear formulas built from those tables. The static constructor creates empty
 * tables for each UnitType value and fills the basic quantities first. It then builds the derived
 * quantities by joining basic names (for example "km" and "h" into "km/h") and multiplying or
 * dividing their factors, so the fill order matters. Each Units method calls its Available
 * counterpart to copy flags from the tables it was built from. Conversions resolve an Unknown type
 * from the unit name and then work through ScaleFactor and DeltaFactor. All state is static and
 * shared through dictionaries handed out by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonConverters
{
    #region 2.0
    /// <summary>
    /// A unit's scale is its size in terms of a reference unit of its type (length "m" is 1, "km"
    /// is 1000), and every conversion divides one scale by another. Because of that, the reference
    /// does not have to be the base unit: angle scales are counted in degrees while the base unit
    /// is "rad".
    /// </summary>
    public static class UnitConverter2
    {
        #region public members
        /// <summary>
        /// Same value as Math.PI; used for the "rad" angle factor 180 / PI ≈ 57.2958.
        /// </summary>
        public const double PI = 3.141592653589793;

        /// <summary>
        /// Type code for an unresolved quantity. ValueType returns it when no table holds the unit,
        /// and the conversion methods resolve it from the unit names. The constructor gives it an
        /// empty base unit and no scale or delta table, so lookups for it fall back to factor 1 and
        /// delta 0.
        /// </summary>
        public const int Unknown = 0;

        public const int NoUnit = 25;

        /// <summary>
        /// Switches availability filtering on or off. When false, AllUnits, AvailableUnits and
        /// UnitAvailable ignore the flags, and the MakeAllAvailable helpers record nothing, so
        /// flags are not refreshed for that period.
        /// </summary>
        public static bool CheckAvailable { get { return _checkAvailable; } set { _checkAvailable = value; } }

        /// <summary>
        /// key:Value Type, value: <key: unit, value: avaliable yes/no/>
        /// </summary>
        public static Dictionary<int, Dictionary<string, bool>> Available { get { return _available; } }

        /// <summary>
        /// Display names per type code, filled for each UnitType value by the constructor and by
        /// AddUnit for new codes; Clear and RemoveUnits leave them untouched.
        /// </summary>
        public static Dictionary<int, string> TypeNames { get { return _typeNames; } }

        /// <summary>
        /// Convert, ToBaseUnit, ToSelectedUnit and the Base* factors index this directly, so a code
        /// without an entry throws KeyNotFoundException. After Clear the entry is null until
        /// AddUnit sets the first unit added.
        /// </summary>
        public static Dictionary<int, string> BaseUnits { get { return _baseUnits; } }

        /// <summary>
        /// key:Value Type, value: <key: unit, value: scale factor</see>
        /// </summary>
        public static Dictionary<int, Dictionary<string, double>> ScaleValues { get { return _scaleValues; } }

        /// <summary>
        /// key:Value Type, value: <key: unit, value: addative factor</see>
        /// </summary>
        public static Dictionary<int, Dictionary<string, double>> DeltaValues { get { return _deltaValues; } }

        /// <summary>
        /// Pairs of (type, unit name) appended by CurrencyUnits; the list is returned by reference
        /// and Clear does not empty it.
        /// </summary>
        public static List<Tuple<int, string>> DynamicFactors { get { return _dynamicFactors; } }

        /// <summary>
        /// Concatenates the unit names of each type in the scale dictionary's enumeration order. A
        /// name registered under several types, such as "'" under length and angle, appears once
        /// per type. With checking on, only names flagged true are listed.
        /// </summary>
        public static List<string> AllUnits
        {
            get
            {
                var result = new List<string>();
                if (_checkAvailable)
                {
                    foreach (int type in _scaleValues.Keys)
                    {
                        var units = AvailableUnits(type);
                        if (units != null)
                        {
                            // Indexing _available[type] needs each type in the scale dictionary to
                            // have a flag table too; the constructor and AddUnit create both
                            // together.
                            result.AddRange(units.Where(item => _available[type].ContainsKey(item) && _available[type][item]));
                        }
                    }
                }
                else
                {
                    foreach (int type in _scaleValues.Keys)
                    {
                        var units = AvailableUnits(type);
                        if (units != null)
                        {
                            result.AddRange(units);
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Same names as AllUnits, sorted longest first, so for example "km/h" (4 characters) comes
        /// before "km2" (3), then "km" (2), then "m" (1).
        /// </summary>
        public static List<string> AllUnitsDescending
        {
            get
            {
                var result = new List<string>();
                if (_checkAvailable)
                {
                    foreach (int type in _scaleValues.Keys)
                    {
                        var units = AvailableUnits(type);
                        if (units != null)
                        {
                            // Each type's filtered names are reversed and inserted at the front,
                            // so later types and later-added units end up first before the sort.
                            result.InsertRange(0, units.Where(item => _available[type].ContainsKey(item) && _available[type][item]).Reverse());
                        }
                    }
                }
                else
                {
                    foreach (int type in _scaleValues.Keys)
                    {
                        var units = AvailableUnits(type);
                        if (units != null)
                        {
                            result.InsertRange(0, units.Reverse());
                        }
                    }
                }
                // OrderByDescending is a stable sort, so names of equal length keep the reversed
                // insertion order built above.
                result = result.OrderByDescending(item => item.Length).ToList();
                return result;
            }
        }

        /// <summary>
        /// Converts a value from the type's base unit into unit. Scale is scale(base) /
        /// scale(unit), and the delta comes from DeltaFactor. Example: 100 °C to "°F" gives scale 1
        /// / (1/1.8) = 1.8 and delta 32 - 0 × 1.8 = 32, so the result is 212. If type is Unknown,
        /// BaseUnits[Unknown] is the empty string and ScaleFactorSet resolves type from unit,
        /// passing it back through ref. The next line's BaseUnits[type] then reads the resolved
        /// base unit, and the caller also receives the resolved code.
        /// </summary>
        public static double Convert(double value, string unit, ref int type)
        {
            double scale = ScaleFactorSet(ref type, unit, BaseUnits[type]);
            // Passing the scale already computed spares DeltaFactor from working out the same
            // ratio again.
            double delta = DeltaFactor(type, unit, BaseUnits[type], scale);
            return value * scale + delta;
        }

        /// <summary>
        /// Inverse of Convert, from unit back into the base unit: (value - delta) / scale with the
        /// same factors. Example: 212 "°F" gives (212 - 32) / 1.8 = 100 °C. Likewise, 3 "km" gives
        /// 3 / 0.001 = 3000 m.
        /// </summary>
        public static double ConvertBack(double value, string unit, ref int type)
        {
            double scale = ScaleFactorSet(ref type, unit, BaseUnits[type]);
            double delta = DeltaFactor(type, unit, BaseUnits[type], scale);
            return (value - delta) / scale;
        }

        /// <summary>
        /// Empties each scale, delta and flag table and nulls each base unit, keeping the type
        /// keys, type names and DynamicFactors. The next AddUnit for a type then makes its first
        /// unit the base. Keys are copied to arrays first so no loop enumerates a dictionary it is
        /// writing to.
        /// </summary>
        public static void Clear()
        {
            foreach (int key in _baseUnits.Keys.ToArray())
                _baseUnits[key] = null;
            foreach (int key in _scaleValues.Keys.ToArray())
                _scaleValues[key] = new Dictionary<string, double>();
            foreach (int key in _deltaValues.Keys.ToArray())
                _deltaValues[key] = new Dictionary<string, double>();
            foreach (int key in _available.Keys.ToArray())
                _available[key] = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Same reset for one type. The indexer setters add entries when the code was missing, so
        /// this also creates empty tables for a new code.
        /// </summary>
        public static void Clear(int key)
        {
            _baseUnits[key] = null;
            _scaleValues[key] = new Dictionary<string, double>();
            _deltaValues[key] = new Dictionary<string, double>();
            _available[key] = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Sets each existing flag of each type to the given value without adding units. Units that
        /// never received a flag stay out of AvailableUnits while checking is on.
        /// </summary>
        public static void SetAvailable(bool available = true)
        {
            foreach (int key in _available.Keys.ToArray())
                foreach(string k in _available[key].Keys.ToArray())
                    _available[key][k] = available;
        }

        /// <summary>
        /// Same for one type; a code without a flag table is ignored.
        /// </summary>
        public static void SetAvailable(int type, bool available = true)
        {
            if (_available.ContainsKey(type))
                foreach (string key in _available[type].Keys.ToArray())
                    _available[type][key] = available;
        }

        /// <summary>
        /// Returns the stored table itself, not a copy, so a caller's edits change later
        /// conversions. Returns null for a code without a table, including Unknown, whose scale
        /// table the constructor removes.
        /// </summary>
        public static Dictionary<string, double> ScaleFactors(int type)
        {
            if (_scaleValues.ContainsKey(type))
                return _scaleValues[type];
            else
                return null;
        }

        /// <summary>
        /// Same for additive deltas. Among the built-in tables only temperature stores any, and
        /// AddUnit stores only nonzero deltas.
        /// </summary>
        public static Dictionary<string, double> DeltaFactors(int type)
        {
            if (_deltaValues.ContainsKey(type))
                return _deltaValues[type];
            else
                return null;
        }

        /// <summary>
        /// Returns the live flag table of the type, or null when the type has none.
        /// </summary>
        public static Dictionary<string, bool> AvailableSettings(int type)
        {
            if (_available.ContainsKey(type))
                return _available[type];
            else
                return null;
        }

        /// <summary>
        /// With checking on, yields the names flagged true. The Where query runs when enumerated,
        /// so it reflects the flags at that moment. Otherwise it yields the scale table's live key
        /// collection. A code without a table gives an empty array, never null.
        /// </summary>
        public static IEnumerable<string> AvailableUnits(int type)
        {
            if (_checkAvailable)
            {
                if (_available.ContainsKey(type))
                    return _available[type].Where(item => item.Value).Select(item => item.Key);
                else
                    return new string[0];
            }
            else
            {
                if (_scaleValues.ContainsKey(type))
                    return _scaleValues[type].Keys;
                else
                    return new string[0];
            }
        }

        /// <summary>
        /// Resolves type only when it is Unknown; a nonzero code is kept even if unit is not in its
        /// table.
        /// </summary>
        public static void CheckType(string unit, ref int type)
        {
            if (type == Unknown)
                type = ValueType(unit);
        }

        /// <summary>
        /// Returns the first type, in the scale dictionary's enumeration order, whose table holds
        /// the exact, case-sensitive name. Shared names such as "'" (length and angle) or "lb"
        /// (mass and force) therefore resolve to only one type. Blank or unmatched names give
        /// Unknown.
        /// </summary>
        public static int ValueType(string unit)
        {
            if (!string.IsNullOrWhiteSpace(unit))
            {
                foreach (KeyValuePair<int, Dictionary<string, double>> sValues in _scaleValues)
                {
                    if (sValues.Value.ContainsKey(unit))
                        return sValues.Key;
                }
            }
            return Unknown;
        }

        /// <summary>
        /// With both names given, returns the first type containing both and Unknown if none does,
        /// without falling back to either name alone. Example: ("km", "h") gives Unknown, while
        /// ("'", "rad") picks angle over length. With one name blank, it resolves by the other.
        /// </summary>
        public static int ValueType(string unit, string targetUnit)
        {
            if (!string.IsNullOrWhiteSpace(unit) && !string.IsNullOrWhiteSpace(targetUnit))
            {
                foreach (KeyValuePair<int, Dictionary<string, double>> sValues in _scaleValues)
                {
                    if (sValues.Value.ContainsKey(unit) && sValues.Value.ContainsKey(targetUnit))
                        return sValues.Key;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(unit))
                    return ValueType(unit);
                else if (!string.IsNullOrWhiteSpace(targetUnit))
                    return ValueType(targetUnit);
            }
            return Unknown;
        }

        /// <summary>
        /// Returns 1 for an unknown code, a blank name or a name missing from the table. Ratios
        /// involving such a unit therefore treat it as the same size as the reference unit.
        /// </summary>
        public static double UnitScaleFactor(int type, string unit)
        {
            if (_scaleValues.ContainsKey(type))
            {
                if (!string.IsNullOrWhiteSpace(unit) && _scaleValues[type].ContainsKey(unit))
                {
                    return _scaleValues[type][unit];
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// True whenever checking is off. Otherwise the unit needs a flag set to true; a unit with
        /// no flag counts as unavailable.
        /// </summary>
        public static bool UnitAvailable(int type, string unit)
        {
            return !_checkAvailable || (_available.ContainsKey(type) && _available[type].ContainsKey(unit) && _available[type][unit]);
        }

        /// <summary>
        /// targetUnit is the unit the value is currently in, and the result is in the base unit.
        /// Example: 3 with "km" for length gives 3000. The type must have a base entry or the
        /// indexer throws.
        /// </summary>
        public static double ToBaseUnit(double value, int type, string targetUnit)
        {
            return ConvertUnit(value, type, targetUnit, _baseUnits[type]);
        }

        /// <summary>
        /// Converts a value in the base unit into targetUnit; 20 with "K" for temperature (base
        /// "°C") gives 20 × 1 + 273.15 = 293.15.
        /// </summary>
        public static double ToSelectedUnit(double value, int type, string targetUnit)
        {
            return ConvertUnit(value, type, _baseUnits[type], targetUnit);
        }

        /// <summary>
        /// Always applies the delta; ConvertUnitWithoutDelta scales only.
        /// </summary>
        public static double ConvertUnit(double value, int type, string inUnit, string outUnit)
        {
            return ConvertUnitWithDelta(value, type, inUnit, outUnit);
        }

        public static double ConvertUnitWithDelta(double value, int type, string inUnit, string outUnit)
        {
            // Equal names return the input untouched, so no lookup happens, even for names no
            // table knows.
            if (inUnit != outUnit)
            {
                // The factor is scale(inUnit) / scale(outUnit), because ScaleFactor divides its
                // third argument's factor by its second's. Example: 3 km to m gives 3 * (1000 / 1)
                // = 3000. The delta is delta(outUnit) minus delta(inUnit) times that same factor.
                return value * ScaleFactor(type, outUnit, inUnit) + DeltaFactor(type, outUnit, inUnit);
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Scales by the same ratio but adds no delta, so for temperature 10 from "°C" to "°F"
        /// gives 18 rather than 50.
        /// </summary>
        public static double ConvertUnitWithoutDelta(double value, int type, string inUnit, string outUnit)
        {
            if (inUnit != outUnit)
            {
                return value * ScaleFactor(type, outUnit, inUnit);
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Returns 0 for an unknown code, a blank name or a unit without a stored delta, so such
        /// units convert by scale alone.
        /// </summary>
        public static double UnitDeltaFactor(int type, string unit)
        {
            if (_deltaValues.ContainsKey(type))
            {
                if (!string.IsNullOrWhiteSpace(unit) && _deltaValues[type].ContainsKey(unit))
                {
                    return _deltaValues[type][unit];
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        #region Scale Factors

        /// <summary>
        /// Ratio scale(targetUnit) / scale(unit), the factor that turns a value in targetUnit into
        /// unit. Example: ("km", "m") gives 1 / 1000 = 0.001, so 3000 m × 0.001 = 3 km. Identical
        /// names return 1 without lookup.
        /// </summary>
        public static double ScaleFactor(int type, string unit, string targetUnit)
        {
            if (unit != targetUnit)
            {
                return UnitScaleFactor(type, targetUnit) / UnitScaleFactor(type, unit);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Factor from targetUnit into the base unit, scale(targetUnit) / scale(base); an Unknown
        /// type is first resolved from the name. Example: "km" gives 1000 / 1 = 1000. For a name no
        /// table knows, the base is the empty string and both lookups give 1.
        /// </summary>
        public static double BaseScaleFactor(int type, string targetUnit)
        {
            CheckType(targetUnit, ref type);
            string baseUnit = _baseUnits[type];
            if (baseUnit != targetUnit)
            {
                return UnitScaleFactor(type, targetUnit) / UnitScaleFactor(type, baseUnit);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Reciprocal of BaseScaleFactor, converting from the base unit into targetUnit; "km" gives
        /// 0.001.
        /// </summary>
        public static double TargetScaleFactor(int type, string targetUnit)
        {
            return 1 / BaseScaleFactor(type, targetUnit);
        }

        #endregion

        #region Delta Factors

        /// <summary>
        /// Offset to add after multiplying a value in targetUnit by scale: delta(unit) -
        /// delta(targetUnit) × scale, where scale defaults to ScaleFactor(unit, targetUnit).
        /// Example: ("K", "°C") gives 273.15 - 0 × 1 = 273.15. Example: ("°C", "°F") gives 0 - 32 ×
        /// (1/1.8) ≈ -17.78, so 212 × 0.5556 - 17.78 = 100. A caller-supplied scale must follow the
        /// same direction.
        /// </summary>
        public static double DeltaFactor(int type, string unit, string targetUnit, double? scale = null)
        {
            if (unit != targetUnit)
            {
                return UnitDeltaFactor(type, unit) - UnitDeltaFactor(type, targetUnit) * (scale ?? ScaleFactor(type, unit, targetUnit));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Offset for going from targetUnit into the base unit, paired with BaseScaleFactor:
        /// delta(base) - delta(targetUnit) × scale(targetUnit) / scale(base). Example for
        /// temperature: "K" gives 0 - 273.15 × 1 = -273.15, so 293.15 K × 1 - 273.15 = 20 °C.
        /// </summary>
        public static double BaseDeltaFactor(int type, string targetUnit, double? scale = null)
        {
            CheckType(targetUnit, ref type);
            string baseUnit = _baseUnits[type];
            if (baseUnit != targetUnit)
            {
                return UnitDeltaFactor(type, baseUnit) - UnitDeltaFactor(type, targetUnit) * (scale ?? ScaleFactor(type, baseUnit, targetUnit));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Negates BaseDeltaFactor; for "K" this gives 273.15, added after TargetScaleFactor to go
        /// from °C to K.
        /// </summary>
        public static double TargetDeltaFactor(int type, string targetUnit, double? scale = null)
        {
            return -BaseDeltaFactor(type, targetUnit, scale);
        }

        #endregion

        /// <summary>
        /// Fills only a blank unit. For Unknown the base is the empty string, so the unit stays
        /// blank; a code with no base entry leaves it untouched.
        /// </summary>
        public static void SetDefaultUnit(ref string unit, int type)
        {
            if (string.IsNullOrWhiteSpace(unit) && _baseUnits.ContainsKey(type))
                unit = _baseUnits[type];
        }

        #region Scale Factors (Ref)

        /// <summary>
        /// When type is Unknown it is resolved from both names and written back to the caller, and
        /// a blank targetUnit becomes that type's base unit. The replacement changes only this
        /// method's copy of targetUnit. Example: Convert with type Unknown passes an empty target;
        /// "km" resolves to length, the target becomes "m" and the factor is 1 / 1000 = 0.001.
        /// </summary>
        public static double ScaleFactorSet(ref int type, string unit, string targetUnit)
        {
            if (type == Unknown)
            {
                type = ValueType(unit, targetUnit);
                SetDefaultUnit(ref targetUnit, type);
            }
            return ScaleFactor(type, unit, targetUnit);
        }

        /// <summary>
        /// Only the first tuple's type is used; the second tuple supplies just its unit name.
        /// </summary>
        public static double ScaleFactor(Tuple<int, string> unit, Tuple<int, string> targetUnit)
        {
            return ScaleFactor(unit.Item1, unit.Item2, targetUnit.Item2);
        }

        public static double BaseScaleFactor(Tuple<int, string> targetUnit)
        {
            return BaseScaleFactor(targetUnit.Item1, targetUnit.Item2);
        }

        public static double TargetScaleFactor(Tuple<int, string> targetUnit)
        {
            return TargetScaleFactor(targetUnit.Item1, targetUnit.Item2);
        }

        #endregion

        #region Delta Factors (Ref)

        /// <summary>
        /// Same type resolution as ScaleFactorSet, then DeltaFactor with the resolved type and the
        /// defaulted target unit.
        /// </summary>
        public static double DeltaFactorSet(ref int type, string unit, string targetUnit, double? scale = null)
        {
            if (type == Unknown)
            {
                type = ValueType(unit, targetUnit);
                SetDefaultUnit(ref targetUnit, type);
            }
            return DeltaFactor(type, unit, targetUnit, scale);
        }

        #endregion

        /// <summary>
        /// Registers unit under targetType with factors measured against targetBaseUnit in the
        /// source table. The scale is scale(unit) / scale(targetBaseUnit), and the delta is
        /// delta(unit) - delta(targetBaseUnit) × scale(targetBaseUnit) / scale(unit). Example: "km"
        /// from length against "m" gives scale 1000 and delta 0, and "K" from temperature against
        /// "°C" gives scale 1 and delta 273.15. The flag comes from the source, and AddUnit keeps
        /// any entry already present.
        /// </summary>
        public static void CopyUnit(int sourceType, int targetType, string unit, string targetBaseUnit, string name = null)
        {
            AddUnit(targetType, unit, ScaleFactor(sourceType, targetBaseUnit, unit), DeltaFactor(sourceType, unit, targetBaseUnit), UnitAvailable(sourceType, unit), name);
        }

        /// <summary>
        /// Adds with first-wins rules: missing tables are created for a new code, and existing
        /// scale, delta or flag entries are never overwritten. A zero delta is not stored, which
        /// UnitDeltaFactor reads back as 0 anyway. The type name is set once, defaulting to the
        /// code as text, e.g. "30".
        /// </summary>
        public static void AddUnit(int type, string unit, double scaleToDefaultUnit = 1, double deltaToDefaultUnit = 0, bool available = true, string name = null)
        {
            if (!_baseUnits.ContainsKey(type))
                _baseUnits.Add(type, unit);

            if (!_scaleValues.ContainsKey(type))
                _scaleValues.Add(type, new Dictionary<string, double>());

            if (!_deltaValues.ContainsKey(type))
                _deltaValues.Add(type, new Dictionary<string, double>());

            if (!_available.ContainsKey(type))
                _available.Add(type, new Dictionary<string, bool>());

            // A type emptied by Clear has a null base, so its first unit added afterwards becomes
            // the base.
            if (_baseUnits[type] == null)
                _baseUnits[type] = unit;

            if (!_scaleValues[type].ContainsKey(unit))
                _scaleValues[type].Add(unit, scaleToDefaultUnit);

            if (deltaToDefaultUnit != 0 && !_deltaValues[type].ContainsKey(unit))
                _deltaValues[type].Add(unit, deltaToDefaultUnit);

            if (!_available[type].ContainsKey(unit))
                _available[type].Add(unit, available);

            if (!_typeNames.ContainsKey(type))
                _typeNames.Add(type, name ?? type.ToString());
        }

        /// <summary>
        /// Removes one name from the scale, delta and flag tables; missing codes or names are
        /// ignored, and the base unit and type name are left as they are.
        /// </summary>
        public static void RemoveUnit(int type, string name)
        {
            if (_scaleValues.ContainsKey(type) && _scaleValues[type].ContainsKey(name))
                _scaleValues[type].Remove(name);
            if (_deltaValues.ContainsKey(type) && _deltaValues[type].ContainsKey(name))
                _deltaValues[type].Remove(name);
            if (_available.ContainsKey(type) && _available[type].ContainsKey(name))
                _available[type].Remove(name);
        }

        /// <summary>
        /// Drops the type's scale, delta and flag tables entirely but keeps its base unit and name.
        /// Afterwards AllUnits skips the type, ScaleFactors returns null and factor lookups fall
        /// back to 1. The Available methods for that type index the missing flag table and throw
        /// KeyNotFoundException.
        /// </summary>
        public static void RemoveUnits(int type)
        {
            if (_scaleValues.ContainsKey(type))
                _scaleValues.Remove(type);
            if (_deltaValues.ContainsKey(type))
                _deltaValues.Remove(type);
            if (_available.ContainsKey(type))
                _available.Remove(type);
        }

        /// <summary>
        /// Sets or adds one flag, but only when the type already has a flag table; the name is not
        /// checked against the scale table.
        /// </summary>
        public static void SetAvailable(int type, string unit, bool available = true)
        {
            if (_available.ContainsKey(type))
            {
                if (_available[type].ContainsKey(unit))
                {
                    _available[type][unit] = available;
                }
                else
                {
                    _available[type].Add(unit, available);
                }
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Value Type Names
        /// Key is value type stored in <see cref="UnitValue.Type">UnitValue class</see>
        /// </summary>
        static Dictionary<int, string> _typeNames;
        /// <summary>
        /// Default Unit of each Value Type
        /// Key is value type stored in <see cref="UnitValue.Type">UnitValue class</see>
        /// </summary>
        static Dictionary<int, string> _baseUnits;
        /// <summary>
        /// Contains Scale Values of each Unit
        /// key is value type stored in <see cref="UnitValue.Type">UnitValue class</see> and value is 
        /// a dictionary wherein keys are unit names and values are scale factors (each value is relation between one unit and default unit for this unit type)
        /// </summary>
        static Dictionary<int, Dictionary<string, double>> _scaleValues;
        /// <summary>
        /// Contains Delta Values of each Unit
        /// key is value type stored in <see cref="UnitValue.Type">UnitValue class</see> and value is 
        /// a dictionary wherein keys are unit names and values are addative factors (each value is relation between one unit and default unit for this unit type)
        /// </summary>
        static Dictionary<int, Dictionary<string, double>> _deltaValues;
        /// <summary>
        /// Contains availability of each Unit
        /// key is value type stored in <see cref="UnitValue.Type">UnitValue class</see> and value is 
        /// a dictionary wherein keys are unit names and values are availabilities (can these units be used or not)
        /// </summary>
        static Dictionary<int, Dictionary<string, bool>> _available;
        /// <summary>
        /// Appended to by CurrencyUnits; no other method here writes to it.
        /// </summary>
        static List<Tuple<int, string>> _dynamicFactors;

        #region Define Unit Type Names
        /// <summary>
        /// Type codes used to index the tables. Each must equal a UnitType value, because only
        /// those get tables in the constructor and the Units methods index them without checks. A
        /// mismatch throws KeyNotFoundException while the class initializes.
        /// </summary>
        readonly static int length = 1;
        readonly static int angle = 2;
        readonly static int mass = 3;
        readonly static int electricCharge = 4;
        readonly static int time = 5;
        readonly static int temperature = 6;
        readonly static int currency = 7;
        readonly static int area = 8;
        readonly static int volume = 9;
        readonly static int translationalVelocity = 10;
        readonly static int translationalAcceleration = 11;
        readonly static int angularVelocity = 12;
        readonly static int angularAcceleration = 13;
        readonly static int translationalMomentum = 14;
        readonly static int angularMomentum = 15;
        readonly static int massDensity = 16;
        readonly static int electricChargeDensity = 17;
        readonly static int force = 18;
        readonly static int pressure = 19;
        readonly static int forceDensity = 20;
        readonly static int momentOfInertia = 21;
        readonly static int torque = 22;
        readonly static int energy = 23;
        readonly static int power = 24;
        #endregion

        /// <summary>
        /// Field initializers run before the static constructor body, so checking is on while the
        /// built-in tables are filled and the built-in units receive their flags.
        /// </summary>
        static bool _checkAvailable = true;

        /// <summary>
        /// Creates one set of empty tables per UnitType value and removes the scale and delta
        /// tables of code 0, so no unit resolves to Unknown. It gives Unknown an empty base unit,
        /// then fills the basic quantities before the derived ones that read them.
        /// </summary>
        static UnitConverter2()
        {
            _typeNames = new Dictionary<int, string>();
            _baseUnits = new Dictionary<int, string>();
            _scaleValues = new Dictionary<int, Dictionary<string, double>>();
            _deltaValues = new Dictionary<int, Dictionary<string, double>>();
            _available = new Dictionary<int, Dictionary<string, bool>>();
            _dynamicFactors = new List<Tuple<int, string>>();
            var unitTypes = Enum.GetValues(typeof(UnitType));
            foreach (UnitType t in unitTypes)
            {
                var tInt = (int)t;
                // Each type's display name comes from DisplayNameConverter applied to the enum
                // member's name.
                _typeNames.Add(tInt, DisplayNameConverter.GetDisplayName(t.ToString(), null));
                _scaleValues.Add(tInt, new Dictionary<string, double>());
                _deltaValues.Add(tInt, new Dictionary<string, double>());
                _available.Add(tInt, new Dictionary<string, bool>());
            }
            _scaleValues.Remove(0);
            _deltaValues.Remove(0);
            // Lets BaseUnits[Unknown] succeed in Convert and the Base* factors before the type is
            // resolved.
            _baseUnits[Unknown] = string.Empty;

            BasicUnits();
            DerivativeUnits();
        }

        /// <summary>
        /// Sets the flag of each unit in the type's scale table, adding missing flags; does nothing
        /// while checking is off.
        /// </summary>
        static void MakeAllAvailable(int type, bool value = true)
        {
            if (_checkAvailable)
            {
                var available = _available[type];
                foreach (var key in _scaleValues[type])
                    if (available.ContainsKey(key.Key))
                        available[key.Key] = value;
                    else
                        available.Add(key.Key, value);
            }
        }

        /// <summary>
        /// Resets each unit of the seven basic quantities to available; call DerivativeAvailable
        /// afterwards to carry these flags into the derived quantities.
        /// </summary>
        public static void BasicAvailable()
        {
            LengthAvailable();
            AngleAvailable();
            MassAvailable();
            ElectricChargeAvailable();
            TimeAvailable();
            TemperatureAvailable();
            CurrencyAvailable();
        }

        /// <summary>
        /// The Units methods add entries with Dictionary.Add, so calling this again on filled
        /// tables throws ArgumentException; Clear the types first, which also resets their base
        /// units. Currency pairs are then appended to DynamicFactors once more.
        /// </summary>
        public static void BasicUnits()
        {
            LengthUnits();
            AngleUnits();
            MassUnits();
            ElectricChargeUnits();
            TimeUnits();
            TemperatureUnits();
            CurrencyUnits();
        }

        #region Length units
        public static void LengthAvailable()
        {
            MakeAllAvailable(length);
        }

        public static void LengthUnits()
        {
            // Scale is metres per unit, so "m" is both base and reference.
            _baseUnits[length] = "m";
            Dictionary<string, double> lengthValues = _scaleValues[length];
            lengthValues.Add(("m"), 1);
            lengthValues.Add(("mm"), 1e-3);
            lengthValues.Add(("cm"), 1e-2);
            lengthValues.Add(("dm"), 1e-1);
            lengthValues.Add(("hm"), 1e+2);
            lengthValues.Add(("km"), 1e+3);
            lengthValues.Add(("in"), 0.0254);
            lengthValues.Add(("ft"), 0.3048);
            lengthValues.Add(("yd"), 0.9144);
            lengthValues.Add(("mi"), 1609.344);
            // The quote marks carry the same factors as "ft" and "in"; the same two names also
            // exist under angle.
            lengthValues.Add(("'"), 0.3048);
            lengthValues.Add(("\""), 0.025400);
            LengthAvailable();
        }
        #endregion

        #region Angle
        public static void AngleAvailable()
        {
            MakeAllAvailable(angle);
        }

        public static void AngleUnits()
        {
            // The reference here is the degree (scale 1) while the base is "rad" with 180 / PI ≈
            // 57.2958. Ratios make this work: 1 rad to "°" is 57.2958 / 1.
            _baseUnits[angle] = "rad";
            Dictionary<string, double> angleValues = _scaleValues[angle];
            angleValues.Add(("°"), 1);
            angleValues.Add(("'"), 1.0 / 60.0);
            angleValues.Add(("\""), 1.0 / 3600.0);
            angleValues.Add(("rad"), 180 / PI);
            angleValues.Add(("grad"), 0.9);
            angleValues.Add(("deg"), 1);
            angleValues.Add(("min"), 1.0 / 60.0);
            angleValues.Add(("sec"), 1.0 / 3600.0);
            AngleAvailable();
        }
        #endregion

        #region Mass
        public static void MassAvailable()
        {
            MakeAllAvailable(mass);
        }

        public static void MassUnits()
        {
            _baseUnits[mass] = "kg";
            Dictionary<string, double> massValues = _scaleValues[mass];
            // sl is derived from lb: 0.45359237 × 32.174049 ≈ 14.594 kg.
            const double lb = 0.45359237;
            const double sl = lb * 32.174049;
            massValues.Add(("kg"), 1);
            massValues.Add(("g"), 1e-3);
            massValues.Add(("t"), 1e+3);
            massValues.Add(("dag"), 1e-2);
            massValues.Add(("ip"), lb);
            massValues.Add(("kip"), lb * 1000);
            massValues.Add(("lbm"), lb);
            massValues.Add(("klbm"), lb * 1000);
            massValues.Add(("lb"), lb);
            massValues.Add(("klb"), lb * 1000);
            massValues.Add(("sl"), sl);
            MassAvailable();
        }
        #endregion

        #region Electric charge
        public static void ElectricChargeAvailable()
        {
            MakeAllAvailable(electricCharge);
        }

        public static void ElectricChargeUnits()
        {
            // Only "C" is defined, so each derived charge unit is built from it.
            _baseUnits[electricCharge] = "C";
            Dictionary<string, double> electricChargeValues = _scaleValues[electricCharge];
            electricChargeValues.Add(("C"), 1);
            ElectricChargeAvailable();
        }
        #endregion

        #region Time
        public static void TimeAvailable()
        {
            MakeAllAvailable(time);
        }

        public static void TimeUnits()
        {
            // Scale is seconds per unit: "h" 3600 and "d" 24 × 3600 = 86400.
            _baseUnits[time] = "s";
            Dictionary<string, double> timeValues = _scaleValues[time];
            timeValues.Add(("s"), 1);
            timeValues.Add(("h"), 3600);
            timeValues.Add(("d"), 24 * 3600);
            TimeAvailable();
        }
        #endregion

        #region Temperature
        public static void TemperatureAvailable()
        {
            MakeAllAvailable(temperature);
        }

        public static void TemperatureUnits()
        {
            // Temperature is the only built-in type with offsets. A unit's delta is its reading
            // when the reference "°C" reads 0, so "K" reads 273.15 and "°F" reads 32. "°F" has
            // scale 1/1.8 because one °F step is 1/1.8 of a °C step.
            _baseUnits[temperature] = "°C";
            Dictionary<string, double> tempScaleValues = _scaleValues[temperature];
            Dictionary<string, double> tempDeltaValues = _deltaValues[temperature];
            tempScaleValues.Add(("°C"), 1);
            tempScaleValues.Add(("K"), 1);
            tempScaleValues.Add(("°F"), 1 / 1.8);
            tempDeltaValues.Add(("K"), 273.15);
            tempDeltaValues.Add(("°C"), 0);
            tempDeltaValues.Add(("°F"), 32);
            TemperatureAvailable();
        }
        #endregion

        #region Currency
        public static void CurrencyAvailable()
        {
            MakeAllAvailable(currency);
        }

        public static void CurrencyUnits()
        {
            // Factors are fixed dollars per unit, with "$" as both base and reference.
            _baseUnits[currency] = "$";
            Dictionary<string, double> moneyValues = _scaleValues[currency];
            moneyValues.Add(("$"), 1);
            moneyValues.Add(("€"), 1.3647);
            moneyValues.Add(("£"), 1.6456);
            moneyValues.Add(("¥"), 0.009586);
            moneyValues.Add(("CHF"), 1.110371);
            moneyValues.Add(("PLN"), 0.3277080004789518);
            // Records each currency unit present at this point, six on a fresh table, as
            // (currency, name) pairs.
            foreach (var item in moneyValues)
                _dynamicFactors.Add(new Tuple<int, string>(currency, item.Key));
            CurrencyAvailable();
        }
        #endregion
        #endregion

        #region Basic units
        /// <summary>
        /// Copies each flag of baseType into type under the name plus nameEnd, so length "km" true
        /// becomes area "km2" true. It walks baseType's flags rather than its scale table, so units
        /// without a flag are not copied.
        /// </summary>
        static void MakeAllAvailable(int type, int baseType, string nameEnd = "")
        {
            if (_checkAvailable)
            {
                var available = _available[type];
                foreach (var key in _available[baseType])
                {
                    var item = key.Key + nameEnd;
                    if (available.ContainsKey(item))
                        available[item] = key.Value;
                    else
                        available.Add(item, key.Value);
                }
            }
        }

        /// <summary>
        /// Flags every combination name1 + nameMid + name2 + nameEnd, available only when both
        /// parts are, matching the keys the Units methods build. "km" and "h" give "km/h", and with
        /// nameEnd "2" they give "km/h2".
        /// </summary>
        static void MakeAllAvailable(int type, int baseType1, int baseType2, string nameMid = "", string nameEnd = "")
        {
            if (_checkAvailable)
            {
                var available = _available[type];
                foreach (var item1 in _available[baseType1])
                    foreach (var item2 in _available[baseType2])
                    {
                        var item = item1.Key + nameMid + item2.Key + nameEnd;
                        var value = item1.Value && item2.Value;
                        if (available.ContainsKey(item))
                            available[item] = value;
                        else
                            available.Add(item, value);
                    }
            }
        }

        /// <summary>
        /// Same pairing, but skips parts containing forbidden1 or forbidden2 and results containing
        /// forbiddenResult. With the arguments callers pass, force names holding "/" such as
        /// "kg-m/s2" are left out, matching the Units methods that drop those force names.
        /// </summary>
        static void MakeAllAvailableWithLimits(int type, int baseType1, int baseType2, string nameMid = "", string nameEnd = "",
                                               string forbidden1 = "/", string forbidden2 = "/", string forbiddenResult = "!")
        {
            if (_checkAvailable)
            {
                var available = _available[type];
                foreach (var item1 in _available[baseType1].Where(item => !item.Key.Contains(forbidden1)))
                    foreach (var item2 in _available[baseType2].Where(item => !item.Key.Contains(forbidden2)))
                    {
                        var itemName = item1.Key + nameMid + item2.Key + nameEnd;
                        if (!itemName.Contains(forbiddenResult))
                        {
                            var itemValue = item1.Value && item2.Value;
                            if (available.ContainsKey(itemName))
                                available[itemName] = itemValue;
                            else
                                available.Add(itemName, itemValue);
                        }
                    }
            }
        }

        /// <summary>
        /// Gives key the flag stored under refernceKey, overwriting any existing one. refernceKey
        /// must already be present or the indexer throws KeyNotFoundException, so alias chains set
        /// their head first ("N" before "kN").
        /// </summary>
        static void AvailableSet(Dictionary<string, bool> available, string key, string refernceKey)
        {
            if (available.ContainsKey(key))
                available[key] = available[refernceKey];
            else
                available.Add(key, available[refernceKey]);
        }
        #endregion

        #region Derivative units

        /// <summary>
        /// Recomputes the derived flags from the basic ones in dependency order. After switching
        /// off "mi" in length, this switches off "mi2", "mi/h" and the rest built from it. Running
        /// BasicAvailable first would set the basic flags back to true.
        /// </summary>
        public static void DerivativeAvailable()
        {
            DimmensionDerivativeAvailable();
            ForceAvailable();
            ForceDerivativeAvailable();
        }

        /// <summary>
        /// Order matters: translational acceleration must exist before force reads it, and force
        /// before pressure, force density and torque.
        /// </summary>
        public static void DerivativeUnits()
        {
            DimmensionDerivativeUnits();
            ForceUnits();
            ForceDerivativeUnits();
        }

        public static void DimmensionDerivativeAvailable()
        {
            AreaAvailable();
            VolumeAvailable();
            TranslationalVelocityAvailable();
            TranslationalAccelerationAvailable();
            AngularVelocityAvailable();
            AngularAccelerationAvailable();
            TranslationalMomentumAvailable();
            AngularMomentumAvailable();
            MassDensityAvailable();
            ElectricChargeDensityAvailable();
        }

        /// <summary>
        /// Each call reads tables built before it: volume precedes the mass and charge densities,
        /// and the velocities precede the momenta.
        /// </summary>
        public static void DimmensionDerivativeUnits()
        {
            AreaUnits();
            VolumeUnits();
            TranslationalVelocityUnits();
            TranslationalAccelerationUnits();
            AngularVelocityUnits();
            AngularAccelerationUnits();
            TranslationalMomentumUnits();
            AngularMomentumUnits();
            MassDensityUnits();
            ElectricChargeDensityUnits();
        }

        public static void ForceDerivativeAvailable()
        {
            PressureAvailable();
            ForceDensityAvailable();
            MomentOfInertiaAvailable();
            TorqueAvailable();
            EnergyAvailable();
            PowerAvailable();
        }

        /// <summary>
        /// Pressure, force density and torque read force, energy copies torque and power reads
        /// energy, so torque must come before energy and energy before power.
        /// </summary>
        public static void ForceDerivativeUnits()
        {
            PressureUnits();
            ForceDensityUnits();
            MomentOfInertiaUnits();
            TorqueUnits(); 
            EnergyUnits();
            PowerUnits();
        }

        #region Dimension derivatives Area
        public static void AreaAvailable()
        {
            MakeAllAvailable(area, length, "2");
        }

        /// <summary>
        /// Squares each length factor under name + "2", so "km" with 1000 gives "km2" with 1e6. The
        /// base is the first entry whose factor exactly equals the base length factor squared, here
        /// "m2" with 1.
        /// </summary>
        public static void AreaUnits()
        {
            var areaValues = _scaleValues[area];
            foreach (var item in _scaleValues[length])
                areaValues.Add(item.Key + "2", Math.Pow(item.Value, 2));
            AreaAvailable();
            var baseFactor = Math.Pow(ScaleValues[length][BaseUnits[length]], 2);
            var baseUnit = areaValues.FirstOrDefault(item => item.Value == baseFactor);
            // FirstOrDefault yields a default pair with a null key when nothing matches, which
            // IsNullOrWhiteSpace catches. The fallback is then the first entry, or null for an
            // empty table. The derived Units methods below pick their base the same way.
            _baseUnits[area] = string.IsNullOrWhiteSpace(baseUnit.Key) ? areaValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Volume
        public static void VolumeAvailable()
        {
            MakeAllAvailable(volume, length, "3");
        }

        /// <summary>
        /// Cubes each length factor under name + "3", so "ft3" is 0.3048³ ≈ 0.02832, and the base
        /// comes out as "m3".
        /// </summary>
        public static void VolumeUnits()
        {
            var volumeValues = _scaleValues[volume];
            foreach (var item in _scaleValues[length])
                volumeValues.Add(item.Key + "3", Math.Pow(item.Value, 3));
            VolumeAvailable();
            var baseFactor = Math.Pow(ScaleValues[length][BaseUnits[length]], 3);
            var baseUnit = volumeValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[volume] = string.IsNullOrWhiteSpace(baseUnit.Key) ? volumeValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Translational Velocity
        public static void TranslationalVelocityAvailable()
        {
            MakeAllAvailable(translationalVelocity, length, time, "/", "");
        }

        /// <summary>
        /// Divides each length factor by each time factor under "length/time". "km/h" is 1000 /
        /// 3600 ≈ 0.2778, and the base is "m/s" with 1 / 1 = 1.
        /// </summary>
        public static void TranslationalVelocityUnits()
        {
            var velocityValues = _scaleValues[translationalVelocity];
            foreach (var lengthUnit in _scaleValues[length])
                foreach (var timeUnit in _scaleValues[time])
                    velocityValues.Add(lengthUnit.Key + "/" + timeUnit.Key, lengthUnit.Value / timeUnit.Value);
            TranslationalVelocityAvailable();
            var baseFactor = ScaleValues[length][BaseUnits[length]] / ScaleValues[time][BaseUnits[time]];
            var baseUnit = velocityValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[translationalVelocity] = string.IsNullOrWhiteSpace(baseUnit.Key) ? velocityValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Translational Acceleration
        public static void TranslationalAccelerationAvailable()
        {
            MakeAllAvailable(translationalAcceleration, length, time, "/", "2");
        }

        /// <summary>
        /// Divides by time squared: "km/h2" is 1000 / 3600² ≈ 7.716e-5, and the base is "m/s2".
        /// </summary>
        public static void TranslationalAccelerationUnits()
        {
            var accelerationValues = _scaleValues[translationalAcceleration];
            foreach (var lengthUnit in _scaleValues[length])
                foreach (var timeUnit in _scaleValues[time])
                    accelerationValues.Add(lengthUnit.Key + "/" + timeUnit.Key + "2", lengthUnit.Value / Math.Pow(timeUnit.Value, 2));
            TranslationalAccelerationAvailable();
            var baseFactor = ScaleValues[length][BaseUnits[length]] / Math.Pow(ScaleValues[time][BaseUnits[time]], 2);
            var baseUnit = accelerationValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[translationalAcceleration] = string.IsNullOrWhiteSpace(baseUnit.Key) ? accelerationValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Angular Velocity
        public static void AngularVelocityAvailable()
        {
            MakeAllAvailable(angularVelocity, angle, time, "/", "");
        }

        /// <summary>
        /// The loop variable lengthUnit walks the angle table. The base is "rad/s", the only entry
        /// whose factor equals 57.2958 / 1.
        /// </summary>
        public static void AngularVelocityUnits()
        {
            var velocityValues = _scaleValues[angularVelocity];
            foreach (var lengthUnit in _scaleValues[angle])
                foreach (var timeUnit in _scaleValues[time])
                    velocityValues.Add(lengthUnit.Key + "/" + timeUnit.Key, lengthUnit.Value / timeUnit.Value);
            AngularVelocityAvailable();
            var baseFactor = ScaleValues[angle][BaseUnits[angle]] / ScaleValues[time][BaseUnits[time]];
            var baseUnit = velocityValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[angularVelocity] = string.IsNullOrWhiteSpace(baseUnit.Key) ? velocityValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Angular Acceleration
        public static void AngularAccelerationAvailable()
        {
            MakeAllAvailable(angularAcceleration, angle, time, "/", "2");
        }

        /// <summary>
        /// Base is "rad/s2", with factor 180 / PI.
        /// </summary>
        public static void AngularAccelerationUnits()
        {
            var accelerationValues = _scaleValues[angularAcceleration];
            foreach (var angleUnit in _scaleValues[angle])
                foreach (var timeUnit in _scaleValues[time])
                    accelerationValues.Add(angleUnit.Key + "/" + timeUnit.Key + "2", angleUnit.Value / Math.Pow(timeUnit.Value, 2));
            AngularAccelerationAvailable();
            var baseFactor = ScaleValues[angle][BaseUnits[angle]] / Math.Pow(ScaleValues[time][BaseUnits[time]], 2);
            var baseUnit = accelerationValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[angularAcceleration] = string.IsNullOrWhiteSpace(baseUnit.Key) ? accelerationValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Translational Momentum
        public static void TranslationalMomentumAvailable()
        {
            MakeAllAvailable(translationalMomentum, mass, translationalVelocity, "-", "");
        }

        /// <summary>
        /// Multiplies each mass by each velocity under "mass-velocity": "lb-ft/s" is 0.45359237 ×
        /// 0.3048 ≈ 0.1383. The base is "kg-m/s".
        /// </summary>
        public static void TranslationalMomentumUnits()
        {
            var momentumValues = _scaleValues[translationalMomentum];
            foreach (var massUnit in _scaleValues[mass])
                foreach (var velocityUnit in _scaleValues[translationalVelocity])
                {
                    var key = massUnit.Key + "-" + velocityUnit.Key;
                    momentumValues.Add(key, massUnit.Value * velocityUnit.Value);
                }
            TranslationalMomentumAvailable();
            var baseFactor = ScaleValues[mass][BaseUnits[mass]] * ScaleValues[translationalVelocity][BaseUnits[translationalVelocity]];
            var baseUnit = momentumValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[translationalMomentum] = string.IsNullOrWhiteSpace(baseUnit.Key) ? momentumValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Angular Momentum
        public static void AngularMomentumAvailable()
        {
            MakeAllAvailable(angularMomentum, mass, angularVelocity, "-", "");
        }

        /// <summary>
        /// Mass times angular velocity, for example "kg-rad/s", which becomes the base with 1 ×
        /// 57.2958.
        /// </summary>
        public static void AngularMomentumUnits()
        {
            var momentumValues = _scaleValues[angularMomentum];
            foreach (var massUnit in _scaleValues[mass])
                foreach (var velocityUnit in _scaleValues[angularVelocity])
                {
                    var key = massUnit.Key + "-" + velocityUnit.Key;
                    momentumValues.Add(key, massUnit.Value * velocityUnit.Value);
                }
            AngularMomentumAvailable();
            var baseFactor = ScaleValues[mass][BaseUnits[mass]] * ScaleValues[angularVelocity][BaseUnits[angularVelocity]];
            var baseUnit = momentumValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[angularMomentum] = string.IsNullOrWhiteSpace(baseUnit.Key) ? momentumValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Mass Density
        /// <summary>
        /// "pcf" and "kcf" are flagged only when absent, so later calls keep whatever was set for
        /// them; "kcf" follows "pcf".
        /// </summary>
        public static void MassDensityAvailable()
        {
            MakeAllAvailable(massDensity, mass, volume, "/", "");
            if (_checkAvailable)
            {
                var available = _available[massDensity];
                if (available.ContainsKey("lbm/ft3"))
                {
                    if (!available.ContainsKey("pcf"))
                        available.Add("pcf", available["lbm/ft3"]);
                    if (!available.ContainsKey("kcf"))
                        available.Add("kcf", available["pcf"]);
                }
            }
        }

        /// <summary>
        /// The outer loop is volume and the inner is mass, so keys read "mass/volume". "pcf" copies
        /// "lbm/ft3" (0.45359237 / 0.3048³ ≈ 16.018), and "kcf" is 1000 times that. The base is
        /// "kg/m3".
        /// </summary>
        public static void MassDensityUnits()
        {
            var massDensityValues = _scaleValues[massDensity];
            foreach (var volumeUnit in _scaleValues[volume])
                foreach (var massUnit in _scaleValues[mass])
                    massDensityValues.Add(massUnit.Key + "/" + volumeUnit.Key, massUnit.Value / volumeUnit.Value);
            if (massDensityValues.ContainsKey("lbm/ft3"))
            {
                massDensityValues.Add("pcf", massDensityValues["lbm/ft3"]);
                massDensityValues.Add("kcf", massDensityValues["pcf"] * 1000);
            }
            MassDensityAvailable();
            var baseFactor = ScaleValues[mass][BaseUnits[mass]] / ScaleValues[volume][BaseUnits[volume]];
            var baseUnit = massDensityValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[massDensity] = string.IsNullOrWhiteSpace(baseUnit.Key) ? massDensityValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion

        #region Dimension derivatives Electric Charge Density
        public static void ElectricChargeDensityAvailable()
        {
            MakeAllAvailable(electricChargeDensity, electricCharge, volume, "/", "");
        }

        /// <summary>
        /// ChargeUnit walks the volume table and ElectricvolumeUnit walks the charge table, giving
        /// keys such as "C/m3", which is also the base.
        /// </summary>
        public static void ElectricChargeDensityUnits()
        {
            var electricChargeDensityValues = _scaleValues[electricChargeDensity];
            foreach (var ChargeUnit in _scaleValues[volume])
                foreach (var ElectricvolumeUnit in _scaleValues[electricCharge])
                    electricChargeDensityValues.Add(ElectricvolumeUnit.Key + "/" + ChargeUnit.Key, ElectricvolumeUnit.Value / ChargeUnit.Value);
            ElectricChargeDensityAvailable();
            var baseFactor = ScaleValues[electricCharge][BaseUnits[electricCharge]] / ScaleValues[volume][BaseUnits[volume]];
            var baseUnit = electricChargeDensityValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[electricChargeDensity] = string.IsNullOrWhiteSpace(baseUnit.Key) ? electricChargeDensityValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion
        #endregion

        #region Force derived units

        /// <summary>
        /// Besides the combined names, aliases inherit flags: the metric ones from "kg-m/s2"
        /// through "N", the imperial ones from "lbm-ft/s2" through "lb". Each AvailableSet needs
        /// its reference name set first.
        /// </summary>
        public static void ForceAvailable()
        {
            MakeAllAvailable(force, mass, translationalAcceleration, "-", "");
            if (_checkAvailable)
            {
                var available = _available[force];
                //metric
                if (available.ContainsKey("kg-m/s2"))
                {
                    AvailableSet(available, "N", "kg-m/s2");
                    AvailableSet(available, "kN", "N");
                    AvailableSet(available, "dyn", "N");
                }
                //imperial
                if (available.ContainsKey("lbm-ft/s2"))
                {
                    AvailableSet(available, "lb", "lbm-ft/s2");
                    AvailableSet(available, "lbf", "lb");
                    AvailableSet(available, "p", "lb");
                    AvailableSet(available, "kp", "p");
                    AvailableSet(available, "ip", "lb");
                    AvailableSet(available, "kip", "ip");
                    AvailableSet(available, "pdl", "lb");
                }
            }
        }

        /// <summary>
        /// Combines mass and acceleration as "mass-acceleration", giving names that contain "/"
        /// such as "kg-m/s2", then adds named units derived from them. Example: "lbf" is 0.45359237
        /// × 0.3048 × 32.174049 ≈ 4.448, "kN" is 1000 and "dyn" is 1e-5. The base stays "kg-m/s2"
        /// with factor 1 because it precedes "N" in the table.
        /// </summary>
        public static void ForceUnits()
        {
            var forceValues = _scaleValues[force];
            foreach (var massUnit in _scaleValues[mass])
                foreach (var accelerationUnit in _scaleValues[translationalAcceleration])
                {
                    var key = massUnit.Key + "-" + accelerationUnit.Key;
                    forceValues.Add(key, massUnit.Value * accelerationUnit.Value);
                }
            // The named metric units are added only when "kg", "m" and "s" produced "kg-m/s2"; the
            // imperial ones below likewise depend on "lbm-ft/s2".
            if (forceValues.ContainsKey("kg-m/s2"))
            {
                forceValues.Add("N", forceValues["kg-m/s2"]);
                forceValues.Add("kN", forceValues["N"] * 1000);
                forceValues.Add("dyn", forceValues["N"] * 1e-5);
                //metric weight
                forceValues.Add("kgf", forceValues["N"] * 9.80665);
            }
            if (forceValues.ContainsKey("lbm-ft/s2"))
            {
                forceValues.Add("lbf", forceValues["lbm-ft/s2"] * 32.174049);
                forceValues.Add("lb", forceValues["lbf"]);
                forceValues.Add("kp", forceValues["lbf"] * 2.2046);
                forceValues.Add("p", forceValues["kp"] * 0.001);
                forceValues.Add("ip", forceValues["lbf"]);
                forceValues.Add("kip", forceValues["ip"] * 1000);
                forceValues.Add("pdl", forceValues["lbm-ft/s2"]);
            }
            ForceAvailable();
            var baseFactor = ScaleValues[mass][BaseUnits[mass]] * ScaleValues[translationalAcceleration][BaseUnits[translationalAcceleration]];
            var baseUnit = forceValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[force] = string.IsNullOrWhiteSpace(baseUnit.Key) ? forceValues.FirstOrDefault().Key : baseUnit.Key;
        }

        /// <summary>
        /// Pairs force and area names, dropping force names that contain "/". The named units then
        /// take the flag of "N/m2", "lbf/in2" or "lbf/ft2".
        /// </summary>
        public static void PressureAvailable()
        {
            MakeAllAvailableWithLimits(pressure, force, area, "/", "", "/", "/", "!");
            if (_checkAvailable)
            {
                var available = _available[pressure];
                if (available.ContainsKey("N/m2"))
                {
                    AvailableSet(available, "Pa", "N/m2");
                    AvailableSet(available, "mPa", "Pa");
                    AvailableSet(available, "kPa", "Pa");
                    AvailableSet(available, "bar", "Pa");
                    AvailableSet(available, "MPa", "Pa");
                    AvailableSet(available, "GPa", "Pa");
                    AvailableSet(available, "at", "Pa");
                    AvailableSet(available, "atm", "Pa");
                }
                if (available.ContainsKey("lbf/in2"))
                {
                    AvailableSet(available, "psi", "lbf/in2");
                    AvailableSet(available, "ksi", "psi");
                }
                if (available.ContainsKey("lbf/ft2"))
                {
                    AvailableSet(available, "psf", "lbf/ft2");
                    AvailableSet(available, "ksf", "psf");
                }
            }
        }

        /// <summary>
        /// Only force names without "/" are divided by area. "N/m2" is 1, and "psi" copies
        /// "lbf/in2" ≈ 4.448 / 0.00064516 ≈ 6894.76. The base is the first entry with factor 1 / 1,
        /// "N/m2", since "N" is the first force name kept.
        /// </summary>
        public static void PressureUnits()
        {
            var forcevalues = _scaleValues[pressure];
            foreach (var forceUnit in _scaleValues[force].Where(item => !item.Key.Contains('/')))
                foreach (var areaUnit in _scaleValues[area])
                {
                    var key = forceUnit.Key + "/" + areaUnit.Key;
                    // A failed Add, such as an ArgumentException for a key already present, is
                    // swallowed, so only that pair is skipped and the rest still fill.
                    try
                    {
                        forcevalues.Add(key, forceUnit.Value / areaUnit.Value);
                    }
                    catch
                    {
                    }
                }
            if (forcevalues.ContainsKey("N/m2"))
            {
                forcevalues.Add("Pa", forcevalues["N/m2"]);
                forcevalues.Add("mPa", forcevalues["Pa"] * 1e-3);
                forcevalues.Add("kPa", forcevalues["Pa"] * 1e3);
                forcevalues.Add("bar", forcevalues["Pa"] * 1e5);
                forcevalues.Add("MPa", forcevalues["Pa"] * 1e6);
                forcevalues.Add("GPa", forcevalues["Pa"] * 1e9);
                forcevalues.Add("at", forcevalues["Pa"] * 98066.5);
                forcevalues.Add("atm", forcevalues["Pa"] * 101325);
            }
            if (forcevalues.ContainsKey("lbf/in2"))
            {
                forcevalues.Add("psi", forcevalues["lbf/in2"]);
                forcevalues.Add("ksi", forcevalues["psi"] * 1000);
            }
            if (forcevalues.ContainsKey("lbf/ft2"))
            {
                forcevalues.Add("psf", forcevalues["lbf/ft2"]);
                forcevalues.Add("ksf", forcevalues["psf"] * 1000);
            }
            PressureAvailable();
            var baseFactor = ScaleValues[force][BaseUnits[force]] / ScaleValues[area][BaseUnits[area]];
            var baseUnit = forcevalues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[pressure] = string.IsNullOrWhiteSpace(baseUnit.Key) ? forcevalues.FirstOrDefault().Key : baseUnit.Key;
        }

        public static void ForceDensityAvailable()
        {
            MakeAllAvailableWithLimits(forceDensity, force, volume, "/", "", "/", "/", "!");
            if (_checkAvailable)
            {
                // "kcf" and "kci" take the flag of "lbf/ft3" and "lbf/in3" directly rather than
                // through "pcf" and "pci".
                var available = _available[forceDensity];
                if (available.ContainsKey("lbf/ft3"))
                {
                    AvailableSet(available, "pcf", "lbf/ft3");
                    AvailableSet(available, "kcf", "lbf/ft3");
                }
                if (available.ContainsKey("lbf/in3"))
                {
                    AvailableSet(available, "pci", "lbf/in3");
                    AvailableSet(available, "kci", "lbf/in3");
                }
            }
        }

        /// <summary>
        /// Divides force names without "/" by volume; the base is "N/m3". "pcf" and "pci" copy
        /// "lbf/ft3" and "lbf/in3", and "kcf" and "kci" are 1000 times those. "pcf" and "kcf" also
        /// exist under mass density, so ValueType resolves them to only one of the two types.
        /// </summary>
        public static void ForceDensityUnits()
        {
            var forceDensityValues = _scaleValues[forceDensity];
            foreach (var volumeUnit in _scaleValues[volume])
                foreach (var forceUnit in _scaleValues[force].Where(item => !item.Key.Contains('/')))
                    forceDensityValues.Add(forceUnit.Key + "/" + volumeUnit.Key, forceUnit.Value / volumeUnit.Value);
            if (forceDensityValues.ContainsKey("lbf/ft3"))
            {
                forceDensityValues.Add("pcf", forceDensityValues["lbf/ft3"]);
                forceDensityValues.Add("kcf", forceDensityValues["lbf/ft3"] * 1000);
            }
            if (forceDensityValues.ContainsKey("lbf/in3"))
            {
                forceDensityValues.Add("pci", forceDensityValues["lbf/in3"]);
                forceDensityValues.Add("kci", forceDensityValues["lbf/in3"] * 1000);
            }
            ForceDensityAvailable();
            var baseFactor = ScaleValues[force][BaseUnits[force]] / ScaleValues[volume][BaseUnits[volume]];
            var baseUnit = forceDensityValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[forceDensity] = string.IsNullOrWhiteSpace(baseUnit.Key) ? forceDensityValues.FirstOrDefault().Key : baseUnit.Key;
        }

        public static void MomentOfInertiaAvailable()
        {
            MakeAllAvailable(momentOfInertia, mass, length, "-", "");
        }

        /// <summary>
        /// Mass times length under "mass-length"; "kg-m" with factor 1 becomes the base.
        /// </summary>
        public static void MomentOfInertiaUnits()
        {
            var inertiaValue = _scaleValues[momentOfInertia];
            foreach (var massUnit in _scaleValues[mass])
                foreach (var lengthUnit in _scaleValues[length])
                {
                    var key = massUnit.Key + "-" + lengthUnit.Key;
                    inertiaValue.Add(key, massUnit.Value * lengthUnit.Value);
                }
            MomentOfInertiaAvailable();
            var baseFactor = ScaleValues[mass][BaseUnits[mass]] * ScaleValues[length][BaseUnits[length]];
            var baseUnit = inertiaValue.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[momentOfInertia] = string.IsNullOrWhiteSpace(baseUnit.Key) ? inertiaValue.FirstOrDefault().Key : baseUnit.Key;
        }

        public static void TorqueAvailable()
        {
            MakeAllAvailableWithLimits(torque, force, length, "-", "", "/", "/", "!");
        }

        /// <summary>
        /// Force names without "/" times length; "N-m" is 1 and becomes the base because "N" is the
        /// first such force name.
        /// </summary>
        public static void TorqueUnits()
        {
            var torqueValues = _scaleValues[torque];
            foreach (var forceUnit in _scaleValues[force].Where(item => !item.Key.Contains('/')))
                foreach (var lengthUnit in _scaleValues[length])
                {
                    var key = forceUnit.Key + "-" + lengthUnit.Key;
                    torqueValues.Add(key, forceUnit.Value * lengthUnit.Value);
                }
            TorqueAvailable();
            var baseFactor = ScaleValues[force][BaseUnits[force]] * ScaleValues[length][BaseUnits[length]];
            var baseUnit = torqueValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[torque] = string.IsNullOrWhiteSpace(baseUnit.Key) ? torqueValues.FirstOrDefault().Key : baseUnit.Key;
        }

        /// <summary>
        /// Energy names mirror torque names, so flags copy one to one. "J" then always takes the
        /// flag of "N-m", while "kJ" is added only when missing.
        /// </summary>
        public static void EnergyAvailable()
        {
            MakeAllAvailable(energy, torque, "");
            if (_checkAvailable)
            {
                var available = _available[energy];
                if (available.ContainsKey("N-m"))
                {
                    AvailableSet(available, "J", "N-m");
                    if (!available.ContainsKey("kJ"))
                        AvailableSet(available, "kJ", "J");
                }
            }
        }

        /// <summary>
        /// Copies every torque entry under the same name and factor, then adds "J" equal to "N-m"
        /// and "kJ" at 1000 times that. The base is "N-m", the first entry with factor 1.
        /// </summary>
        public static void EnergyUnits()
        {
            var energyValues = _scaleValues[energy];
            foreach (var torqueUnit in _scaleValues[torque])
            {
                energyValues.Add(torqueUnit.Key, torqueUnit.Value);
            }
            if (energyValues.ContainsKey("N-m"))
            {
                energyValues.Add("J", energyValues["N-m"]);
                energyValues.Add("kJ", 1000 * energyValues["J"]);
            }
            EnergyAvailable();
            var baseFactor = ScaleValues[torque][BaseUnits[torque]];
            var baseUnit = energyValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[energy] = string.IsNullOrWhiteSpace(baseUnit.Key) ? energyValues.FirstOrDefault().Key : baseUnit.Key;
        }

        /// <summary>
        /// "W" and "kW" are flagged only when absent, and "kW" follows "W".
        /// </summary>
        public static void PowerAvailable()
        {
            MakeAllAvailableWithLimits(power, energy, time, "/", "", "/", "/", "!");
            if (_checkAvailable)
            {
                var available = _available[power];
                if (available.ContainsKey("J/s"))
                {
                    if (!available.ContainsKey("W"))
                        AvailableSet(available, "W", "J/s");
                    if (!available.ContainsKey("kW"))
                        AvailableSet(available, "kW", "W");
                }
            }
        }

        /// <summary>
        /// Divides each energy entry by each time entry, so "kJ/h" is 1000 / 3600. "W" equals "J/s"
        /// and "kW" is 1000 times that. The base is "N-m/s", the first entry with factor 1 / 1.
        /// </summary>
        public static void PowerUnits()
        {
            var powerValues = _scaleValues[power];
            foreach (var energyUnit in _scaleValues[energy])
                foreach (var timeUnit in _scaleValues[time])
                {
                    var key = energyUnit.Key + "/" + timeUnit.Key;
                    powerValues.Add(key, energyUnit.Value / timeUnit.Value);
                }
            if (powerValues.ContainsKey("J/s"))
            {
                powerValues.Add("W", powerValues["J/s"]);
                powerValues.Add("kW", 1000 * powerValues["W"]);
            }
            PowerAvailable();
            var baseFactor = ScaleValues[energy][BaseUnits[energy]] / ScaleValues[time][BaseUnits[time]];
            var baseUnit = powerValues.FirstOrDefault(item => item.Value == baseFactor);
            _baseUnits[power] = string.IsNullOrWhiteSpace(baseUnit.Key) ? powerValues.FirstOrDefault().Key : baseUnit.Key;
        }
        #endregion
    }
    #endregion
}
