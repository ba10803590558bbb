using System;
using System.Collections.Generic;

namespace BrinoZa.Components.Viewer.Data
{
    public class Alignment
    {
        public string Name { get; set; }

        public CrossSectionCollection PureCrossectionsList { get; set; }

        /// <summary>
        /// Начальная длина альтернативы
        /// </summary>
        public double Start { get; set; }

        /// <summary>
        /// Общая длина альтернативы
        /// </summary>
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
        /// Returns null when start is greater than end; start equal to end yields only the last
        /// centre point.
        /// </summary>
        public List<SpaceXYZ> GetMainAlignmentPoints(double start, double end)
        {
            if (start > end)
            {
                return null;
            }
            double cur_length = start;
            List<SpaceXYZ> res = new List<SpaceXYZ>();
            // перебираем все кусочки и вычленем нужные
            int i = (int)(start - this.Start);
            // One cross section is taken per whole unit of length, so index i assumes sections
            // spaced one unit apart with index 0 at Start; a range of 10.5 from Start reads sections 0 to 10.
            while ((cur_length) < end)
            {
                // Throws ArgumentOutOfRangeException if the range holds more units than there are
                // cross sections.
                SpaceXYZ pt = this.PureCrossectionsList[i].CenterPoint;
                if (pt != null)
                {
                    res.Add(pt);
                }
                cur_length += 1;
                i++;
            }

            // The last section is always appended, so it can appear twice when the loop already
            // reached it; an empty list throws here.
            SpaceXYZ last_pt = this.PureCrossectionsList[this.PureCrossectionsList.Count - 1].CenterPoint;
            if (last_pt != null)
            {
                res.Add(last_pt);
            }
            return res;
        }

        /// <summary>
        /// Covers the whole alignment, from Start to Start plus Length.
        /// </summary>
        public List<SpaceXYZ> GetMainAlignmentPoints()
        {
            return this.GetMainAlignmentPoints(this.Start, this.Start + this.Length);
        }
        #endregion
    }
}
