/*
 * Serializable type named SourceData in XML, declaring no members.
 */
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable()]
    [XmlType("SourceData")]
    public class SourceData
    {
    }
}
