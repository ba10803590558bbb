// Stand-in for the extension framework (Autodesk.REX.Framework): an extension data's version, mode and its
// binary-writer hooks.
using System.IO;

namespace Autodesk.REX.Framework
{
    public partial class REXData
    {
        /// <summary>The version the data is written in, and the version of the data last read.</summary>
        public int VersionCurrent { get; set; }
        public int VersionLoaded { get; protected set; }

        /// <summary>The host mode of the extension (from the context).</summary>
        public REXMode Mode
        {
            get { return ThisExtension.Context.Control.Mode; }
        }

        protected virtual void OnSetDefaults(REXUnitsSystemType UnitsSystem) { }

        protected virtual bool OnSave(ref BinaryWriter Data) { return true; }

        protected virtual bool OnLoad(ref BinaryReader Data) { return true; }
    }
}
