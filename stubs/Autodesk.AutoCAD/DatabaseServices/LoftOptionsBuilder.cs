// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): builds loft options.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LoftOptionsBuilder
    {
        public LoftOptionsBuilder(LoftOptions options)
        {
            NormalOption = options.NormalOption;
            VirtualGuide = options.VirtualGuide;
            NoTwist = options.NoTwist;
        }

        public LoftOptionsNormalOption NormalOption { get; set; }

        public bool VirtualGuide { get; set; }

        public bool NoTwist { get; set; }

        /// <summary>New options with the builder's settings of this moment.</summary>
        public LoftOptions ToLoftOptions()
        {
            return new LoftOptions { NormalOption = NormalOption, VirtualGuide = VirtualGuide, NoTwist = NoTwist };
        }
    }
}
