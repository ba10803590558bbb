// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the data of a macro: name, command text and images.
namespace Autodesk.AutoCAD.Customization
{
    public partial class Macro
    {
        public string Name { get; set; }
        public string Command { get; set; }
        public MacroType Type { get; set; }
        public string SmallImage { get; set; }
        public string LargeImage { get; set; }
    }
}
