/*
 * Extension and static helpers for the bridge model: lazy filters over elements, parameters and
 * planes, flag tests on side and serialization enums, typed access to serialization data,
 * unit-value conversion, and searches through WinForms control trees. The parameter and element
 * filters are iterators that yield matches as the caller walks them, and most of them return an
 * empty sequence for a null source. The enumerator adapters drop nulls and items of the wrong
 * type, and the collection and list builders are layered on top of them. Serialize and Deserialize
 * are a pair that must use the same key name, because they share the count key and the indexed
 * keys.
 */
#region References

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Resources.Dialogs.Bridge;
using REX.Bridges.Common.Resources.Dialogs.Common;

using RDictionary = System.Collections.Generic.Dictionary<string, object>;
using RExDFM = REX.Common.REXDFM;
using REXLayoutItem = Autodesk.REX.Framework.REXLayoutItem;
using RException = System.Exception;
using IUnitObject = REX.Controls.Common.IUnitObject;
using UserValidation = REX.Controls.Common.UserValidation;

#endregion

namespace REX.Bridges.Common.Utilities
{
	public static class BEx
	{
		#region Public Methods and Operators

		/// <summary>
		/// Lazy filter. Null items are skipped, but a null sequence is not checked here and fails
		/// when the result is enumerated.
		/// </summary>
		public static IEnumerable<T> GetNotNull<T>(this IEnumerable<T> items) where T : class
		{
			foreach (var item in items)
			{
				if (item != null) yield return item;
			}
		}

		/// <summary>
		/// Walks the element tree depth-first in pre-order, so each element comes just before its
		/// whole subtree. For example, A with children B (child C) and D yields A, B, C, D. Null
		/// child lists end their branch through the null check.
		/// </summary>
		public static IEnumerable<BElement> GetAll(this IEnumerable<BElement> elements)
		{
			if (elements != null)
			{
				foreach (var element in elements)
				{
					yield return element;
					// The recursive call yields each child element back up through every enclosing
					// iterator.
					foreach (var childElement in GetAll(element.GetElements())) yield return childElement;
				}
			}
		}

		public static IEnumerable<BElement> GetCreatable(this IEnumerable<BElement> elements)
		{
			if (elements != null)
			{
				foreach (var element in elements)
				{
					// This is a type test, so any element that implements IBCreatableElement
					// passes whatever its state.
					if (element is IBCreatableElement) yield return element;
				}
			}
		}

