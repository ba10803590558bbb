/*
 * A start and end pair of distances, serialized as XML attributes, with a copy constructor and a
 * Scale that multiplies both by the same factor. A new instance starts with both values at zero.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Offset")]
    public class Offset
    {
        #region Constructors
        public Offset()
        {
        }

        public Offset(Offset source)
        {
            Start = source.Start;
            End = source.End;
        }
        #endregion Constructors

        #region Properties
        [XmlAttribute]
        public double Start
        {
            get;
            set;
        }

        [XmlAttribute]
        public double End
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        public void Scale(double scale)
        {
            Start *= scale;
            End *= scale;
        }
        #endregion Methods
    }
}
