using System;
using System.Collections.Generic;

namespace RoadDataModel.Road
{
    /// <summary>
    /// End points of a cross section gathered from a source (LandXML design surfaces, calculated
    /// points of a corridor), from which the left and right edge definitions are taken.
    /// </summary>
    public class CrossSectionPntCollection : List<CrossSectionPnt>
    {
        /// <summary>
        /// Edge point of the left side: the left or both-sides point farthest from the alignment;
        /// a both-sides point counts for the left when its offset is positive. Null when none.
        /// </summary>
        public CrossSectionPnt GetLeftDefinition()
        {
            return Find(CrossSectionPnt.Types.left, 1);
        }

        /// <summary>
        /// Edge point of the right side: the right or both-sides point farthest from the alignment;
        /// a both-sides point counts for the right when its offset is negative. Null when none.
        /// </summary>
        public CrossSectionPnt GetRightDefinition()
        {
            return Find(CrossSectionPnt.Types.right, -1);
        }

        private CrossSectionPnt Find(CrossSectionPnt.Types side, int sign)
        {
            CrossSectionPnt found = null;
            foreach (CrossSectionPnt pnt in this)
            {
                bool onSide = pnt.CsType == side || (pnt.CsType == CrossSectionPnt.Types.both && Math.Sign(pnt.Offset) == sign);
                if (onSide && (found == null || Math.Abs(pnt.Offset) > Math.Abs(found.Offset)))
                {
                    found = pnt;
                }
            }
            return found;
        }
    }
}