		public static IEnumerable<IBParameter> GetWithBridgeName(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					// Null and empty BridgeName values both count as having no bridge name.
					if (!string.IsNullOrEmpty(parameter.BridgeName)) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetWithBridgeName(
			this IEnumerable<IBParameter> parameters,
			string bridgeName)
		{
			// A null or empty bridgeName gives an empty result, even when some parameters have an
			// empty BridgeName.
			if (parameters != null && !string.IsNullOrEmpty(bridgeName))
			{
				foreach (var parameter in parameters)
				{
					if (parameter.BridgeName == bridgeName) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetWithName(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (!string.IsNullOrEmpty(parameter.Name)) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetWithNoName(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (string.IsNullOrEmpty(parameter.Name)) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetVisible(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (parameter.Visible) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetMass(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (parameter.Mass) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetNotMass(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (!parameter.Mass) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetCrossSection(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (parameter.CrossSection) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetNotCrossSection(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (!parameter.CrossSection) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetRevitXml(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (parameter.RevitXml) yield return parameter;
				}
			}
		}

		public static IEnumerable<IBParameter> GetNotRevitXml(this IEnumerable<IBParameter> parameters)
		{
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (!parameter.RevitXml) yield return parameter;
				}
			}
		}

		public static IEnumerable<BElement> GetRevit(this IEnumerable<BElement> elements)
		{
			if (elements != null)
			{
				foreach (var element in elements)
				{
					// Only positive ids count. GetNoRevit keeps the rest (below 1), so zero and
					// negative ids are treated as not in Revit.
					if (element.RevitId > 0) yield return element;
				}
			}
		}

		public static IEnumerable<BElement> GetNoRevit(this IEnumerable<BElement> elements)
		{
			if (elements != null)
			{
				foreach (var element in elements)
				{
					if (element.RevitId < 1) yield return element;
				}
			}
		}

		public static IEnumerable<BElement> GetMass(this IEnumerable<BElement> elements)
		{
			if (elements != null)
			{
				foreach (var element in elements)
				{
					if (element is BMassElement) yield return element;
				}
			}
		}

		public static IEnumerable<BElement> GetDrawable(this IEnumerable<BElement> elements)
		{
			if (elements != null)
			{
				foreach (var element in elements)
				{
					if (element.Drawable) yield return element;
				}
			}
		}

		public static bool IsInner(this BElementSide side)
		{
			// Tests for any shared bit, so a combined Inner value matches if even one of its bits
			// is set. IsFront and IsBack instead require every bit of their flag.
			return (side & BElementSide.Inner) != 0;
		}

		public static bool IsLeft(this BElementSide side)
		{
			return (side & BElementSide.Left) != 0;
		}

		public static bool IsRight(this BElementSide side)
		{
			return (side & BElementSide.Right) != 0;
		}

		public static bool IsOuter(this BElementSide side)
		{
			return (side & BElementSide.Outer) != 0;
		}

		public static bool IsFrontOrBack(this BElementSide side)
		{
			return IsFront(side) || IsBack(side);
		}

		public static bool IsLeftOrRight(this BElementSide side)
		{
			return IsLeft(side) || IsRight(side);
		}

		public static bool IsFront(this BElementSide side)
		{
			// Requires every bit of Front to be present, unlike the any-bit tests used for Inner,
			// Left, Right and Outer.
			return (side & BElementSide.Front) == BElementSide.Front;
		}

		public static bool IsBack(this BElementSide side)
		{
			return (side & BElementSide.Back) == BElementSide.Back;
		}

		/// <summary>
		/// Matches the exact runtime type only, so a subclass of the requested type is not found.
		/// Returns the first match, or null.
		/// </summary>
		public static BElementCategory Find(this IEnumerable<BElementCategory> categories, Type type)
		{
			foreach (var elementCategory in categories)
			{
				if (elementCategory.GetType() == type) return elementCategory;
			}

			return null;
		}

		public static BElementCategory Find(
			this IEnumerable<BElementCategory> categories,
			IBElementCategoryType type)
		{
			foreach (var elementCategory in categories)
			{
				// Compares the runtime classes of the two category-type objects, so two different
				// instances of the same class are treated as a match.
				if (elementCategory.ElementCategoryType.GetType() == type.GetType()) return elementCategory;
			}

			return null;
		}

		/// <summary>
		/// Lazily filters to items of type T. Nulls fail the 'as' cast and are dropped, and so are
		/// items of other types.
		/// </summary>
		public static IEnumerable<T> AsEnumerable<T>(this IEnumerator enumerator) where T : class
		{
			foreach (var item in enumerator.AsEnumerable())
			{
				var o = item as T;
				if (o != null) yield return o;
			}
		}

		/// <summary>
		/// Advances the enumerator without resetting it first, so the sequence picks up wherever
		/// the enumerator stands and can be consumed only once.
		/// </summary>
		public static IEnumerable AsEnumerable(this IEnumerator enumerator)
		{
			while (enumerator.MoveNext()) yield return enumerator.Current;
		}

		public static IEnumerable<T> AsEnumerable<T>(this IEnumerable collection) where T : class
		{
			foreach (var item in collection)
			{
				var o = item as T;
				if (o != null) yield return o;
			}
		}

		public static BReadOnlyCollection<T> AsReadOnly<T>(this IEnumerator enumerator) where T : class
		{
			// Builds the collection straight away, which consumes the enumerator, and returns a
			// read-only view of it.
			var list = new BCollection<T>(enumerator.AsEnumerable<T>());
			return list.AsReadOnly();
		}

		public static BReadOnlyCollection<object> AsReadOnly(this IEnumerator enumerator)
		{
			// AsEnumerable<object> drops null entries before the collection is filled.
			var list = new BCollection((IEnumerable)enumerator.AsEnumerable<object>());
			return list.AsReadOnly();
		}

		public static BReadOnlyCollection<T> AsReadOnly<T>(this IEnumerable collection) where T : class
		{
			var list = new BCollection<T>(collection.AsEnumerable<T>());
			return list.AsReadOnly();
		}

		public static BReadOnlyCollection<T> AsReadOnly<T>(this IEnumerable<T> collection) where T : class
		{
			var list = new BCollection<T>(collection);
			return list.AsReadOnly();
		}

		public static BCollection<T> ToCollection<T>(this IEnumerator enumerator) where T : class
		{
			// Because AsEnumerable<T> returns IEnumerable<T>, this call binds to the
			// ToCollection<T>(IEnumerable<T>) overload below.
			return enumerator.AsEnumerable<T>().ToCollection();
		}

		public static BCollection ToCollection(this IEnumerator enumerator)
		{
			return new BCollection((IEnumerable)enumerator.AsEnumerable<object>());
		}

		public static BCollection<T> ToCollection<T>(this IEnumerable collection) where T : class
		{
			return collection.AsEnumerable<T>().ToCollection();
		}

		public static BCollection<T> ToCollection<T>(this IEnumerable<T> collection) where T : class
		{
			return new BCollection<T>(collection);
		}

		public static List<T> ToList<T>(this IEnumerator enumerator) where T : class
		{
			return enumerator.AsEnumerable<T>().ToList();
		}

		public static List<T> ToList<T>(this IEnumerable collection) where T : class
		{
			return collection.AsEnumerable<T>().ToList();
		}

		public static List<T> ToList<T>(this IEnumerable<T> collection) where T : class
		{
			return new List<T>(collection);
		}

		public static bool Contains<T>(this IEnumerable<T> collection, params T[] items)
		{
			// The cast sends the params array to the IEnumerable<T> overload instead of calling
			// this method again.
			return collection.Contains((IEnumerable<T>)items);
		}

		public static bool Contains<T>(this IEnumerable<T> collection, IEnumerable<T> items)
		{
			return collection.Contains((IEqualityComparer<T>)null, items);
		}

		public static bool Contains<T>(this IEnumerable<T> collection, IEqualityComparer<T> comparer, params T[] items)
		{
			return collection.Contains(comparer, (IEnumerable<T>)items);
		}

		/// <summary>
		/// Returns true only when every item is found in the collection, using the default comparer
		/// when none is given. An empty items list gives false. For example, collection {1,2,3}
		/// with items {2,5}: 2 is found, 5 is not, the loop breaks, and the result is false.
		/// </summary>
		public static bool Contains<T>(this IEnumerable<T> collection, IEqualityComparer<T> comparer, IEnumerable<T> items)
		{
			comparer = comparer ?? EqualityComparer<T>.Default;
			var containsAll = false;

			foreach (var item in items)
			{
				containsAll = false;

				// The collection is scanned again for each item, so the cost is items times
				// collection size.
				foreach (var sourceItem in collection)
				{
					if (comparer.Equals(item, sourceItem)) containsAll = true;
				}

				if (!containsAll) break;
			}

			return containsAll;
		}

		/// <summary>
		/// Scans every entry for the name. It succeeds only when the stored ObjectType can be
		/// assigned to the requested type, so a base type or an interface matches a derived stored
		/// value.
		/// </summary>
		public static bool Contains(this SerializationInfo info, string name, Type type)
		{
			var enumerator = info.GetEnumerator();

			while (enumerator.MoveNext())
			{
				var entry = enumerator.Current;

				if (entry.Name == name && type.IsAssignableFrom(entry.ObjectType))
					return true;
			}

			return false;
		}

		public static T GetValueOrDefault<T>(this SerializationInfo info, string name)
		{
			T value;
			// The bool result is ignored, so a missing or mistyped entry yields default(T), for
			// example 0 for int and null for string.
			info.TryGetValue(name, out value);
			return value;
		}

		public static bool TryGetValue<T>(this SerializationInfo info, string name, out T value)
		{
			// Checking first avoids the exception that GetValue throws for a missing name.
			if (info.Contains(name, typeof(T)))
			{
				value = (T)info.GetValue(name, typeof(T));
				return true;
			}

			value = default(T);
			return false;
		}

		public static bool Contains(this StreamingContext context, string name)
		{
			// Values exist only when the context's additional object is a string-keyed dictionary.
			// Any other Context gives false.
			var dictionary = context.Context as RDictionary;
			var contains = false;

			if (dictionary != null)
				contains = dictionary.ContainsKey(name);

			return contains;
		}

		public static bool Contains(this StreamingContext context, string name, Type type)
		{
			var dictionary = context.Context as RDictionary;
			var contains = false;

			if (dictionary != null)
			{
				contains = dictionary.ContainsKey(name);

				if (contains)
					contains = type.IsAssignableFrom(dictionary[name].GetType());
			}

			return contains;
		}

		public static T GetValueOrDefault<T>(this StreamingContext context, string name)
		{
			T value;
			context.TryGetValue(name, out value);
			return value;
		}

		public static bool IsDictionarised(this StreamingContext context)
		{
			return context.Context is RDictionary;
		}

		public static bool TryGetValue<T>(this StreamingContext context, string name, out T value)
		{
			var dictionary = context.Context as RDictionary;
			var contains = false;
			value = default(T);

			if (dictionary != null)
			{
				contains = dictionary.ContainsKey(name);

				if (contains)
				{
					var @object = dictionary[name];
					// A stored null fails this 'is' test, so it reports false and value stays
					// default(T).
					contains = @object is T;
					if (contains) value = (T)@object;
				}
			}

			return contains;
		}

		public static RDictionary GetDictionary(this StreamingContext context)
		{
			return context.Context as RDictionary;
		}

		/// <summary>
		/// Reads back what the list Serialize wrote: the count comes from name + "Count", and each
		/// item is a Base64 string stored under name + index. Each string is decoded and
		/// binary-deserialized with BAllowedTypesBinder as the binder. For example, name "Spans"
		/// with count 2 reads "Spans0" and "Spans1". A missing count key reads as 0 and nothing is
		/// added.
		/// </summary>
		public static int Deserialize(
			SerializationInfo info,
			StreamingContext context,
			string name,
			IList items)
		{
			var formatter = new BinaryFormatter(null, context) { Binder = new BAllowedTypesBinder() };
			var count = info.GetValueOrDefault<int>(name + "Count");

			if (count > 0)
			{
				for (var i = 0; i < count; i += 1)
				{
					var item = info.GetValueOrDefault<string>(name + i);

					using (var stream = new MemoryStream())
					{
						var buffer = Convert.FromBase64String(item);

						// An empty Base64 string decodes to no bytes, so no item is added, yet the
						// returned count still includes it.
						if (buffer.Length > 0)
						{
							stream.Write(buffer, 0, buffer.Length);
							stream.Position = 0;

							var o = formatter.Deserialize(stream);
							items.Add(o);
						}
					}
				}
			}

			return count;
		}

		/// <summary>
		/// Writes the item count under name + "Count", then each item binary-serialized and
		/// Base64-encoded under name + index, starting at 0. The items must be serializable by
		/// BinaryFormatter. Returns the number of items written.
		/// </summary>
		public static int Serialize(
			SerializationInfo info,
			StreamingContext context,
			string name,
			IList items)
		{
			var formatter = new BinaryFormatter(null, context);
			info.AddValue(name + "Count", items.Count);
			var index = 0;

			foreach (var item in items)
			{
				string s = null;

				using (var stream = new MemoryStream())
				{
					formatter.Serialize(stream, item);
					s = Convert.ToBase64String(stream.ToArray());
				}

				info.AddValue(name + index, s);
				++index;
			}

			return index;
		}

		/// <summary>
		/// A null item writes no key at all, so reading it back with the matching Deserialize finds
		/// no entry for the name.
		/// </summary>
		public static void Serialize(SerializationInfo info, StreamingContext context, string name, object item)
		{
			if (item != null)
			{
				var formatter = new BinaryFormatter(null, context);
				string s = null;

				using (var stream = new MemoryStream())
				{
					formatter.Serialize(stream, item);
					s = Convert.ToBase64String(stream.ToArray());
				}

				info.AddValue(name, s);
			}
		}

		/// <summary>
		/// Reads one Base64 string under the name and binary-deserializes it, using
		/// BAllowedTypesBinder as the binder. An empty string yields null.
		/// </summary>
		public static object Deserialize(
			SerializationInfo info,
			StreamingContext context,
			string name)
		{
			var formatter = new BinaryFormatter(null, context) { Binder = new BAllowedTypesBinder() };
			var item = info.GetValueOrDefault<string>(name);

			using (var stream = new MemoryStream())
			{
				var buffer = Convert.FromBase64String(item);

				if (buffer.Length > 0)
				{
					stream.Write(buffer, 0, buffer.Length);
					stream.Position = 0;
					return formatter.Deserialize(stream);
				}
			}

			return null;
		}

		/// <summary>
		/// Null-aware equality: both null is true, only one null is false, and otherwise the seven
		/// display settings must all match. A call written as a.Equals(b) binds to the instance
		/// Equals(object), so this overload is reached through BEx.Equals(a, b).
		/// </summary>
		public static bool Equals(
			this RExDFM.DisplayDefinition displayDefinition,
			RExDFM.DisplayDefinition other)
		{
			// ReSharper disable once MergeConditionalExpression
			return other == null
				? displayDefinition == null
				: displayDefinition != null && displayDefinition.DisplayType == other.DisplayType
				&& displayDefinition.EngineeringFormat == other.EngineeringFormat
				&& displayDefinition.Power == other.Power
				&& displayDefinition.RoundingIncrement == other.RoundingIncrement
				&& displayDefinition.Separator == other.Separator
				&& displayDefinition.UnitDefinition == other.UnitDefinition
				&& displayDefinition.UnitSymbol == other.UnitSymbol;
		}

		public static bool Equals(this BEditBox editBox, RExDFM.DisplayDefinition other)
		{
			// ReSharper disable once MergeConditionalExpression
			var displayDefinition = editBox != null ? editBox.UnitsDefinition : null;
			return other == null
				? displayDefinition == null
				: displayDefinition != null && displayDefinition.DisplayType == other.DisplayType
				&& displayDefinition.EngineeringFormat == other.EngineeringFormat
				&& displayDefinition.Power == other.Power
				&& displayDefinition.RoundingIncrement == other.RoundingIncrement
				&& displayDefinition.Separator == other.Separator
				&& displayDefinition.UnitDefinition == other.UnitDefinition
				&& displayDefinition.UnitSymbol == other.UnitSymbol;
		}

		/// <summary>
		/// Returns the value itself for a double and converts any other IConvertible with a null
		/// format provider, which means current-culture parsing for strings. Null, DBNull and
		/// values that are not IConvertible give 0. A string that does not parse throws.
		/// </summary>
		public static double AsDouble(this object value)
		{
			var dbl = 0D;
			var convertible = value as IConvertible;

			if (value is double)
			{
				dbl = (double)value;
			}
			else if (convertible != null && !(value is DBNull))
			{
				dbl = convertible.ToDouble(null);
			}

			return dbl;
		}

		public static string AsString(this object value)
		{
			var str = value as string;
			if (str == null && value != null) str = value.ToString();
			return str;
		}

		public static bool IsDouble(this object value)
		{
			var convertible = value as IConvertible;
			var isConvertable = convertible != null;

			// Probes by actually converting, so a string such as "abc" is caught and reported as
			// not a double.
			if (isConvertable && !(value is DBNull))
			{
				try
				{
					convertible.ToDouble(null);
				}
				catch (RException)
				{
					isConvertable = false;
				}
			}

			return (value is double) || isConvertable;
		}

		public static bool IsDoubleType(this Type type)
		{
			// Only the listed floating and integral types count. Decimal, char and bool are not
			// included.
			if (type == typeof(double) || type == typeof(float) || type == typeof(int) || type == typeof(long) ||
				type == typeof(short) || type == typeof(byte) || type == typeof(uint) || type == typeof(ulong) ||
				type == typeof(ushort) || type == typeof(sbyte))
			{
				return true;
			}

			return false;
		}

		public static void RefreshDisplayIndexes(this DataGridView dataGridView)
		{
			// Starts at 1, so column 0 is left alone. Writing 0 and then the saved value runs each
			// column's DisplayIndex setter while leaving its final position unchanged.
			for (var i = 1; i < dataGridView.Columns.Count; i++)
			{
				var column = dataGridView.Columns[i];
				var displayIndex = column.DisplayIndex;
				column.DisplayIndex = 0;
				column.DisplayIndex = displayIndex;
			}
		}

		public static bool Contains(
			this BDataSerializationType dataSerializationType,
			BDataSerializationTypes dataSerializationTypes)
		{
			var contains = false;

			// Empty flags have a special meaning here: they match values whose underlying integer
			// is even. For example, 4 matches and 3 does not. Otherwise any shared bit matches.
			if (dataSerializationTypes == 0)
				contains = (int)dataSerializationType % 2 == 0;
			else
				contains = ((int)dataSerializationType & (int)dataSerializationTypes) != 0;

			return contains;
		}

		public static BDataSerializationType Compact(
			this BDataSerializationTypes dataSerializationTypes)
		{
			// Converts by integer value. Enum.ToObject does not validate, so combined bits produce
			// a value that may have no single named member.
			return (BDataSerializationType)Enum.ToObject(
				typeof(BDataSerializationType),
				(int)dataSerializationTypes);
		}

		public static BDataSerializationType Compact(
			this BDataSerializationTypes value,
			BDataSerializationTypes dataSerializationTypes)
		{
			// ORs the value into the local copy of the flags, which leaves the caller's argument
			// unchanged. For example, 1 with 4 gives 5.
			dataSerializationTypes |= value;

			return (BDataSerializationType)Enum.ToObject(
				typeof(BDataSerializationType),
				(int)dataSerializationTypes);
		}

		public static BDataSerializationType Compact(
			this BDataSerializationType value,
			BDataSerializationTypes dataSerializationTypes)
		{
			return (BDataSerializationType)Enum.ToObject(
				typeof(BDataSerializationType),
				(int)dataSerializationTypes | (int)value);
		}

		/// <summary>
		/// Uses reflection to call the framework's non-public GetObject method for this control,
		/// then reads that object's non-public EventUserValidate field. Returns null when there is
		/// no control or no extension, and also when the field does not hold a UserValidation.
		/// </summary>
		public static UserValidation GetUserValidationReflection(
			this IBUnitObjectExtensionControl unitObjectExtensionControl)
		{
			if (unitObjectExtensionControl != null && unitObjectExtensionControl.Extension != null)
			{
				var method = typeof(Autodesk.REX.Framework.REXDFM).GetMethod(
					"GetObject",
					BindingFlags.NonPublic | BindingFlags.Instance,
					null,
					new[] { typeof(IUnitObject) },
					null);

				var o = method.Invoke(unitObjectExtensionControl.Extension.DFM, new object[] { unitObjectExtensionControl });
				var field = o.GetType().GetField("EventUserValidate", BindingFlags.NonPublic | BindingFlags.Instance);
				var value = field.GetValue(o);
				var validation = value as UserValidation;

				return validation;
			}

			return null;
		}

		/// <summary>
		/// Accepts either a control that implements the interface itself, or a WinForms control
		/// whose Tag holds one. Otherwise returns null, including for a null input.
		/// </summary>
		public static IBUnitObjectExtensionControl AsUnitObjectExtensionControl(this IUnitObject unitObject)
		{
			var control = unitObject as IBUnitObjectExtensionControl;
			if (control != null) return control;

			var unitObjectControl = unitObject as Control;

			// ReSharper disable once MergeConditionalExpression
			if (unitObjectControl != null) control = unitObjectControl.Tag as IBUnitObjectExtensionControl;

			return control;
		}

		public static bool Contains(this BElementSide elementSide, BElementSides elementSides)
		{
			var contains = false;

			// Follows the same rule as the serialization-type Contains: empty sides match even
			// values, and non-empty sides match on any shared bit.
			if (elementSides == 0)
				contains = (int)elementSide % 2 == 0;
			else
				contains = ((int)elementSide & (int)elementSides) != 0;

			return contains;
		}

		public static BElementSide Compact(this BElementSides elementSides)
		{
			return (BElementSide)Enum.ToObject(typeof(BElementSide), (int)elementSides);
		}

		public static BElementSide Compact(this BElementSides value, BElementSides elementSides)
		{
			elementSides |= value;
			return (BElementSide)Enum.ToObject(typeof(BElementSide), (int)elementSides);
		}

		public static BElementSide Compact(this BElementSide value, BElementSides elementSides)
		{
			return (BElementSide)Enum.ToObject(typeof(BElementSide), (int)elementSides | (int)value);
		}

		/// <summary>
		/// Searches the layout item's dialog subtree for the control. It is false when the control
		/// object is not a WinForms Control or when there is no dialog.
		/// </summary>
		public static bool Contains(this REXLayoutItem layoutItem, IBElementsControl elementsControl)
		{
			var contains = false;
			var control = elementsControl as Control;

			if (layoutItem != null && layoutItem.Dialog != null && control != null)
				contains = Contains(layoutItem.Dialog, control);

			return contains;
		}

		public static T Find<T>(this REXLayoutItem layoutItem) where T : class
		{
			T o = null;

			if (layoutItem != null && layoutItem.Dialog != null)
				o = layoutItem.Dialog.Find<T>();

			return o;
		}

		/// <summary>
		/// Depth-first search by reference, and the parent itself counts as contained.
		/// </summary>
		public static bool Contains(this Control parent, Control control)
		{
			if (ReferenceEquals(parent, control)) return true;

			foreach (Control child in parent.Controls)
			{
				if (Contains(child, control)) return true;
			}

			return false;
		}

		/// <summary>
		/// Pre-order depth-first search that returns the first control assignable to T, checking
		/// the parent before its children. Returns null when nothing matches.
		/// </summary>
		public static T Find<T>(this Control parent) where T : class
		{
			if (typeof(T).IsInstanceOfType(parent))
				return parent as T;

			foreach (Control child in parent.Controls)
			{
				var item = child.Find<T>();
				if (item != null) return item;
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Merges each curve's drawable path into one path, in list order. Because connect is true,
		/// each added path's first figure continues the last figure already in the path.
		/// </summary>
		public static GraphicsPath AsDrawable(
			this IList<BCurve> curves, 
			Size size, 
			BXyz topLeft, 
			BXyz bottomRight)
		{
			var path = new GraphicsPath();

			foreach (var curve in curves)
			{
				var curvePath = curve.AsDrawable(size, topLeft, bottomRight);
				path.AddPath(curvePath, true);
			}

			return path;
		}

		/// <summary>
		/// Maps a screen point back to model coordinates in the YZ plane. Pixel X becomes Y and
		/// pixel Y becomes Z, both are offset by topLeft and divided by the bottomRight - topLeft
		/// span, and Y and Z are then scaled by the size width and height. For example, topLeft
		/// (0,0,0), bottomRight (1,10,20), size 100x200 and point (5,10) give (0, 50, 100).
		/// </summary>
		public static BXyz FromDrawableYZ(this Point point, Size size, BXyz topLeft, BXyz bottomRight)
		{
			var diff = bottomRight.Subtract(topLeft);
			var drawableXyz = new BXyz(0, point.X, point.Y);
			var xyz = drawableXyz.Subtract(topLeft);
			// A zero span on any axis raises BException's divide-by-zero error before the division
			// runs.
			if (diff.X == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
			var x = xyz.X / diff.X;
			if (diff.Y == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
			var y = xyz.Y / diff.Y * size.Width;
			if (diff.Z == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
			var z = xyz.Z / diff.Z * size.Height;
			return new BXyz(x, y, z);
		}

		public static IEnumerable<BPlane> Containing(this IEnumerable<BPlane> planes, BElementSides sides)
		{
			if (planes != null)
			{
				foreach (var plane in planes)
				{
					// Uses the BElementSide Contains rule, so sides of 0 keep planes whose side
					// value is even.
					if (plane.Side.Contains(sides)) yield return plane;
				}
			}
		}

		public static IEnumerable<BPlane> NotContaining(
			this IEnumerable<BPlane> planes,
			BElementSides sides)
		{
			if (planes != null)
			{
				foreach (var plane in planes)
				{
					// Keeps exactly the planes that Containing drops for the same sides.
					if (!plane.Side.Contains(sides)) yield return plane;
				}
			}
		}
	}
}
