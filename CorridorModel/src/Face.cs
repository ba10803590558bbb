/*
 * Declares a serializable type written under the XML name F, with no members.
 */
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable()]
    [XmlType("F")]
    public class Face
    {
    }
}
