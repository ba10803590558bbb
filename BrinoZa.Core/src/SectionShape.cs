using System.Collections.Generic;
using System.Linq;

namespace BrinoZa.Core
{
    /// <summary>
    /// One closed outline in a section plane (U across the road, V up). A bound index i names the
    /// edge from Points[i] to the next point (the last point wraps to the first); Initalize turns
    /// the indexes into the lower and upper bound edges.
    /// </summary>
    public class SectionShape
    {
        private List<EdgeCurve> _lowerBounds = new List<EdgeCurve>();
        private List<EdgeCurve> _upperBounds = new List<EdgeCurve>();

        public SectionShape()
        {
            Points = new List<UV>();
            LowerBoundIndexes = new List<int>();
            UpperBoundIndexes = new List<int>();
        }

        public string Name { get; set; }

        public SectionShapeCategory Category { get; set; }

        public int Number { get; set; }

        public List<UV> Points { get; private set; }

        public List<int> LowerBoundIndexes { get; private set; }

        public List<int> UpperBoundIndexes { get; private set; }

        public IEnumerable<EdgeCurve> LowerBouds
        {
            get { return _lowerBounds; }
        }

        public IEnumerable<EdgeCurve> UpperBouds
        {
            get { return _upperBounds; }
        }

        public void Initalize()
        {
            _lowerBounds = CreateEdges(LowerBoundIndexes);
            _upperBounds = CreateEdges(UpperBoundIndexes);
        }

        private List<EdgeCurve> CreateEdges(IEnumerable<int> indexes)
        {
            return indexes.Select(i => (EdgeCurve)new LinearEdge(Points[i], Points[(i + 1) % Points.Count])).ToList();
        }
    }
}
