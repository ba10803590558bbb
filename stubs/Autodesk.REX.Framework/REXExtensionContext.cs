// Stand-in for the extension framework (Autodesk.REX.Framework): how a run of an extension was started.
using System;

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
            public string RunContext = "";

            /// <summary>The standard run context the text names; none (null) when it names none.</summary>
            public REXStandardRunContext? StandardRunContext
            {
                get { return Enum.IsDefined(typeof(REXStandardRunContext), RunContext) ? (REXStandardRunContext)Enum.Parse(typeof(REXStandardRunContext), RunContext) : (REXStandardRunContext?)null; }
            }
        }

        public ControlData Control = new ControlData();
    }
}
