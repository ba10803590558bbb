// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the options of a loft (made with LoftOptionsBuilder).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LoftOptions
    {
        public LoftOptionsNormalOption NormalOption { get; internal set; }

        public bool VirtualGuide { get; internal set; }

        public bool NoTwist { get; internal set; }
    }
}
