/*
 * A point in space with X, Y and Z coordinates and optional tags such as name, id, code, unit and
 * the horizontal and vertical segments it lies on.
 */
namespace BrinoZa.Components.Viewer.Data
{
    public class SpaceXYZ
    {
        #region Members
        #endregion

        #region Constructors
        /// <summary>
        /// Unit is left null here, unlike the other constructors, which set it to an empty string
        /// when none is given.
        /// </summary>
        public SpaceXYZ()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }

        public SpaceXYZ(double x, double y, double z, string unit = "") 
        {
            X = x;
            Y = y;
            Z = z;
            Unit = unit;
        }

        /// <summary>
        /// Chains to the full constructor with Z = 0 and the default empty unit.
        /// </summary>
        public SpaceXYZ(double x, double y)
            : this(x, y, 0)
        {
        }

        /// <summary>
        /// Copies only X, Y and Z from the topography point; all tags stay unset.
        /// </summary>
        public SpaceXYZ(TopographyPoint topoPoint)
            :this(topoPoint.X, topoPoint.Y, topoPoint.Z)
        {
        }
        #endregion

        #region Properties

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double Length { get; set; }
        public double Id { get; set; }
        public string Name { get; set; }
        public double Code { get; set; }
        public string Unit { get; set; }


        public IVerticalElement VerticalSegment { get; set; }

        /// <summary>
        /// The name of the part this point belongs to
        /// </summary>
        public string VerticalPartName { get; set; }

        public IHorizontalElement HorizontalSegment { get; set; }

        /// <summary>
        /// The name of the part this point belongs to
        /// </summary>
        public string HorizontalPartName { get; set; }


        #endregion

        /// <summary>
        /// Copies the coordinates and most tags into a new point, but the segment objects are
        /// shared by reference, and VerticalPartName and HorizontalPartName are not copied, so they
        /// are null on the clone.
        /// </summary>
        public SpaceXYZ Clone()
        {
            return new SpaceXYZ
                       {
                           X = this.X,
                           Y = this.Y,
                           Z = this.Z,
                           Name = this.Name,
                           Length = this.Length,
                           Id = this.Id,
                           Code = this.Code,
                           Unit = this.Unit,
                           HorizontalSegment = this.HorizontalSegment,
                           VerticalSegment = this.VerticalSegment
                       };
        }
    }
}
