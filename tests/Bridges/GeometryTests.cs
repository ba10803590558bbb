using System;
using Autodesk.AutoCAD.Geometry;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Extension.Civil3D;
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

        /// <summary>
        /// The shaft between a pier's cap and foundation is 0.6 of the pier's whole width (left 1
        /// and right 3 give 2.4).
        /// </summary>
        [Fact]
        public void PierShaftIsSixTenthsOfTheWholeWidth()
        {
            var factory = new BFactoryCivil3D(TestBridgeExtension.Initialized());
            var pier = factory.CreatePier(1, 3, 8, 1.2, 1.5, 2, 0, 0, 0, new Vector3d(0, 0, 0), 0);

            Assert.Equal(2.4, pier.BooleanOperations[0].Item2.BoxSize.Y, 9);
        }
    }
}
