/*
 * Root of the bridge description: a name plus a superstructure and a substructure, serialized as
 * the XML root Bridge, with CivilBridgeDescriptor included as a derived type. Serialize writes the
 * object to an indented XML string through XmlSerializer. Deserialize reads such a string back and
 * calls Repair on the substructure before returning the bridge. Subclasses pass their own type to
 * the protected overloads so their extra attributes are handled. Count, Clear and Scale delegate
 * to the two child structures.
 */
using System.IO;

namespace BrinoZa.Core
{
    using System;
    using System.Xml.Serialization;

    [XmlRoot]
    [XmlType(TypeName = "Bridge")]
    [XmlInclude(typeof(CivilBridgeDescriptor))]
    public class BridgeDescriptor : Descriptor
    {
        #region Fields
        /// <summary>
        /// Backing field for Name. It is protected so CivilBridgeDescriptor's Name override can
        /// check it first.
        /// </summary>
        protected string _name;
        #endregion Fields

        #region Constructors
        public BridgeDescriptor()
        {
            SuperStructure = new SuperStructureDescriptor();
            SubStructure = new SubStructureDescriptor();
        }

        /// <summary>
        /// Copies the name, then builds new structure objects through their own copy constructors.
        /// </summary>
        public BridgeDescriptor(BridgeDescriptor source)
        {
            _name = source._name;
            SuperStructure = new SuperStructureDescriptor(source.SuperStructure);
            SubStructure = new SubStructureDescriptor(source.SubStructure);
        }
        #endregion Constructors

        #region Properties
        [XmlAttribute("Name")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        [XmlElement("SuperStructure")]
        public SuperStructureDescriptor SuperStructure
        {
            get;
            set;
        }

        [XmlElement("SubStructure")]
        public SubStructureDescriptor SubStructure
        {
            get;
            set;
        }

        /// <summary>
        /// Not serialized. Sums the counts of the child structures, treating a missing structure as
        /// 0.
        /// </summary>
        [XmlIgnore]
        public int Count
        {
            get
            {
                return (SubStructure != null ? SubStructure.Count : 0) + (SuperStructure != null ? SuperStructure.Count : 0);
            }
        }
        #endregion Properties

        #region Methods
        public override Descriptor Clone()
        {
            return new BridgeDescriptor(this);
        }

        /// <summary>
        /// Clears each child structure that exists; the structure objects themselves are kept.
        /// </summary>
        public void Clear()
        {
            if (SubStructure != null)
            {
                SubStructure.Clear();
            }
            if (SuperStructure != null)
            {
                SuperStructure.Clear();
            }
        }

        /// <summary>
        /// Both SuperStructure and SubStructure must be non-null here.
        /// </summary>
        public override void Scale(double scale)
        {
            SuperStructure.Scale(scale);
            SubStructure.Scale(scale);
        }

        /// <summary>
        /// Any exception raised while writing is caught and turned into an empty string, so callers
        /// detect failure by checking for an empty result.
        /// </summary>
        protected string Serialize(Type type)
        {
            try
            {
                using (var stringWriter = new StringWriter())
                {
                    var settings = new System.Xml.XmlWriterSettings();
                    // Newlines inside values are written as character entities, so they survive a
                    // round trip.
                    settings.NewLineHandling = System.Xml.NewLineHandling.Entitize;
                    settings.NewLineChars = Environment.NewLine;
                    settings.Encoding = System.Text.Encoding.UTF8;
                    settings.Indent = true;
                    using (var writer = System.Xml.XmlWriter.Create(stringWriter, settings))
                    {
                        XmlSerializer sed = new XmlSerializer(type);
                        sed.Serialize(writer, this);
                        // Flushes before reading the StringWriter so that all buffered XML is in
                        // the returned text.
                        writer.Flush();
                        return stringWriter.ToString();
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns null for null, empty or whitespace input. Malformed XML throws from the
        /// serializer. Every bridge that is read successfully gets Repair run on its substructure
        /// before it is returned.
        /// </summary>
        protected static BridgeDescriptor Deserialize(string xml, Type type)
        {
            if (!string.IsNullOrWhiteSpace(xml))
            {
                using (var reader = new StringReader(xml))
                {
                    var settings = new System.Xml.XmlReaderSettings();
                    using (var xmlreader = System.Xml.XmlReader.Create(reader, settings))
                    {
                        XmlSerializer sed = new XmlSerializer(type);
                        var bridge = sed.Deserialize(xmlreader) as BridgeDescriptor;
                        bridge.SubStructure.Repair();
                        return bridge;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Virtual, so subclasses serialize under their own type. This version writes the base
        /// Bridge type.
        /// </summary>
        public virtual string Serialize()
        {
            return Serialize(typeof(BridgeDescriptor));
        }

        /// <summary>
        /// Reads the XML as a plain BridgeDescriptor. CivilBridgeDescriptor hides this method with
        /// its own static Deserialize.
        /// </summary>
        public static BridgeDescriptor Deserialize(string xml)
        {
            return Deserialize(xml, typeof(BridgeDescriptor));
        }
        #endregion Methods
    }
}
