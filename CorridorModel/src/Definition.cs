/*
 * Holds a surface's elevation range, 3D and 2D areas, type label, points and faces as XML
 * attributes and arrays for XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable()]
    [XmlType("Definition")]
    public class Definition
    {
        [XmlAttribute("elevMin")]
        public double ElevationMin { get; set; }

        [XmlAttribute("elevMax")]
        public double ElevationMax { get; set; }

        [XmlAttribute("area3DSurf")]
        public double Area3DSurface { get; set; }

        [XmlAttribute("area2DSurf")]
        public double Area2DSurface { get; set; }

        [XmlAttribute("surfType")]
        public string SurfaceType { get; set; }

        [XmlArray("Pnts")]
        public List<Point> Points { get; set; }

        [XmlArray("Faces")]
        public List<Face> Faces { get; set; }

        /// <summary>
        /// Both lists start empty, so code that adds points or faces to a new Definition needs no
        /// null check.
        /// </summary>
        public Definition()
        {
            Points = new List<Point>();
            Faces = new List<Face>();
        }
    }
}
