/*
 * A named profile that groups its alignments (CoreCollection, written as ProfAlign elements) and
 * its profile surfaces. The list-style members and the indexer act only on CoreCollection;
 * ProfileSurfaces is used directly through its property. The constructor starts both lists empty,
 * so a new or deserialized profile never exposes null lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Xml.Serialization;

namespace CorridorModel
{
	[Serializable()]
	[XmlType("Profile")]
	public class Profile 
	{
		public Profile() : base()
		{
			CoreCollection = new List<ProfAlign>();
			ProfileSurfaces = new List<ProfileSurface>();
		}

        [XmlElement("ProfSurf")]
        public List<ProfileSurface> ProfileSurfaces { get; set; }

		[XmlElement("ProfAlign")]
		public List<ProfAlign> CoreCollection { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		public int IndexOf(ProfAlign item)
		{
			return ((IList<ProfAlign>)CoreCollection).IndexOf(item);
		}

		public void Insert(int index, ProfAlign item)
		{
			((IList<ProfAlign>)CoreCollection).Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			((IList<ProfAlign>)CoreCollection).RemoveAt(index);
		}

		/// <summary>
		/// The getter throws IndexOutOfRangeException when index is at or beyond Count. The setter
		/// replaces an existing alignment, appends when index equals Count (for example, index 2 on
		/// a two-item list adds a third), and throws for any larger index.
		/// </summary>
		public ProfAlign this[int index]
		{
			get
			{
				if (index < CoreCollection.Count)
					return CoreCollection[index];

				throw new IndexOutOfRangeException();
			}
			set
			{
				if (index < CoreCollection.Count)
					CoreCollection[index] = value;
				else
				if (index == CoreCollection.Count)
					CoreCollection.Add(value);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public void Add(ProfAlign item)
		{
			((ICollection<ProfAlign>)CoreCollection).Add(item);
		}

		public void Clear()
		{
			((ICollection<ProfAlign>)CoreCollection).Clear();
		}

		public bool Contains(ProfAlign item)
		{
			return ((ICollection<ProfAlign>)CoreCollection).Contains(item);
		}

		public void CopyTo(ProfAlign[] array, int arrayIndex)
		{
			((ICollection<ProfAlign>)CoreCollection).CopyTo(array, arrayIndex);
		}

		[XmlIgnore]
		public int Count
		{
			get { return ((ICollection<ProfAlign>)CoreCollection).Count; }
		}
		/// <summary>
		/// Always false, because CoreCollection is a mutable List.
		/// </summary>
		[XmlIgnore]
		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool Remove(ProfAlign item)
		{
			return ((ICollection<ProfAlign>)CoreCollection).Remove(item);
		}

		public IEnumerator<ProfAlign> GetEnumerator()
		{
			return ((IEnumerable<ProfAlign>)CoreCollection).GetEnumerator();
		}
	}
}
