// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment line entity.
using System;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentLine : AlignmentEntity
    {
        /// <summary>Direction of the line (radians, counter-clockwise from the X axis).</summary>
        public double Direction
        {
            get { return Element.StartDirection; }
        }
    }
}
