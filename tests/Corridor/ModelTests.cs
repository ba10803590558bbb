using System.IO;
using System.Linq;
using System.Text;
using CorridorModel;
using Xunit;

namespace Tests.Corridor
{
    /// <summary>The corridor model (004) as the bridge import (009) and the BIM storage (021) use it.</summary>
    public class ModelTests
    {
        [Fact]
        public void AStreamThatIsNoModelGivesNull()
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes("<Drawing />")))
                Assert.Null(Model.Deserialize(stream));
            Assert.Null(Model.Deserialize(Path.Combine(Path.GetTempPath(), "no-such-model.xml")));
        }

        /// <summary>
        /// The import's scaling (009 RoadPartSourceTransformations.TransformByScale): about the
        /// geometric centre, shift, scale, shift back by the scaled centre; stations scale too.
        /// </summary>
        [Fact]
        public void ScalingAboutTheGeometricCentreMovesPointsAndStations()
        {
            var alignment = new Alignment { StationStart = 0, StationEnd = 10 };
            alignment.CrossSections.Add(new CrossSection { X = 0, Y = 0, Z = 100, Station = 0 });
            alignment.CrossSections.Add(new CrossSection { X = 10, Y = 4, Z = 102, Station = 10 });
            var model = new Model();
            model.Alignments.Add(alignment);

            var center = model.GeometricCenter;
            Assert.Equal(new double[] { 5, 2, 101 }, new[] { center.X, center.Y, center.Z });
            var transformations = new GeometryTransformations();
            transformations.Translation(-center.X, -center.Y, -center.Z);
            transformations.Scale(2);
            transformations.Translation(center.X * 2, center.Y * 2, center.Z * 2);
            model.Transform(transformations);

            var last = alignment.CrossSections.Last();
            Assert.Equal(new double[] { 20, 8, 204 }, new[] { last.X, last.Y, last.Z });
            Assert.Equal(20, last.Station);
            Assert.Equal(20, alignment.StationEnd);
        }

        /// <summary>The pair is stored as Text only, so a sum must write its pair there too.</summary>
        [Fact]
        public void TheTextOfASumHoldsTheSummedPair()
        {
            var p1 = new TextPoint2D();
            p1.setText(1, 2);
            var p2 = new TextPoint2D();
            p2.setText(3, -2);
            Assert.Equal("4 0", (p1 + p2).Text);
        }
    }
}
