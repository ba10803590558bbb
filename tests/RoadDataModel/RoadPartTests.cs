/*
 * Checks that a road part built from a trimmed stretch of the test alignment survives Serialize
 * and Deserialize with its ends, element types, cross-section stations, geometry and parent chain
 * unchanged. It also checks that SerializationHelper stores a field under the tag given by
 * SerializedName.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RoadDataModel;
using RoadDataModel.Common;
using RoadDataModel.Road;
using RoadDataModel.Serialization;
using Xunit;

namespace Tests.Road
{
    public class RoadPartTests
    {
        /// <summary>
        /// The road part is built as GenerateRoads builds it (no movement: a zero vector), but
        /// without PrepareCrossSections, which transforms the sections through Media3D.
        /// </summary>
        [Fact]
        public void SerializedRoadPartReadsBackWithItsGeometry()
        {
            RoadXml.Load(RoadXml.Road, out LandXMLProject project, out _);
            // Keeps stations 50 to 250 of the axis, so the cut falls on the line and on the arc.
            AlignmentPart part = AlignmentPartTests.Trim(project, 50, 250, new List<UserMessage>());
            var road = new RoadPart(part, new SpaceXYZ(0, 0, 0));

            RoadPart copy = RoadPart.Deserialize(road.Serialize());

            Assert.Equal(road.Start, copy.Start);
            Assert.Equal(road.End, copy.End);
            Assert.Equal("Axis", copy.Name);
            Assert.Equal(road.HorizontalProfile.Select(e => e.GetType()), copy.HorizontalProfile.Select(e => e.GetType()));
            Assert.Equal(road.FullCrossSections.Select(c => c.Sta), copy.FullCrossSections.Select(c => c.Sta));
            // The copy still uses the full alignment's stations, so 178.5398 is the arc midpoint;
            // the profile rises 3.1 over 310, a 1 % grade, giving 100 + 1.785398 in height.
            SpaceXYZ p = copy.GetPointAtLength(178.5398, copy.VerticalProfile);
            LandXMLParserTests.AssertXY(170.7107, 29.2893, p);
            Assert.Equal(101.785398, p.Z.Value, 5);
            Assert.Equal("Road 1", copy.ParentAlignment.ParentAlignment.ParentRoad.Name);
        }

        [System.Serializable]
        private class Tagged
        {
            [SerializedName("Tag")]
            public string _field = "value";
        }

        [Fact]
        public void FieldIsStoredUnderItsTag()
        {
            var info = new SerializationInfo(typeof(Tagged), new FormatterConverter());
            SerializationHelper.SerializeObjectContent(new Tagged(), typeof(Tagged), info, new StreamingContext());

            // The value is stored under the tag, not under the field name _field.
            Assert.Equal("value", info.GetString("Tag"));
        }
    }
}
