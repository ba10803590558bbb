using REX.Bridges.Common;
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
    }
}
