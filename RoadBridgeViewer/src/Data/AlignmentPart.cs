using System;
using System.Collections.Generic;

namespace BrinoZa.Components.Viewer.Data
{
    public class AlignmentPart
    {
        public double End { get; set; }
        public double Start { get; set; }

        #region FROM_DOT_CS_FILE
        public List<CrossSection> CrossSections { get; set; }
        public string Name { get; set; }
        public double Length { get; set; }



        #region Geometry

        /// <summary>
        /// General alignment geometry methods
        /// </summary>
        /// <param name="length"></param>
        /// <param name="verticalProfile"></param>
        /// <returns></returns>
        public SpaceXYZ GetPointAtLength(double length, List<IVerticalElement> verticalProfile)
        {
            throw new NotImplementedException("move tm 2012.01.17");
        }

        /// <summary>
        /// Same stepping as Alignment: null when start is greater than end, one cross section per
        /// whole unit with index 0 at Start.
        /// </summary>
        public List<SpaceXYZ> GetMainAlignmentPoints(double start, double end)
        {
            if (start > end)
            {
                return null;
            }
            double cur_length = start;
            // перебираем все кусочки и вычленем нужные
            int i = (int)(start - this.Start);
            List<SpaceXYZ> res = new List<SpaceXYZ>();
            while ((cur_length) < end)
            {

                // Throws if the range spans more units than CrossSections holds, or if
                // CrossSections is null.
                SpaceXYZ pt = this.CrossSections[i].CenterPoint;
                if (pt != null)
                {
                    res.Add(pt);
                }
                cur_length += 1;
                i++;
            }
            // Always appends the final section's centre point, which may duplicate the point added
            // last in the loop; an empty list throws.
            SpaceXYZ last_pt = this.CrossSections[this.CrossSections.Count - 1].CenterPoint;
            if (last_pt != null)
            {
                res.Add(last_pt);
            }
            return res;
        }

        /// <summary>
        /// Uses Start plus Length, not End, as the upper bound.
        /// </summary>
        public List<SpaceXYZ> GetMainAlignmentPoints()
        {
            return this.GetMainAlignmentPoints(this.Start, this.Start + this.Length);
        }
        #endregion
        #endregion
    }
}
