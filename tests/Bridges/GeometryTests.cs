using System;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Geometry;
using Xunit;

namespace Tests.Bridges
{
    public class GeometryTests
    {
        /// <summary>
        /// A vector divided by a vector gives the quotients of its components.
        /// </summary>
        [Fact]
        public void VectorDividedByVectorGivesComponentQuotients()
        {
            BXyz q = new BXyz(6, 8, -9).Divide(new BXyz(2, 4, 3));

            Assert.Equal(new[] { 3.0, 2.0, -3.0 }, new[] { q.X, q.Y, q.Z });
        }

        /// <summary>
        /// A quarter arc of radius 2 is as long as its span, not the whole circle.
        /// </summary>
        [Fact]
        public void ArcFragmentIsAsLongAsItsSpan()
        {
            var arc = new BArcFragment(new BXyz(0, 0, 0), 2, 0, 0.5 * Math.PI, new BXyz(2, 0, 0), new BXyz(0, 2, 0));

            Assert.Equal(Math.PI, arc.Length, 9);
        }

        /// <summary>
        /// A default family path built from no paths is empty, as the empty placeholder is.
        /// </summary>
        [Fact]
        public void DefaultPathFromNoPathsIsEmpty()
        {
            Assert.True(BDefaultPathsRevit.Empty.IsEmpty);
            Assert.Equal("Empty", BDefaultPathsRevit.Deck.Flat.Double.ToString());
        }
    }
}
