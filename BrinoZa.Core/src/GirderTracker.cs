/*
 * Builds the sequence of cross-sections along one girder of a bridge and records where the girder
 * bottom sits over each pier. MakeTracks first stores, per pier, a measure along the road and a
 * section factor for this girder. CreateTrack then walks the spans between consecutive piers and
 * places sections at the piers, at the ends of the constant-height zones and at the elevation
 * frame points. For each measure, CreateSection interpolates the section factor, turns it into a U
 * coordinate and stacks haunch and girder shapes onto the road section. The current span is shared
 * through the _index field, so the helper properties only give meaningful results while
 * CreateTrack is being enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    public class GirderTracker
    {
        /// <summary>
        /// Index of active segment
        /// </summary>
        private int _index;
        /// <summary>
        /// Girder index in common frame structure
        /// </summary>
        private int _girderIndex;
        /// <summary>
        /// Girder number pattern string
        /// </summary>
        private string _girderPattern;
        /// <summary>
        /// Haunch number pattern string
        /// </summary>
        private string _haunchPattern;

        /// <summary>
        /// Track currbature section factors (0,1) between piers
        /// </summary>
        private List<Tuple<double, double>> _spanTracks = new List<Tuple<double, double>>();

        /// <summary>
        /// Global point under the girder bottom at each pier, keyed by pier index; FillFrame fills
        /// it and BendingsPosition exposes it.
        /// </summary>
        private Dictionary<int, XYZ> _bendingsPosition = new Dictionary<int, XYZ>();

        public GirderTracker()
        { }

        /// <summary>
        /// Builds the per-pier tracks at once, so CreateTrack can be called next without a separate
        /// MakeTracks call.
        /// </summary>
        internal GirderTracker(SubStructureDescriptor subStructure, int girderIndex)
        {
            MakeTracks(subStructure, girderIndex);
        }
        [XmlIgnore]
        public Dictionary<int, XYZ> BendingsPosition
        {
            get { return _bendingsPosition; }
        }

        /// <summary>
        /// Section factor at pier _index - 1, the start of the current span; this requires _index
        /// to be at least 1, as the CreateTrack loop ensures.
        /// </summary>
        private double StartSectionFactor 
        {
            get { return _spanTracks[_index - 1].Item2; }
        }

        /// <summary>
        /// Section factor at pier _index, or 0 once _index runs past the last pier.
        /// </summary>
        private double EndSectionFactor
        {
            get
            {
                if (_index < _spanTracks.Count)
                {
                    return _spanTracks[_index].Item2;
                }
                return 0;
            }
        }

        /// <summary>
        /// Measure of the start pier of the current span, read from Item1 of that pier's track.
        /// </summary>
        private double StartMeasure
        {
            get 
            {
                return _spanTracks[_index - 1].Item1;
            }
        }

        /// <summary>
        /// Measure of the end pier. The fallback 0 is not reached inside the CreateTrack loop,
        /// because _index stays below the track count there.
        /// </summary>
        private double EndMeasure
        {
            get 
            {
                if (_index < _spanTracks.Count)
                {
                    return _spanTracks[_index].Item1;
                }
                return 0;
            }
        }

        public int GirderIndex
        {
            get { return _girderIndex; }
        }

        /// <summary>
        /// Appends one (measure, section factor) pair per pier, in pier order, for the girder at
        /// girderIndex among the span's NumberOfGirders. A second call appends again rather than
        /// replacing. The girder count comes from the continuous bridge span when there is one,
        /// otherwise from the first span.
        /// </summary>
        public void MakeTracks(SubStructureDescriptor subStructure, int girderIndex)
        {
            _girderIndex = girderIndex;
            SpanDescriptor span = subStructure.ContinuousBridgeSpan;

            if (span == null)
            {
                span = subStructure.Spans.First().Span;
            }

            foreach (var pierNode in subStructure.Piers)
            {
                _spanTracks.Add(pierNode.GetSectionCoordinates(_girderIndex, span.NumberOfGirders));
            }
        }

        /// <summary>
        /// Because this is an iterator, none of the body runs until the result is enumerated,
        /// including the storing of the name patterns. A span whose length minus both
        /// constant-height lengths is not positive yields no sections at all. Example: piers at
        /// measures 10 and 40 with constant lengths 5 and 5 give tempLen 20; heights 1.5 to 2.5
        /// then give deltaHeigth 0.05, so a frame factor of 0.5 yields a section at measure 25 with
        /// height 2.0.
        /// </summary>
        public IEnumerable<RoadSection> CreateTrack(RoadPart roadPart, BridgeDescriptor bridge, string girderPattern = "Girder No {0}", string haunchPattern = "Haunch No {0}")
        {
            _girderPattern = girderPattern;
            _haunchPattern = haunchPattern;
            var segmentCount = _spanTracks.Count;

            // Overhangs of the girder beyond the first and last piers; when positive, an extra
            // section is added before the first pier and after the last.
            var girderStartOffset = bridge.SubStructure.Piers.First().NextSpan.Span.StartOffset;

            var girderEndOffset = bridge.SubStructure.Piers.Last().PreviousSpan.Span.EndOffset;

            // From first segment to last segment
            for (_index = 1; _index < segmentCount; _index++)
            {
                // Span i - 1 lies between piers i - 1 and i, so spans and tracks must stay in the
                // same order.
                SpanDescriptor parentSpan = bridge.SubStructure.Spans[_index - 1].Span;
                var desc = parentSpan.GirderTemplate;
                GirderChangeability elevation = desc.Elevation;
                double lenght = this.EndMeasure - this.StartMeasure;
                double tempLen = lenght - elevation.StartConstLength - elevation.EndConstLenght;
                double startHeigth = desc.StartHeigth;
                if (tempLen > 0.0)
                {
                    double deltaHeigth = (desc.EndHeigth - desc.StartHeigth) / tempLen;
                    List<double> framePos = elevation.FramePositionFactors;
                    List<double> heigthFactors = elevation.FrameHightFactors;
                    // The overhang section before the first pier carries no pier index, so it
                    // records no bending position.
                    if (girderStartOffset > 0.0 && _index == 1)
                    {
                        yield return CreateSection(roadPart, bridge.SuperStructure, desc, desc.StartHeigth, StartMeasure - girderStartOffset, 1.0);
                    }
                    // Section exactly over the start pier; passing its index makes FillFrame
                    // record the bending position there. Each pier index is added once per
                    // enumeration, so the track should be enumerated once per tracker, since a
                    // repeated key makes Dictionary.Add throw.
                    yield return CreateSection(roadPart, bridge.SuperStructure, desc, desc.StartHeigth, StartMeasure, 1.0, _index - 1);
                    // End of the constant-height zone at the span start; the section there still
                    // uses the start height.
                    double measure = StartMeasure + elevation.StartConstLength;
                    yield return CreateSection(roadPart, bridge.SuperStructure, desc, desc.StartHeigth, measure);
                    // FramePositionFactors are fractions of tempLen measured from the end of the
                    // start zone. FrameHightFactors is read with the same index, so it needs an
                    // entry for each of them.
                    for (int i = 0; i < framePos.Count; i++)
                    {
                        double factor = tempLen * framePos[i];
                        var heigth = startHeigth + factor * deltaHeigth;
                        var frameMeasure = measure + factor;
                        yield return CreateSection(roadPart, bridge.SuperStructure, desc, heigth, frameMeasure, heigthFactors[i]);
                    }
                    // Start of the constant-height zone at the span end, using the end height.
                    yield return CreateSection(roadPart, bridge.SuperStructure, desc, desc.EndHeigth, this.EndMeasure - elevation.EndConstLenght);
                    // Only the last span adds the section over its end pier, because every other
                    // end pier is the start pier of the next span.
                    if (_index == segmentCount - 1)
                    {
                        yield return CreateSection(roadPart, bridge.SuperStructure, desc, desc.EndHeigth, this.EndMeasure, 1.0, _index);
                        if (girderEndOffset > 0.0)
                        {
                            yield return CreateSection(roadPart, bridge.SuperStructure, desc, desc.EndHeigth, EndMeasure + girderEndOffset, 1.0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Interpolates the section factor linearly between the current span's two piers. The
        /// measure is clamped to the span, so overhang sections take the pier value. Example:
        /// factors 0.2 and 0.4 at measures 10 and 40 give 0.3 at measure 25, and 0.2 at measure 5.
        /// </summary>
        private double CalculateSectionFactor(double measure)
        {
            var deltaFactor = this.EndSectionFactor - this.StartSectionFactor;
            var deltaSpan = this.EndMeasure - this.StartMeasure;
            var k = deltaFactor / deltaSpan;
            var xrel = measure - this.StartMeasure;

            if (xrel < 0.0)
            {
                xrel = 0.0;
            }
            else if (xrel > deltaSpan)
            {
                xrel = deltaSpan;
            }

            return this.StartSectionFactor + k * xrel;
        }

        private RoadSection CreateSection(RoadPart roadPart, SuperStructureDescriptor superStructureDescription, GirderShapeDescriptor girderTemplate,
                                          double heigth, double measure, double frameScaleFactor = 1.0, int pierIndex = -1)
        {
            // The road section at this measure supplies the local frame in which the section
            // factor becomes a U coordinate.
            RoadSection section = roadPart.GetRoadSectionUnrestricted(measure);
            double factor = CalculateSectionFactor(measure);
            double haunchUPosition = section.GetUCoordinate(factor);
            FillFrame(section, superStructureDescription, girderTemplate, heigth, haunchUPosition, frameScaleFactor, pierIndex);
            return section;
        }

        private void FillFrame(RoadSection section, SuperStructureDescriptor desc, GirderShapeDescriptor girderTemplate,
                               double heigth, double uHaunchPos, double beamScaleFactor, int pierIndex)
        {
            // Road and deck shapes are built only for their lower bounds, which place the haunch
            // under the deck and the girder under the haunch. Only the haunch and girder shapes
            // are added to the section.
            var roadSectionShape = ShapeHelper.CreateRoad(desc.Road, section.Core);
            var deckSectionShape = ShapeHelper.CreateDeckShape(desc.Deck, section.Core, roadSectionShape.LowerBouds);
            var haunchSectionShape = ShapeHelper.CreateHaunch(desc.Haunch, deckSectionShape.LowerBouds, uHaunchPos, this._girderIndex, _haunchPattern);

            section.Shapes.Add(haunchSectionShape);
            var girderSection = ShapeHelper.CreateGirder(girderTemplate, heigth, haunchSectionShape.LowerBouds, uHaunchPos, beamScaleFactor, this._girderIndex, _girderPattern);
            section.Shapes.Add(girderSection);
            // -1 is the default for sections that are not over a pier.
            if (pierIndex != -1)
            {
                // The lowest V of the girder outline is its bottom; together with the haunch U it
                // gives the point that is converted to global coordinates.
                var vBend = girderSection.Points.Min(p => p.V);
                BendingsPosition.Add(pierIndex, section.GetGlobalPoint(new UV(uHaunchPos, vBend)));
            }
        }
    }
}
