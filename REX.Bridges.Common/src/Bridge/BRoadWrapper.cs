using System.Collections.Generic;
using System.Linq;
using RoadDataModel;
using REX.Bridges.Common.Geometry;
using System.Reflection;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// You must connect to both Top layer and Bottom layer.
    /// </summary>
    public class BRoadWrapper : BElement
    {
        /// <summary>
        /// This is the wrapped road. It is set once in the constructor, and nothing shown here
        /// reassigns it.
        /// </summary>
        RoadDataModel.Road.RoadPart RoadCore;

        /// <summary>
        /// The cache is keyed first by station and then by skew angle. Keys are compared as exact
        /// doubles, so 10.0 and 10.0000001 each build their own BCrossSection. The cache only
        /// grows.
        /// </summary>
        Dictionary<double, Dictionary<double, BCrossSection>> _crossSectionCache;

        public BRoadWrapper(BBridge bridge, RoadDataModel.Road.RoadPart road) : base(bridge)
        {
            RoadCore = road;
        }

        #region public

        /// <summary>
        /// Set and acquire the road.
        /// </summary>
        public RoadDataModel.Road.RoadPart Road
        {
            get { return RoadCore; }
        }

        /// <summary>
        /// Get a cross section from the RoadCore
        /// </summary>
        /// <param name="station"></param>
        /// <param name="skewAngle"></param>
        public virtual BCrossSection GetCrossSection(double station, double skewAngle = 0.0)
        {
            // The cache is created the first time it is used.
            if (_crossSectionCache == null) { _crossSectionCache = new Dictionary<double, Dictionary<double, BCrossSection>>(); }
            //cached?
            if (_crossSectionCache.ContainsKey(station) && _crossSectionCache[station].ContainsKey(skewAngle))
            {
                return _crossSectionCache[station][skewAngle];
            }

            // On a miss, a cross section is built from the road and stored under both keys before
            // it is returned. Later calls with the same pair get the same instance.
            BCrossSection r = new BCrossSection(station, skewAngle, this.RoadCore);
            if (!_crossSectionCache.ContainsKey(station))
            {
                _crossSectionCache.Add(station, new Dictionary<double, BCrossSection>());
            }
            if (!_crossSectionCache[station].ContainsKey(skewAngle))
            {
                _crossSectionCache[station].Add(skewAngle, r);
            }
            return r;
        }

        /// <summary>
        /// Acquire the alignment data at a station
        /// </summary>
        /// <param name="stationInLandXML">Station in Land XMLFILE.</param>
        public virtual BXyz GetAlignmentPointAtStation(double stationInLandXML)
        {
            BCrossSection tmpCrossSection;
            // A skew of 0.0 is used so this call shares a cache entry with any square cross
            // section requested at the same station.
            tmpCrossSection = this.GetCrossSection(stationInLandXML, 0.0);
            return tmpCrossSection.Origin;
        }

        /// <summary>
        /// Is it available for topology?
        /// </summary>
        public virtual bool IsTopologyValid
        {
            get
            {
                // This is true only when a topology profile exists and its group or profile index
                // differs from the vertical one. A topology that is the same profile as the
                // vertical profile is treated as not valid.
                return Road.TopologyProfile != null
                    && (Road.TopologyGroupIndex != Road.VerticalGroupIndex || Road.TopologyProfileIndex != Road.VerticalProfileIndex);
            }
        }

        /// <summary>
        /// Acquire the topology data at a station
        /// </summary>
        /// <param name="stationInLandXML">Station in Land XMLFILE.</param>
        public virtual BXyz GetTopologyPointAtStation(double stationInLandXML)
        {
            var temp = RoadCore.GetPointAtLength(stationInLandXML, RoadCore.TopologyProfile);
            // When the road returns no point, for example at a station off the road, this method
            // returns null rather than throwing.
            if (temp == null) { return null; }
            return new BXyz(temp);
        }

        /// <summary>
        /// Acquire the road's start station.
        /// </summary>
        public virtual double GetRoadStartStation()
        {
            // Only roads in meters are accepted. Any other unit throws before the station is read,
            // so the values returned are always in meters.
            if (RoadCore.LinearUnit != RoadDataModel.Common.LandXMLProject.Units.meter)
            {
                BException.ThrowNotImplementedMethod_LinearUnitsAreNotInMeaters(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return RoadCore.Start;
        }

        /// <summary>
        /// Acquire the road's end station.
        /// </summary>
        /// <returns></returns>
        public virtual double GetRoadEndStation()
        {
            if (RoadCore.LinearUnit != RoadDataModel.Common.LandXMLProject.Units.meter)
            {
                BException.ThrowNotImplementedMethod_LinearUnitsAreNotInMeaters(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return RoadCore.End;
        }

        public virtual double GetAzimuthFromCrossSection(BXyz firstPoint, BXyz secondPoint)
        {
            if (RoadCore.LinearUnit != RoadDataModel.Common.LandXMLProject.Units.meter)
            {
                BException.ThrowNotImplementedMethod_LinearUnitsAreNotInMeaters(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // The BXyz coordinates are copied into SpaceXYZ values, because the azimuth helper
            // works on the road model's point type. The method name does not match what it does:
            // the bearing is taken from the two given points, not from a cross section.
            RoadDataModel.Common.SpaceXYZ tmp1 = new RoadDataModel.Common.SpaceXYZ(firstPoint.X, firstPoint.Y, firstPoint.Z);
            RoadDataModel.Common.SpaceXYZ tmp2 = new RoadDataModel.Common.SpaceXYZ(secondPoint.X, secondPoint.Y, secondPoint.Z);
            return RoadDataModel.Common.GeomUtility.GetAzymut(tmp1, tmp2);
        }

        /// <summary>
        /// Returns false because this is not a capable of BElement newly created (BElement.Create...).
        /// Anyway, the only purpose of this class is to simplify type conversion for objects wrapped in the road.
        /// </summary>
        public override bool IsCollection
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false because this class is not a capable of BElement newly created (BElement.Create...).
        /// Anyway, the only purpose of this class is to simplify type conversion for objects wrapped in the road.
        /// </summary>
        public override bool EnableBElementWithFirstMechanism
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Simple name for humans.
        /// </summary>
        public override  string Name
        {
            get
            {
                return global::REX.Bridges.Common.Resources.Strings.Bridge.ElementName_RoadWrapper;
            }
        }

        #endregion
    }
}
