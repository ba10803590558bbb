/*
 * Defines a named, coded 3D point whose equality covers the 2D position from TextPoint2D plus its
 * name, code and point reference strings. It also defines a list wrapper that serializes as
 * repeated CgPoint child elements, with list-style members that pass straight to the inner list.
 */
using CorridorModel.Interfaces;

using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
	/// <summary>
	/// 3D LAMD format surface
	/// </summary> 
	[XmlType("CgPoint")]
	public class CgPoint : TextPoint3D
	{
		[XmlAttribute("name")]
		public string Name { get; set; }
		[XmlAttribute("code")]
		public string Code { get; set; }
		[XmlAttribute("pntRef")]
		public string PntRef { get; set; }

        /// <summary>
        /// Equality first uses the TextPoint2D comparison on both operands, then compares the three
        /// strings only when p1 is non-null. Two points at the same position with different Code
        /// values are therefore unequal.
        /// </summary>
        public static bool operator ==(CgPoint p1, CgPoint p2)
        {
            if ((TextPoint2D)p1 != (TextPoint2D)p2)
                return false;

            if ((object)p1 != null)
                if (p1.Name != p2.Name || p1.Code != p2.Code || p1.PntRef != p2.PntRef)
                    return false;

            return true;
        }
        /// <summary>
        /// Mirrors the == logic with the results reversed, so for any pair exactly one of == and !=
        /// returns true.
        /// </summary>
        public static bool operator !=(CgPoint p1, CgPoint p2)
        {
            if ((TextPoint2D)p1 != (TextPoint2D)p2)
                return true;

            if ((object)p1 != null)
                if (p1.Name != p2.Name || p1.Code != p2.Code || p1.PntRef != p2.PntRef)
                    return true;

            return false;
        }
        /// <summary>
        /// A null obj casts to a null CgPoint and goes through ==, but a non-null object of another
        /// type throws InvalidCastException from the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this == (CgPoint)obj;
        }
        /// <summary>
        /// Uses the TextPoint3D hash, which ignores Name, Code and PntRef, so equal points hash
        /// alike only if that base hash follows the 2D comparison.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

	/// <summary>
	/// Internal class to keep collection of CG points
	/// </summary>
	[System.Serializable, XmlType("CgPoints")]
	public class CgPoints
	{
		/// <summary>
		/// The list is created here so Add, Count and the indexer work on a new instance before any
		/// deserialization fills it.
		/// </summary>
		public CgPoints()
		{
			cgPoints = new List<CgPoint>();
		}

		/// <summary>
		/// XmlElement on a list writes each point as a CgPoint element directly under CgPoints,
		/// with no wrapper element.
		/// </summary>
		[XmlElement("CgPoint")]
		public List<CgPoint> cgPoints { get; set; }
		[XmlAttribute("name")]
		public string Name { get; set; }
		[XmlAttribute("id")]
		public string Id { get; set; }

		public int IndexOf(CgPoint item)
		{
			return cgPoints.IndexOf(item);
		}

		public void Insert(int index, CgPoint item)
		{
			cgPoints.Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			cgPoints.RemoveAt(index);
		}

		[XmlIgnore]
		public CgPoint this[int index]
		{
			get
			{
				if (index < cgPoints.Count)
					return cgPoints[index];
				else
					throw new System.IndexOutOfRangeException();
			}
			// Setting at index == Count appends. With three points, setting [3] adds a fourth and
			// setting [4] throws IndexOutOfRangeException; a negative index makes the inner list
			// throw ArgumentOutOfRangeException.
			set
			{
				if (index < cgPoints.Count)
					cgPoints[index] = value;
				else if (index == cgPoints.Count)
					cgPoints.Add(value);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		public void Add(CgPoint item)
		{
			cgPoints.Add(item);
		}

		public void Clear()
		{
			cgPoints.Clear();
		}

		public bool Contains(CgPoint item)
		{
			return cgPoints.Contains(item);
		}

		public void CopyTo(CgPoint[] array, int arrayIndex)
		{
			cgPoints.CopyTo(array, arrayIndex);
		}

		[XmlIgnore]
		public int Count
		{
			get { return cgPoints.Count; }
		}

		[XmlIgnore]
		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool Remove(CgPoint item)
		{
			return cgPoints.Remove(item);
		}

		public IEnumerator<CgPoint> GetEnumerator()
		{
			return cgPoints.GetEnumerator();
		}
	}
}
