/*
 * Holds one cross section at a station as an XML-serializable Point3D, with design shapes and
 * section surfaces as child lists. Point and code lookups search DesignShapes in list order, using
 * each shape's Side; shapes marked Side.Both are split into left and right by the sign of each
 * point's offset (First). Transform scales the shapes, the station and both elevations, and then
 * applies the transformation to the section's own coordinates. ConnectShapes sets each shape's
 * CrossSection back-reference, which the constructor and the XML properties do not set. Equality
 * compares Region, Name and the Point3D values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Xml.Serialization;

namespace CorridorModel
{
	[Serializable()]
	[XmlType("CrossSect")]
	public class CrossSection : Point3D
	{
		/// <summary>
		/// The lists start empty rather than null, so the queries below can run on a new section
		/// and XmlSerializer can add child elements into the existing lists; Import defaults to
		/// true.
		/// </summary>
		public CrossSection()
		{
			DesignShapes = new List<DesignShape>();
			Surfaces = new List<SectionSurface>();
			Import = true;
		}
		
		[XmlAttribute("AssemblyID")]
		public string AssemblyID{get;set;}
		[XmlAttribute("r")]
		public int Region { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("sta")]
		public Double Station { get; set; }

		[XmlAttribute("we")]
		public Double WayElevation { get; set; }

		[XmlAttribute("ge")]
		public Double GroundElevation { get; set; }

		[XmlElement("DesignCrossSectSurf")]
		public List<DesignShape> DesignShapes { get; set; }

		[XmlElement("CrossSectSurf")]
		public List<SectionSurface> Surfaces { get; set; }

		[XmlAttribute("import")]
		public bool Import { get; set; }

		/// <summary>
		/// Names come from DesignShapes, not Surfaces, and duplicates are removed.
		/// </summary>
		[XmlIgnore]
		public IEnumerable<string> SurfaceNames
		{ get { return this.DesignShapes.Select(item => item.Name).Distinct(); } }

		/// <summary>
		/// Duplicates are kept when several shapes share a code; GetPointCodes removes them.
		/// </summary>
		[XmlIgnore]
		public IEnumerable<string> PointCodes
		{ get { return this.DesignShapes.SelectMany(item => item.PointCodes); } }

		public IEnumerable<string> GetPointCodes(Side side)
		{
			if (side == Side.Both) return this.PointCodes.Distinct();
			// Codes from shapes assigned to the requested side come first.
			List<string> Codes = this.DesignShapes.Where(item => item.Side == side).SelectMany(item => item.PointCodes).Distinct().ToList();
			// Shapes covering both sides add only the codes they report for the requested side,
			// and the final Distinct drops codes already listed.
			Codes.AddRange(this.DesignShapes.Where(item => item.Side == Side.Both).SelectMany(item => item.GetPointCodes(side)).Distinct());
			return Codes.Distinct();
		}

		/// <summary>
		/// Shapes are transformed first. Station is only scaled, while the elevations are scaled
		/// and then shifted by Dz; for example, with ScaleFactor 2 and Dz 10, a ground elevation of
		/// 5 becomes 20.
		/// </summary>
		public void Transform(GeometryTransformations transformations)
		{
			foreach (DesignShape shape in DesignShapes)
				shape.Transform(transformations);

			Station *= transformations.ScaleFactor;
			GroundElevation = GroundElevation * transformations.ScaleFactor + transformations.Dz;
			WayElevation = WayElevation * transformations.ScaleFactor + transformations.Dz;

            transformations.Transform(this);
		}
		
		/// <summary>
		/// Compares offsets with exact double equality, so a match needs the exact stored value, as
		/// GetRightPoint and GetLeftPoint pass. Returns the first match in shape order, or null if
		/// no point has that offset.
		/// </summary>
		public CrossSectionPoint GetPointAtOffset(double offset)
		{
			CrossSectionPoint ReturnPoint = null;
			foreach (var shape in DesignShapes)
			{
				ReturnPoint = shape.CrossSectionPoints.FirstOrDefault(item => item.First == offset);
				if (ReturnPoint != null)
					return ReturnPoint;
			}

			return ReturnPoint;
		}

		/// <summary>
		/// Finds the largest offset across all shapes and looks it up again. Max throws
		/// InvalidOperationException if DesignShapes is empty or any shape has no points.
		/// </summary>
		public CrossSectionPoint GetRightPoint()
		{
			return this.GetPointAtOffset(
				this.DesignShapes.Max(item => item.CrossSectionPoints.Max(point => point.First)));
		}
		public CrossSectionPoint GetLeftPoint()
		{
			return this.GetPointAtOffset(
				this.DesignShapes.Min(item => item.CrossSectionPoints.Min(point => point.First)));
		}

		/// <summary>
		/// Searches the shapes on the requested side first, then shapes with Side.Both, keeping
		/// only points with a matching offset sign. A point at offset 0 qualifies for either side.
		/// Returns null if no point matches.
		/// </summary>
		public CrossSectionPoint GetPointByName(string pointCode, bool onLeft)
		{
			CrossSectionPoint ReturnPoint = null;
			Side ShapeSide;
			
			if (onLeft) ShapeSide = Side.Left;
			else ShapeSide = Side.Right;

			foreach (DesignShape shape in this.DesignShapes.Where(item => item.Side == ShapeSide))
			{
				ReturnPoint = shape.CrossSectionPoints.FirstOrDefault(item => item.Code == pointCode);
				if (ReturnPoint != null) return ReturnPoint;
			}

			foreach (DesignShape shape in this.DesignShapes.Where(item => item.Side == Side.Both))
			{
				if (onLeft)
					ReturnPoint = shape.CrossSectionPoints.FirstOrDefault(item => item.Code == pointCode && item.First <= 0);
				else
					ReturnPoint = shape.CrossSectionPoints.FirstOrDefault(item => item.Code == pointCode && item.First >= 0);
				
				if (ReturnPoint != null) return ReturnPoint;
			}

			return ReturnPoint;
		}

		/// <summary>
		/// Tries the codes in priority order and moves the matching code to the front of the
		/// caller's list, so later calls try it first. For example, ["A","B","C"] with a match on
		/// "B" becomes ["B","A","C"]. The list must be writable.
		/// </summary>
		public CrossSectionPoint GetPointByNames(IList<string> pointCodes, bool onLeft)
		{
			CrossSectionPoint ReturnPoint = null;
			for (int i = 0; i < pointCodes.Count; i++)
			{
				string pointCode = pointCodes[i];
				ReturnPoint = GetPointByName(pointCode, onLeft);
				if (ReturnPoint != null) 
				{
					if (i > 0)
					{
						pointCodes.RemoveAt(i);
						pointCodes.Insert(0, pointCode);
					}
					return ReturnPoint;
				}
			}

			return ReturnPoint;
		}		

		/// <summary>
		/// Station, elevations, shapes and surfaces are not part of this comparison.
		/// </summary>
		public static bool ValuesEqual(CrossSection p1, CrossSection p2)
		{
			if (p1.Region != p2.Region || p1.Name != p2.Name) return false;
			return Point3D.ValuesEqual(p1, p2);
		}

		/// <summary>
		/// When ReferenceComparison returns a value, that value decides the result; otherwise the
		/// values are compared.
		/// </summary>
		public static bool operator ==(CrossSection p1, CrossSection p2)
		{
			bool? ReferenceResult = p1.ReferenceComparison(p2);
			return (!ReferenceResult.HasValue) ? ValuesEqual(p1, p2) : ReferenceResult.Value;
		}

		public static bool operator !=(CrossSection p1, CrossSection p2)
		{
			bool? ReferenceResult = p1.ReferenceComparison(p2);
			return (!ReferenceResult.HasValue) ? !ValuesEqual(p1, p2) : !ReferenceResult.Value;
		}

		public override bool Equals(object obj)
		{
			CrossSection other = obj as CrossSection;
			if (other == null) return false;

			return (ValuesEqual(this, other));
		}

		public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Call this after building or loading DesignShapes, so each shape can reach its section.
        /// </summary>
        public void ConnectShapes()
        {
            foreach (DesignShape Shape in this.DesignShapes)
                Shape.CrossSection = this;
        }
    }
}
