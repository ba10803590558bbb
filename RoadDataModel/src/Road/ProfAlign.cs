/*
 * Turns a profile's PVI points into a chain of vertical elements that can be evaluated by station.
 * The VerticalProjection getter builds that chain from PVIPoits on demand whenever the stored list
 * is null or empty, and keeps the result. Transform reads through that getter, so a profile
 * holding only PVIs is converted first, and then both the elements and the PVIs are transformed.
 * ToString gives Name for display.
 */
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Curves.Vertical;
using RoadDataModel.Files;
using RoadDataModel.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RoadDataModel.Road
{
    /// <summary>
    /// Profile alignment
    /// The alignment can contain vertical curves or tangents
    /// </summary>
    [Serializable()]
    public class ProfAlign : ISerializable
    {
        /// <summary>
        /// name of the profile alignment
        /// </summary>
        [SerializedName("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Civil object guid
        /// </summary>
        [SerializedName("m_civilGuid")]
        private string m_civilGuid;

        /// <summary>
        /// Collection of the profile alignment elements (tangents and vertical curves)
        /// </summary>
        [SerializedName("mVerticalProjection")]
        private List<IVerticalElement> mVerticalProjection;

        /// <summary>
        /// collection of vertical geompoints that defines the profile alignment
        /// </summary>
        private List<PVI> _pviPoints;

         /// <summary>
        /// Civil object guid
        /// </summary>
        public string ObjectGuid
        {
            get { return m_civilGuid; }
            set { m_civilGuid = value; }
        }

        /// <summary>
        /// Assigning null or an empty list does not stick: the next read rebuilds from the PVIs.
        /// With fewer than two PVIs the rebuilt list is empty again, so every read repeats the
        /// conversion.
        /// </summary>
        public List<IVerticalElement> VerticalProjection
        {
            get 
            {
                if(mVerticalProjection == null || mVerticalProjection.Count == 0)
                {
                 mVerticalProjection = ConvertPVItoCordGeom();
                 return mVerticalProjection;
                }
                else
                    return mVerticalProjection; 

            }
            set{mVerticalProjection = value;}
        }

        /// <summary>
        /// PVIPoits property
        /// </summary>
        [SerializedName("PVIPoits")]
        public List<PVI> PVIPoits
        {
            get { return _pviPoints; }
            set { _pviPoints = value; }
        }

     
       
        /// <summary>
        /// Basic constructor
        /// </summary>
        public ProfAlign()
        {
            // Both lists start empty so the getter and ConvertPVItoCordGeom do not meet null on a
            // newly constructed instance; the serialization constructor leaves them to what the
            // helper restores.
            mVerticalProjection = new List<IVerticalElement>();
            PVIPoits = new List<PVI>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfAlign"/> class.
        /// </summary>
        public ProfAlign(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(ProfAlign), info, context);
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(ProfAlign), info, context);
        }

        /// <summary>
        /// Utility method to convert XML loaded data into elements usable by coordinate geometry method
        /// </summary>
        /// <returns>list of <see cref="IVerticalElement"/></returns>
        private List<IVerticalElement> ConvertPVItoCordGeom()
        {
            List<IVerticalElement> veList = new List<IVerticalElement>();
            SpaceXYZ lastPoint = null;
            // Running station along the profile. It starts at the first PVI's X, and each emitted
            // element receives it as its start and then advances it by its horizontal extent, so
            // the elements sit end to end.
            double length = 0;

            // PVIPoits must not be null here, since Count is read unconditionally.
            List<PVI> pviList = PVIPoits;
            if (pviList.Count > 0)
            {
                length = pviList[0].PviPoint.X;
                lastPoint = new SpaceXYZ(pviList[0].PviPoint.X, pviList[0].PviPoint.Y, 0);
            }

            PVI prevPVI = pviList.Count > 0 ? pviList[0] : null;
            // The first PVI only seeds lastPoint and prevPVI. Each later PVI that has a successor
            // emits a connecting line plus, for curve types, the curve around it, while the final
            // PVI gets just a closing line.
            for (int i = 1; i < pviList.Count; i++)
            {
                PVI pvi = pviList[i];

                PVI nextPvi = i + 1 < pviList.Count ? pviList[i + 1] : null;
                if (nextPvi != null)
                {

                    switch (pvi.Type)
                    {
                        // Half the deflection angle is Length/Radius/2 and the tangent length is
                        // Radius times its tangent. For Length 100 and Radius 1000 that gives 0.05
                        // rad and about 50.04, so the two tangent points lie about 50.04 from the
                        // PVI, toward the previous and toward the next PVI.
                        case PVI.PVIType.CircCurve:
                            // Calculate delta alpha
                            double deltaAlpha = pvi.Length / pvi.Radius / 2;
                            // Calculate the tangent length
                            double tangentLength = pvi.Radius * Math.Tan(deltaAlpha);
                            // Calculate the station in the direction to the previous PVI
                            SpaceXYZ staInTheDirectionOfPreviousPVI = GeomUtility.MovePoint(pvi.PviPoint, GeomUtility.SubXYZ(prevPVI.PviPoint, pvi.PviPoint), tangentLength);

                            // Calculate the station in the direction to the next PVI
                            SpaceXYZ staInTheDirectionOfNextPVI = GeomUtility.MovePoint(pvi.PviPoint, GeomUtility.SubXYZ(nextPvi.PviPoint, pvi.PviPoint), tangentLength);

                            // The straight leg runs from the end of the previous element to the
                            // curve's back tangent point.
                            double deltaX = Math.Abs(lastPoint.X - staInTheDirectionOfPreviousPVI.X);
                            VerticalLine vl = new VerticalLine(lastPoint, staInTheDirectionOfPreviousPVI, deltaX, length);
                            veList.Add(vl);
                            length += deltaX;
                            // Two candidate centres lie one radius away on either side of the
                            // incoming tangent at the back tangent point. The true centre is also
                            // one radius from the forward tangent point, so the candidate nearer
                            // to that point is chosen below.
                            SpaceXYZ[] pz = GeomUtility.GetOrthogonalVectors(prevPVI.PviPoint, pvi.PviPoint);
                            SpaceXYZ prevPo = GeomUtility.MovePoint(staInTheDirectionOfPreviousPVI, pz[0], pvi.Radius);
                            SpaceXYZ nextPo = GeomUtility.MovePoint(staInTheDirectionOfPreviousPVI, pz[1], pvi.Radius);
                            double distance = GeomUtility.GetLength(staInTheDirectionOfNextPVI, prevPo);
                            double dist2 = GeomUtility.GetLength(staInTheDirectionOfNextPVI, nextPo);

                            // The arc's station extent is the horizontal gap between its two
                            // tangent points, not its arc length.
                            deltaX = Math.Abs(staInTheDirectionOfNextPVI.X - staInTheDirectionOfPreviousPVI.X);
                            VerticalArc va = new VerticalArc(staInTheDirectionOfPreviousPVI, staInTheDirectionOfNextPVI, deltaX, length);
                            length += deltaX;
                            va.CrvType = CoordGeomCurve.CurveTypeEnum.arc;
                            va.PVI = pvi.PviPoint;
                            va.Radius = pvi.Radius;
                            va.Center = distance > dist2 ? nextPo : prevPo;

                            veList.Add(va);
                            // The next straight leg starts from the forward tangent point rather
                            // than from the PVI.
                            lastPoint = staInTheDirectionOfNextPVI;
                            break;

                        case PVI.PVIType.line:
                            deltaX = Math.Abs(lastPoint.X - pvi.PviPoint.X);
                            VerticalLine vl1 = new VerticalLine(lastPoint, pvi.PviPoint, deltaX, length);
                            veList.Add(vl1);
                            length += deltaX;
                            lastPoint = pvi.PviPoint;
                            break;
                        case PVI.PVIType.ParaCurve:
                            // The parabola is shaped from the previous, current and next PVI. Its
                            // StartPoint marks where the incoming line must stop and its EndPoint
                            // where the next leg resumes. Its StartLength and EndLength are then
                            // overwritten with the running station.
                            VerticalParabola vpb = new VerticalParabola(prevPVI.PviPoint, pvi.PviPoint, nextPvi.PviPoint,
                                pvi.Length, -1);
                            var stationPoint = vpb.StartPoint;
                            var endPoint = vpb.EndPoint;
                            deltaX = Math.Abs(lastPoint.X - stationPoint.X);
                            VerticalLine vl2 = new VerticalLine(lastPoint, stationPoint, deltaX, length);
                            veList.Add(vl2);
                            length += deltaX;
                            vpb.StartLength = length;
                            vpb.EndLength = length + vpb.Length;
                            veList.Add(vpb);
                            length += vpb.Length;
                            lastPoint = endPoint;
                            break;
                    }
                    // prevPVI holds the PVI itself, not a tangent point, so the next curve
                    // measures its back direction toward this PVI.
                    prevPVI = pvi;
                    continue;
                }
                // Only the last PVI reaches this point. It closes the chain with a straight line,
                // and length is not advanced because nothing follows.
                double dist = Math.Abs(lastPoint.X - pvi.PviPoint.X);
                VerticalLine vl3 = new VerticalLine(lastPoint, pvi.PviPoint, dist, length);
                veList.Add(vl3);
                lastPoint = pvi.PviPoint;
                prevPVI = pvi;
            }
            return veList;
        }

        /// <summary>
        /// Method to transform profile alignments
        /// </summary>
        /// <param name="transformation">Specified transformation, see <see cref="GeometryTransformations"/></param>
        public void Transform(GeometryTransformations transformation)
        {
            // Reading VerticalProjection may first build elements from the PVIs, so those new
            // elements are transformed here as well.
            foreach (IVerticalElement element in VerticalProjection)
            {
                element.Transform(transformation);
            }

            foreach (PVI pvi in PVIPoits)
            {
                pvi.Transform(transformation);
            }
        }

        public override string ToString()
        {
            // Returns null when Name was never set.
            return this.Name;
        }

    }
}
