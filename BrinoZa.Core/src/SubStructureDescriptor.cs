/*
 * Holds the supports and spans as two lists, where span i lies between pier i and pier i + 1, plus
 * an optional continuous span and per-girder trackers. Nodes find their neighbours by looking
 * themselves up in their Parent's lists. Parent is not serialized and copies leave it unset, so
 * Repair must run after loading or copying. CreatePiers and SetPiers fill the lists from bent
 * sections, Clear strips the intermediate piers, and Scale walks every node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace BrinoZa.Core
{
    [XmlType("SubStructure")]
    public class SubStructureDescriptor : Descriptor
    {
        List<GirderTracker> _trackers;

        List<PierNode> _piers = new List<PierNode>();
        List<SpanNode> _spans = new List<SpanNode>();

        public SubStructureDescriptor()
        {
            // A new instance starts with a continuous span whose girder elevation is arched, set
            // from the template's middle-to-start height ratio.
            IsContinuous = true;
        }

        public SubStructureDescriptor(SubStructureDescriptor source) : base()
        {
            if (source.ContinuousBridgeSpan != null)
            {
                ContinuousBridgeSpan = new SpanDescriptor(source.ContinuousBridgeSpan);
            }
            else
            {
                ContinuousBridgeSpan = null;
            }

            // Pier and span nodes are copied one by one, and their Parent stays unset until
            // Repair. Trackers are not copied.
            Piers = new List<PierNode>();
            foreach (var pier in source.Piers)
            {
                Piers.Add(new PierNode(pier));
            }

            Spans = new List<SpanNode>();
            foreach (var span in source.Spans)
            {
                Spans.Add(new SpanNode(span));
            }
        }

        public void Clear()
        {
            if (_spans != null)
            {
                // Spans touching an intermediate pier are gathered before any pier goes, since
                // NextPier and PreviousPier find neighbours by index. ToArray also keeps the list
                // from changing while it is walked. With abutment, pier, abutment, both spans and
                // the middle pier are dropped, leaving the two abutments. A span with no Parent
                // finds no neighbours and is kept.
                foreach (var span in _spans.Where(span => (span.NextPier != null && span.NextPier.Descriptor is PierDescriptor) || (span.PreviousPier != null && span.PreviousPier.Descriptor is PierDescriptor)).ToArray())
                {
                    _spans.Remove(span);
                }
            }

            if (_piers != null)
            {
                foreach (var pier in _piers.Where(pier => pier.Descriptor is PierDescriptor).ToArray())
                {
                    _piers.Remove(pier);
                }
            }

            if (_trackers != null)
            {
                _trackers.Clear();
            }
        }

        public override Descriptor Clone()
        {
            return new SubStructureDescriptor(this);
        }

        public void InitTrackers()
        {
            var trackers = new List<GirderTracker>();
            // One tracker is made per girder of the continuous span, which must be set.
            for (int i = 0; i < ContinuousBridgeSpan.NumberOfGirders; i++)
            {
                trackers.Add(new GirderTracker(this, i));
            }
            GirderTrakers = trackers;
        }

        [XmlElement("ContinuousSpan")]
        public SpanDescriptor ContinuousBridgeSpan { get; set; }

        [XmlIgnore]
        public bool IsContinuous
        {
            set
            {
                // Setting true discards any earlier continuous span and starts from a fresh one.
                if (value)
                {
                    ContinuousBridgeSpan = new SpanDescriptor();
                    ContinuousBridgeSpan.GirderTemplate.Elevation = GirderChangeability.Create(GirderElevationType.Arched, ContinuousBridgeSpan.GirderTemplate.MiddleHeight / ContinuousBridgeSpan.GirderTemplate.StartHeigth, default(double), 1);

                }
                else
                {
                    ContinuousBridgeSpan = null;
                }
            }
        }

        [XmlElement("Pier")]
        public List<PierNode> Piers { get => _piers; set => _piers = value; }

        [XmlElement("Span")]
        public List<SpanNode> Spans { get => _spans; set => _spans = value; }

        [XmlIgnore]
        public List<GirderTracker> GirderTrakers { get => _trackers; set => _trackers = value; }

        /// <summary>
        /// Each girder tracker counts twice: 3 piers and 4 trackers give 11.
        /// </summary>
        [XmlIgnore]
        public int Count => (_piers != null ? _piers.Count : 0) + (GirderTrakers != null ? (GirderTrakers.Count * 2) : 0);

        public void CreatePiers(IEnumerable<BentSection> piers)
        {
            if (piers != null && piers.Count() > 0)
            {
                Piers.Clear();
                Spans.Clear();

                foreach (var pier in piers)
                {
                    // Every new node gets a pier descriptor, not an abutment. One span is added
                    // per bent and the last is dropped, so n bents give n − 1 spans.
                    Piers.Add(new PierNode(false) { Parent = this, Bent = pier });
                    Spans.Add(new SpanNode { Parent = this, Span = new SpanDescriptor() });
                }

                Spans.RemoveAt(Spans.Count - 1);
            }
        }

        internal void SetPiers(List<BentSection> piers)
        {
            if (piers != null && piers.Count() > 0)
            {
                var i = 0;

                // Bents are assigned by position. The list must hold at least as many bents as
                // there are nodes, or indexing throws; extra bents are ignored.
                foreach (var pier in Piers)
                {
                    pier.Bent = piers[i++];
                }
            }
        }

        public override void Scale(double scale)
        {
            foreach (PierNode pier in _piers)
            {
                pier.Scale(scale);
            }

            foreach (SpanNode span in _spans)
            {
                span.Scale(scale);
            }

            // ContinuousBridgeSpan may be null after IsContinuous is set false, and is then
            // skipped.
            ContinuousBridgeSpan?.Scale(scale);
        }

        /// <summary>
        /// Parent is not serialized, so this must run after loading before any neighbour lookup or
        /// GetSectionCoordinates gives results.
        /// </summary>
        public void Repair()
        {
            foreach (var pier in Piers)
            {
                pier.Parent = this;
            }

            foreach (var span in Spans)
            {
                span.Parent = this;
            }
        }

        [XmlType("PierNode")]
        public class PierNode
        {
            protected SupportDescriptor _descriptor;
            protected BentSection _bent;

            /// <summary>
            /// XmlSerializer builds nodes through this, starting with a pier descriptor that the
            /// Support element replaces on load.
            /// </summary>
            public PierNode() : this(false) { }

            public PierNode(bool isAbutment)
            {
                if (isAbutment)
                {
                    Descriptor = new AbutmentDescriptor();
                }
                else
                {
                    Descriptor = new PierDescriptor();
                }
            }

            /// <summary>
            /// The bent and the support descriptor are both copied, so scaling the copy leaves the
            /// source as it is.
            /// </summary>
            public PierNode(PierNode source)
            {
                Descriptor = source.Descriptor.Clone() as SupportDescriptor;

                if (source.Bent != null)
                {
                    Bent = source.Bent.Clone();
                }
                else
                {
                    Bent = null;
                }
            }

            public PierNode Clone()
            {
                return new PierNode(this);
            }

            [XmlIgnore]
            public SubStructureDescriptor Parent { get; set; }

            [XmlElement("BentSection")]
            public BentSection Bent { get => _bent; set => _bent = value; }

            [XmlElement("Support")]
            public SupportDescriptor Descriptor { get => _descriptor; set => _descriptor = value; }

            [XmlIgnore]
            public SpanNode NextSpan
            {
                get
                {
                    if (Parent != null)
                    {
                        // Span i starts at pier i, so the last pier, or a node not in the list,
                        // gets null.
                        var i = Parent.Piers.IndexOf(this);
                        if (i > -1 && Parent.Spans.Count > i)
                        {
                            return Parent.Spans[i];
                        }
                    }
                    return null;
                }
            }

            [XmlIgnore]
            public SpanNode PreviousSpan
            {
                get
                {
                    if (Parent != null)
                    {
                        // The first pier gives index −1 and so has no previous span.
                        var i = Parent.Piers.IndexOf(this) - 1;
                        if (i > -1 && Parent.Spans.Count > i)
                        {
                            return Parent.Spans[i];
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// An AbutmentDescriptor at station 12.3456 is named "Abutment at 12.346". Bent must be
            /// set.
            /// </summary>
            [XmlIgnore]
            public string Name => $"{Descriptor.GetType().Name.Replace("Descriptor", " at ")}{Math.Round(Bent.Station, 3, MidpointRounding.AwayFromZero).ToString()}";

            public void Scale(double scale)
            {
                Bent.Scale(scale);
                Descriptor.Scale(scale);
            }

            public Tuple<double, double> GetSectionCoordinates(int bearingIndex, int number)
            {
                // The first support uses the bearings of the span after it, and every other
                // support those of the span before it.
                var bearings = (Bent.Station == Parent.Piers.First().Bent.Station
                    ? Descriptor.NextSpanBearingLine
                    : Descriptor.PreviousSpanBearingLine);

                if (bearings != null)
                {
                    // Bearings spread evenly from the left offset point, as a negative distance,
                    // to the right one. Side lengths 6 and site offsets 1 give −5 to 5. With three
                    // bearings the step is 5, so bearing 0 sits at −5 and bearing 1 at 0.
                    double left = -(_bent.LeftSideLength - bearings.LeftSiteOffset);
                    double right = _bent.RightSideLength - bearings.RightSiteOffset;
                    double checkPointLength;
                    double step = left;
                    if (number > 1)
                    {
                        double deltaBearing = (right - left) / (number - 1);
                        step += bearingIndex * deltaBearing;
                    }

                    double deltaStation;
                    // The distance becomes a signed fraction of that side's length, and the
                    // station moves that far toward the side's end station. For example, −5 on a
                    // left side of 6 gives −5/6 and a station five sixths of the way to
                    // LeftPointStation. The result is (station, fraction), or null without a
                    // bearing line.
                    if (step >= 0)
                    {
                        checkPointLength = step / _bent.RightSideLength;
                        deltaStation = _bent.RightPointStation - _bent.Station;
                        return new Tuple<double, double>(_bent.Station + deltaStation * checkPointLength, checkPointLength);
                    }
                    else
                    {
                        checkPointLength = step / _bent.LeftSideLength;
                        deltaStation = _bent.LeftPointStation - _bent.Station;
                        return new Tuple<double, double>(_bent.Station + deltaStation * -checkPointLength, checkPointLength);
                    }

                }
                return null;
            }

            public void UpdateFrom(PierNode node)
            {
                // The bent is updated in place, but the descriptor object is shared with the other
                // node, so later changes through either show in both.
                _bent.UpdateFrom(node.Bent);
                _descriptor = node.Descriptor;
            }
        }

        [XmlType("SpanNode")]
        public class SpanNode
        {
            [XmlIgnore]
            public SubStructureDescriptor Parent { get; set; }

            [XmlElement("Span")]
            public SpanDescriptor Span { get; set; }

            public SpanNode() : base()
            {
            }

            public SpanNode(SpanNode source) : this()
            {
                if (source.Span != null)
                {
                    // The span is cloned, and Parent stays unset as with pier copies.
                    Span = source.Span.Clone() as SpanDescriptor;
                }
                else
                {
                    Span = null;
                }
            }

            [XmlIgnore]
            public PierNode NextPier
            {
                get
                {
                    if (Parent != null)
                    {
                        // The pier after span i is pier i + 1. A span not in the list gives index
                        // 0, which is rejected.
                        var i = Parent.Spans.IndexOf(this) + 1;
                        if (i > 0 && Parent.Piers.Count > i)
                        {
                            return Parent.Piers[i];
                        }
                    }
                    return null;
                }
            }

            [XmlIgnore]
            public PierNode PreviousPier
            {
                get
                {
                    if (Parent != null)
                    {
                        // The pier before span i is pier i.
                        var i = Parent.Spans.IndexOf(this);
                        if (i >= 0 && Parent.Piers.Count > i)
                        {
                            return Parent.Piers[i];
                        }
                    }
                    return null;
                }
            }

            public void Scale(double scale)
            {
                Span.Scale(scale);
            }
        }
    }
}
