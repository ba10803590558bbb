/*
 * Adds a code, an edge and an index to a labelled 2D point from TextPoint2D, and stores all three
 * as XML attributes. Value equality checks Code plus the base point values, and ignores Edge and
 * Index. The arithmetic operators combine the coordinates and the First and Second values into new
 * points that carry no code. SeekCode looks up a code from a matching point elsewhere in a cross
 * section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace CorridorModel
{
	[System.Serializable, XmlType("CrossSectPnt")]
	public class CrossSectionPoint: TextPoint2D
	{
		public CrossSectionPoint()
		{
			Code = null;
			// Zero means no edge and no index has been set yet.
			Edge = Index = 0;
		}

		public CrossSectionPoint(CrossSectionPoint source)
			: base(source)
		{
			Code = source.Code;
			Edge = source.Edge;
			Index = source.Index;
		}

		[XmlAttribute("code")]
		public string Code { get; set; }

		[XmlAttribute("edge")]
		public int Edge { get; set; }

		[XmlAttribute("i")]
		public int Index { get; set; }

		// display
		[XmlIgnore]
		public string CodeIndex => Code + " " + Index;

		// operators
		public static bool ValuesEqual(CrossSectionPoint p1, CrossSectionPoint p2)
		{
			// Edge and Index are not compared, so two points that differ only in Index are equal.
			return p1.Code == p2.Code && TextPoint2D.ValuesEqual(p1, p2);
		}

		public static bool operator ==(CrossSectionPoint p1, CrossSectionPoint p2)
		{
			// This also covers the case where both operands are null.
			if (ReferenceEquals(p1, p2))
				return true;
			// If one is null, but not both, return false.
			if (((object) p1 == null) || ((object) p2 == null))
				return false;
			return ValuesEqual(p1, p2);
		}

		public static bool operator !=(CrossSectionPoint p1, CrossSectionPoint p2)
		{
			if (ReferenceEquals(p1, p2))
				return false;
			// If one is null, but not both, return unequal
			if (((object) p1 == null) || ((object) p2 == null))
				return true;
			return !ValuesEqual(p1, p2);
		}

		/// <summary> Interface for equality </summary>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			return Equals(obj as CrossSectionPoint);
		}

		public bool Equals(CrossSectionPoint csp)
		{
			// If parameter is null, return false.
			if ((object) csp == null)
				return false;
			// Return true if the fields match:
			return ValuesEqual(this, csp);
		}

		/// <summary>
		/// Code is not part of the hash, so points that differ only in Code get whatever hash the
		/// base class gives them.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static CrossSectionPoint operator +(CrossSectionPoint p1, CrossSectionPoint p2)
		{
			// Example: (1,2,0) + (3,4,1) gives (4,6,1). The new point has a null Code and zero
			// Edge and Index. If one operand is null, the other operand itself is returned, not a
			// copy.
			if (p1 != null) {
				return p2 != null ? new CrossSectionPoint {
							X = p1.X + p2.X,
							Y = p1.Y + p2.Y,
							Z = p1.Z + p2.Z,
							First = p1._first + p2._first,
							Second = p1._second + p2._second
						} : p1;
			}
			return p2;
		}

		public static CrossSectionPoint operator -(CrossSectionPoint p1, CrossSectionPoint p2)
		{
			if (p1 != null) {
				return p2 != null
					? new CrossSectionPoint {
						X = p1.X - p2.X,
						Y = p1.Y - p2.Y,
						Z = p1.Z - p2.Z,
						First = p1._first - p2._first,
						Second = p1._second - p2._second
					}
					: p1;
			}
			// When p1 is null, the result is p2 negated, so null - (1,2,3) gives (-1,-2,-3). Null
			// minus null gives null.
			return p2 != null
				? new CrossSectionPoint {X = -p2.X, Y = -p2.Y, Z = -p2.Z, First = -p2._first, Second = -p2._second}
				: null;
		}

		public static CrossSectionPoint operator *(double f1, CrossSectionPoint p2)
		{
			// Example: 2 * (1,-3,0) gives (2,-6,0).
			return p2 != null
				? new CrossSectionPoint {X = f1 * p2.X, Y = f1 * p2.Y, Z = f1 * p2.Z, First = f1 * p2._first, Second = f1 * p2._second}
				: null;
		}

		public string SeekCode(CrossSection crossSection)
		{
			// p != this uses the overloaded operator, so it skips any point that is value-equal to
			// this one, not just this same instance.
			var codes = crossSection.DesignShapes.SelectMany(ds =>
				ds.CrossSectionPoints.Where(p => p != this && p.Text == Text & p.X == X && p.Y == Y && p.Z == Z).Select(p => p.Code)).ToArray();
			// Returns the code of the first match in shape order, or null when nothing matches.
			return codes.Length == 0 ? null : codes[0];
		}

		/// <summary>
		/// Treats points as equal by First and Second alone, for use with hashed collections and
		/// LINQ set operations.
		/// </summary>
		public class SectionPointComparer: IEqualityComparer<CrossSectionPoint>
		{
			// interface methods
			public bool Equals(CrossSectionPoint x, CrossSectionPoint y)
			{
				return x.First == y.First && x.Second == y.Second;
			}

			public int GetHashCode(CrossSectionPoint obj)
			{
				// Multiplying by 397 before the XOR keeps swapped pairs such as (a,b) and (b,a)
				// from always hashing the same.
				return unchecked(obj.First.GetHashCode() * 397 ^ obj.Second.GetHashCode());
			}
		}
	}
}
