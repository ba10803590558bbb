// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a record of typed values stored in a dictionary.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Xrecord : DBObject
    {
        public ResultBuffer Data { get; set; }
    }
}
