// Stand-in for the extension framework (Autodesk.REX.Framework): the control part of a context.
namespace Autodesk.REX.Framework
{
    public partial class REXContextControl
    {
        public REXMode Mode;
        public REXControlMode ControlMode;
        public string EngineVersion = "";
        public string CultureInfoName = "en-US";
        public long Language = 1;
        public REXUnitsSystemType UnitsSystem;

        internal object MemberwiseCopy() { return MemberwiseClone(); }
    }
}
