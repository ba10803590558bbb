/*
 * Builds the straight RoadPart used by the BrinoZa tests from three feature lines (left edge,
 * centre, right edge) and an elevation set for ground and profile, all sampled at the same
 * stations.
 */
using System.Linq;
using BrinoZa.Core;

namespace Tests.BrinoZa
{
    /// <summary>A straight road along +X, 10 wide, profile at 100 and ground at 90.</summary>
    static class TestRoad
    {
        public static RoadPart Create()
        {
            // Eleven stations from 0 to 100, every 10; Fill repeats one value at each of them.
            var st = Enumerable.Range(0, 11).Select(i => i * 10.0).ToArray();
            double[] Fill(double v) => st.Select(_ => v).ToArray();
            // The edges lie 5 to each side of the centre line, 0.2 below its 100.
            return new RoadPart(
                new FeatureLine(st, st.ToArray(), Fill(5), Fill(99.8)),
                new FeatureLine(st, st.ToArray(), Fill(0), Fill(100)),
                new FeatureLine(st, st.ToArray(), Fill(-5), Fill(99.8)),
                new ElevationSet(st, Fill(90), Fill(100)));
        }
    }
}
