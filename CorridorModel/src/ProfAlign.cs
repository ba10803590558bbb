/*
 * Stores an alignment's vertices and curves as one ordered list of TextPoint2D. XmlSerializer
 * writes each item under a tag chosen by its runtime type. The list-style members pass through to
 * PVIs, and the indexer setter can also append. Transform applies the geometry transformation to
 * every element in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Xml.Serialization;
using System.Collections;


namespace CorridorModel
{
    [Serializable()]
    [XmlType("ProfAlign")]
    public class ProfAlign
    {
        public ProfAlign() : base() 
        { 
            PVIs = new List<TextPoint2D>();
        }
        /// <summary>
        /// Each subtype must be listed here to be written and read back under its tag. A plain
        /// TextPoint2D becomes a PVI, and AsymCurve is written as UnsymParaCurve.
        /// </summary>
        [XmlElement("PVI", Type = typeof(TextPoint2D))]
        [XmlElement("ParaCurve", Type = typeof(ParaCurve))]
        [XmlElement("CircCurve", Type = typeof(CircCurve))]
        [XmlElement("UnsymParaCurve", Type = typeof(AsymCurve))]
        public List<TextPoint2D> PVIs { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("type")]
        public int Type { get; set; }
        /// <summary>
        /// The true argument is passed to every element; its meaning lies in TextPoint2D.Transform.
        /// </summary>
        public void Transform(GeometryTransformations transformations)
        {
            foreach (TextPoint2D pvi in PVIs)
                pvi.Transform(transformations, true);
        }
        public int IndexOf(TextPoint2D item)
        {
            return ((IList<TextPoint2D>)PVIs).IndexOf(item);
        }

        public void Insert(int index, TextPoint2D item)
        {
            ((IList<TextPoint2D>)PVIs).Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            ((IList<TextPoint2D>)PVIs).RemoveAt(index);
        }

        /// <summary>
        /// XmlIgnore keeps the indexer out of serialization. The getter throws
        /// IndexOutOfRangeException for any index at or past Count.
        /// </summary>
        [XmlIgnore]
        public TextPoint2D this[int index]
        {
            get
            {
                if (index < PVIs.Count)
                    return PVIs[index];

                throw new IndexOutOfRangeException();
            }
            // Assigning at exactly Count appends: with 3 items, setting index 3 adds a fourth. Any
            // higher index throws.
            set
            {
                if (index < PVIs.Count)
                    PVIs[index] = value;
                else
                if (index == PVIs.Count)
                    PVIs.Add(value);
                else
                throw new IndexOutOfRangeException();
            }
        }

        public void Add(TextPoint2D item)
        {
            ((ICollection<TextPoint2D>)PVIs).Add(item);
        }

        public void Clear()
        {
            ((ICollection<TextPoint2D>)PVIs).Clear();
        }

        public bool Contains(TextPoint2D item)
        {
            return ((ICollection<TextPoint2D>)PVIs).Contains(item);
        }

        public void CopyTo(TextPoint2D[] array, int arrayIndex)
        {
            ((ICollection<TextPoint2D>)PVIs).CopyTo(array, arrayIndex);
        }

        [XmlIgnore]
        public int Count
        {
            get { return ((ICollection<TextPoint2D>)PVIs).Count; }
        }
        /// <summary>
        /// Always false, because PVIs is a mutable List.
        /// </summary>
        [XmlIgnore]
        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(TextPoint2D item)
        {
            return ((ICollection<TextPoint2D>)PVIs).Remove(item);
        }

        public IEnumerator<TextPoint2D> GetEnumerator()
        {
            return ((IEnumerable<TextPoint2D>)PVIs).GetEnumerator();
        }
    }
}
