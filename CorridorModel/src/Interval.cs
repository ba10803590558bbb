/*
 * Models an abstract alignment interval that XmlInclude lets serialize as a Line, Curve or Spiral.
 * Start and End read and write slots 0 and 1 of an internal point list. Transform scales the
 * length, adjusts direction fields according to the runtime type, then transforms every stored
 * point.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable]
    [XmlInclude(typeof(Line))]
    [XmlInclude(typeof(Curve))]
    [XmlInclude(typeof(Spiral))]
    public abstract class Interval
    {
        [XmlAttribute("length")]
        public double Length { get; set; }

        [XmlElement("Start")]
        public TextPoint2D Start
        {
            get { return _points[0]; }
            set
            {
                _points[0] = value;
            }
        }

        [XmlElement("End")]
        public TextPoint2D End
        {
            get { return _points[1]; }
            set
            {
                _points[1] = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the list out of the XML, so its contents are written only through Start
        /// and End. It must hold at least two entries before either accessor is used.
        /// </summary>
        [XmlIgnore]
        internal List<TextPoint2D> _points { get; set; }

        public abstract double GetDirectionAtPoint(double station);

        public void Transform(GeometryTransformations transformations)
        {
            // For example, a length of 100 with a scale factor of 0.5 becomes 50.
            Length *= transformations.ScaleFactor;

            // Types are tested in the order Line, Curve, Spiral. A type matching none of them gets
            // only the length and point changes.
            var line = this as Line;
            if (line != null) line.Dir += transformations.Phi;
            else
            {
                var curve = this as Curve;
                if (curve != null)
                {
                    curve.DirStart += transformations.Phi;
                    curve.DirEnd += transformations.Phi;
                    // A radius of 200 with a scale factor of 2 becomes 400.
                    curve.Radius *= transformations.ScaleFactor;
                }
                else
                {
                    var spiral = this as Spiral;
                    // Spiral directions shift by Theta rather than Phi.
                    if (spiral != null) spiral.Dir += transformations.Theta;
                }
            }

            foreach (var point in _points)
            {
                point.Transform(transformations, false);
            }
        }
    }
}
