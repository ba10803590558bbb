// Stand-in for the extension framework (Autodesk.REX.Framework): how a run of an extension was started.
namespace Autodesk.REX.Framework
{
    public partial class REXExtensionContext
    {
        public enum REXStandardRunContext
        {
            New,
            File,
            Clear,
            Modify
        }

        public partial class ControlData
        {
            /// <summary>The run context's text; empty when the extension was started without one.</summary>
            public string RunContext = "New";
            public REXStandardRunContext StandardRunContext = REXStandardRunContext.New;
        }

        public ControlData Control = new ControlData();
    }
}
