/*
 * Holds a model's alignments in one list, which XML writes as Alignment elements directly under
 * the Alignments element; Count, Add and GetEnumerator pass straight through to that list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// The alignments of a model, written as Alignment children of an Alignments element.
    /// </summary>
    [Serializable]
    [XmlType("Alignments")]
    public class AlignmentCollection
    {
        public AlignmentCollection()
        {
            CoreCollection = new List<Alignment>();
        }

        [XmlElement("Alignment")]
        public List<Alignment> CoreCollection { get; set; }

        [XmlIgnore]
        public int Count
        {
            get { return CoreCollection.Count; }
        }

        public void Add(Alignment item)
        {
            CoreCollection.Add(item);
        }

        /// <summary>
        /// A public GetEnumerator alone lets foreach walk the collection, even though the class
        /// implements no enumerable interface.
        /// </summary>
        public IEnumerator<Alignment> GetEnumerator()
        {
            return CoreCollection.GetEnumerator();
        }
    }
}
