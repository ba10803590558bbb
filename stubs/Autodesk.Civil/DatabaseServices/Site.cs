// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a site (a group of alignments and parcels).
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Site : DBObject
    {
        public string Name { get; set; }
    }
}
