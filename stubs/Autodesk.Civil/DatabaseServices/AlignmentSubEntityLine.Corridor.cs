// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment line sub-entity.
using System;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSubEntityLine : AlignmentSubEntity
    {

        /// <summary>Direction of the line (radians, counter-clockwise from the X axis).</summary>
        public double Direction
        {
            get { return Element.StartDirection; }
        }
    }
}
