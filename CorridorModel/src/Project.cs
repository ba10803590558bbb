/*
 * Names a project and its file as two XML attributes, read and written by XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable]
    [XmlType("Project")]
    public class Project
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("file")]
        public string File { get; set; }
    }
}
