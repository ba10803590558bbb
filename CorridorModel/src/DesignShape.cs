/*
 * Holds one design shape of a cross section as an ordered list of points that is serialized to
 * XML. It derives the shape's side, closed flag, signed area and segment number from those points.
 * UpdatePointDependentData recomputes side, closed flag and area after the points change.
 * SetSegment numbers shapes that share name, part and side within a section, carrying the number
 * over from a matching shape in the previous section. Equality compares station, area and then the
 * points in list order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using CorridorModel.Interfaces;

namespace CorridorModel
{
    [Serializable]
    [XmlType("DesignCrossSectSurf")]
    public class DesignShape : ObjectWithNameSideSegmentPart, IComparableStructure<DesignShape>
    {
        /// <summary>
        /// Import defaults to true, and the point list starts empty so the list members work on a
        /// fresh shape.
        /// </summary>
        public DesignShape()
        {
            CrossSectionPoints = new List<CrossSectionPoint>();

            Import = true;
        }

        /// <summary>
        /// Copies into a new list holding the same elements, so adding or removing points on the
        /// copy leaves refShape's list alone. CrossSection is not copied, so Station is NaN until
        /// the copy is attached to a section.
        /// </summary>
        public DesignShape(DesignShape refShape):base(refShape)
        {
            CrossSectionPoints = new List<CrossSectionPoint>(refShape.CrossSectionPoints);

            SurfaceID = refShape.SurfaceID;

            Area = refShape.Area;
            ClosedArea = refShape.ClosedArea;

            BorderColorARGB = refShape.BorderColorARGB;
            FillColorARGB = refShape.FillColorARGB;

            Import = refShape.Import;
        }

        #region Properties

        /// <summary>
        /// List order matters: the area and the equality check both read the points by position.
        /// </summary>
        [XmlElement("CrossSectPnt")]
        public List<CrossSectionPoint> CrossSectionPoints { get; set; }

        [XmlAttribute("closedArea")]
        public bool ClosedArea { get; set; }

        [XmlAttribute("area")]
        public double Area { get; set; }

        [XmlAttribute("bARGB")]
        public int BorderColorARGB { get; set; }

        [XmlAttribute("fARGB")]
        public int FillColorARGB { get; set; }

        [XmlAttribute("import")]
        public bool Import { get; set; }

        [XmlAttribute("surfID")]
        public string SurfaceID { get; set; }

        /// <summary>
        /// Lazy: the list is re-read each time the result is enumerated.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<string> PointCodes
        {
            get
            {
                return CrossSectionPoints.Select(item => item.Code);
            }
        }

        /// <summary>
        /// Each code is followed by one space, so codes A and B give "A B " with a trailing space.
        /// SetSegment compares these strings to match shapes across sections.
        /// </summary>
        [XmlIgnore]
        public string PointCodesFlat
        {
            get
            {
                string flat = string.Empty;

                foreach (string code in PointCodes)
                    flat += code + " ";

                return flat;
            }
        }

        [XmlIgnore]
        public CrossSection CrossSection { get; internal set; }

        /// <summary>
        /// NaN when the shape is not attached to a cross section.
        /// </summary>
        [XmlIgnore]
        public double Station
        {
            get
            {
                if (CrossSection != null)
                    return CrossSection.Station;

                return double.NaN;
            }
        }

        #endregion

        #region List

        public int IndexOf(CrossSectionPoint item)
        {
            return CrossSectionPoints.IndexOf(item);
        }

        public void Insert(int index, CrossSectionPoint item)
        {
            CrossSectionPoints.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            CrossSectionPoints.RemoveAt(index);
        }

        /// <summary>
        /// Reads accept only existing positions. A write at exactly Count appends, so index 3 on a
        /// three-point shape adds a fourth point, and any index past that throws.
        /// </summary>
        public CrossSectionPoint this[int index]
        {
            get
            {
                if (index < CrossSectionPoints.Count)
                    return CrossSectionPoints[index];

                throw new System.IndexOutOfRangeException();
            }
            set
            {
                if (index < CrossSectionPoints.Count)
                    CrossSectionPoints[index] = value;

                else if (index == CrossSectionPoints.Count)
                    CrossSectionPoints.Add(value);
                
                else throw new System.IndexOutOfRangeException();
            }
        }

        public void Add(CrossSectionPoint item)
        {
            CrossSectionPoints.Add(item);
        }

        public void Clear()
        {
            CrossSectionPoints.Clear();
        }

        public bool Contains(CrossSectionPoint item)
        {
            return CrossSectionPoints.Contains(item);
        }

        public void CopyTo(CrossSectionPoint[] array, int arrayIndex)
        {
            CrossSectionPoints.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return CrossSectionPoints.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(CrossSectionPoint item)
        {
            return CrossSectionPoints.Remove(item);
        }

        public IEnumerator<CrossSectionPoint> GetEnumerator()
        {
            return CrossSectionPoints.GetEnumerator();
        }

        /// <summary>
        /// All offsets zero gives Both. Otherwise all offsets ≤ 0 gives Left, all ≥ 0 gives
        /// Right, and a mix gives Both. The all-zero test must come first, or such a shape would
        /// be Left. With no points, Side is left unchanged.
        /// </summary>
        public void SetSide()
        {
            if (Count > 0)
            {
                if (CrossSectionPoints.Count(p => p.First == 0.0) == Count)
                    Side = Side.Both;
                
                else if (CrossSectionPoints.Max(p => p.First) <= 0.0)
                    Side = Side.Left;
                
                else if (CrossSectionPoints.Min(p => p.First) >= 0.0)
                    Side = Side.Right;
                
                else Side = Side.Both;
            }
        }

        /// <summary>
        /// Points with offset exactly 0 count for both Left and Right. Any other side value returns
        /// every code, and duplicate codes are dropped.
        /// </summary>
        public IEnumerable<string> GetPointCodes(Side side)
        {
            if (side == Side.Left)
                return CrossSectionPoints.Where(item => item.First <= 0.0).Select(item => item.Code).Distinct();

            else if (side == Side.Right)
                return CrossSectionPoints.Where(item => item.First >= 0.0).Select(item => item.Code).Distinct();

            return PointCodes.Distinct();
        }

        #endregion

        #region Object with Name, Side, Segment

        /// <summary>
        /// Compares name, part and side, but not segment.
        /// </summary>
        public bool NameSideEquals(DesignShape ds)
        {
            return ds.Name == this.Name && ds.Part == Part && ds.Side == Side;
        }

        public bool NameSideSegmentEquals(DesignShape ds)
        {
            return NameSideEquals(ds) && ds.Segment == Segment;
        }

        /// <summary>
        /// Called with prevSection null, the count of matching shapes in thisSection becomes the
        /// segment directly.
        /// </summary>
        public void SetSegment(CrossSection thisSection, CrossSection prevSection)
        {
            bool segmentChanged = true;

            if (prevSection != null) 
            {
                string pcf = PointCodesFlat;

                // This counts the shapes in this section with the same name, part and side; for
                // example, two such shapes give 2.
                Segment = thisSection.DesignShapes.Count(ds => ds.NameSideEquals(this));

                // Only shapes with the same point code string qualify. Among them, the one whose
                // segment is nearest to that count is chosen.
                DesignShape previous = prevSection.DesignShapes
                    .Where(ds => ds.NameSideEquals(this) && ds.PointCodesFlat == pcf)
                    .OrderBy(ds => Math.Abs(ds.Segment - Segment))
                    .FirstOrDefault();

                if (previous != null) 
                {
                    Segment = previous.Segment;

                    segmentChanged = false;
                }
            }

            // Falls back to the count when nothing carried over, or when a shape in this section's
            // list already holds this name, part, side and segment.
            if (segmentChanged || thisSection.DesignShapes.Count(ds => ds.NameSideSegmentEquals(this)) > 0)
                Segment = thisSection.DesignShapes.Count(ds => ds.NameSideEquals(this));
        }

        #endregion

        #region Closed Area

        /// <summary>
        /// The shape is closed when it has more than three points and a later point equals the
        /// first, as in A, B, C, A. The flag is both stored and returned.
        /// </summary>
        public bool SetClosedArea()
        {
            if (CrossSectionPoints.Count > 3)
                return ClosedArea = CrossSectionPoints.LastIndexOf(CrossSectionPoints.First()) > 0;

            else return ClosedArea = false;
        }

        /// <summary>
        /// Uses the shoelace formula over the points up to the last repeat of the first point; any
        /// later points are ignored. The result is signed: for (0,0),(1,0),(1,1),(0,1),(0,0) the
        /// terms are 0, 1, 1, 0, 0, giving 2/2 = 1, while the reverse order gives -1. Open shapes
        /// get 0.
        /// </summary>
        public void SetArea()
        {
            Area = 0.0;

            if (ClosedArea)
            {
                int count = CrossSectionPoints.LastIndexOf(CrossSectionPoints.First()) + 1;

                for (int i = 0; i < count; i++)
                {
                    // Wraps to index 0 on the last step. Because that closing point equals the
                    // first, the wrap term adds nothing.
                    int j = (i + 1) % count;

                    Area += CrossSectionPoints[i].First * CrossSectionPoints[j].Second
                        - CrossSectionPoints[j].First * CrossSectionPoints[i].Second;
                }

                Area /= 2.0;
            }
        }

        public void UpdatePointDependentData()
        {
            SetSide();
            SetClosedArea();
            SetArea();
        }

        #endregion

        #region Transformation

        /// <summary>
        /// Changes each point in place. Side, closed flag and area are not recomputed here.
        /// </summary>
        public void Transform(GeometryTransformations transformations)
        {
            foreach (var point in CrossSectionPoints)
                point.Transform(transformations, false);
        }

        #endregion

        #region IComparableStructure<DesignShape> Members

        public override bool Equals(object obj)
        {
            return Equals(obj as DesignShape);
        }

        public bool Equals(DesignShape shape)
        {
            // If parameter is null return false.
            if (ReferenceEquals(shape, null))
            {
                return false;
            }

            if (DifferentItem(shape))
                return false;

            if (DifferentDescendants(shape))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Compares station and area only; points are compared in DifferentDescendants.
        /// </summary>
        public bool DifferentItem(DesignShape shape)
        {
            if (this.Station != shape.Station)
                return true;

            if (this.Area != shape.Area)
                return true;

            return false;
        }

        /// <summary>
        /// Compares points pairwise in order, so the same points in another order count as
        /// different.
        /// </summary>
        public bool DifferentDescendants(DesignShape shape)
        {
            if (this.CrossSectionPoints.Count == shape.CrossSectionPoints.Count)
            {
                for (int i = 0; i < CrossSectionPoints.Count; i++)
                    if (!CrossSectionPoints[i].Equals(shape.CrossSectionPoints[i]))
                        return true;

                return false;
            }
            
            return true;
        }

        #endregion
    }
}
