// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a corridor feature line.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CorridorFeatureLine
    {
        public string CodeName { get; internal set; }

        public ObjectId StyleId { get; internal set; }

        public IEnumerable<FeatureLinePoint> FeatureLinePoints { get; internal set; }
    }
}
