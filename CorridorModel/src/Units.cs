using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// The unit entries of a model, written as Unit children of a Units element.
    /// </summary>
    [Serializable]
    [XmlType("Units")]
    public class Units
    {
        [XmlElement("Unit")]
        public List<Unit> units;

        public Units()
        {
            units = new List<Unit>();
        }

        [XmlIgnore]
        public Unit this[int index]
        {
            get { return units[index]; }
            set { units[index] = value; }
        }
    }
}
