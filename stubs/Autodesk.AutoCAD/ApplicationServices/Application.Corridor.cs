// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): the host's version.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static partial class Application
    {
        /// <summary>Version of the host program.</summary>
        public static Version Version
        {
            get { return new Version(24, 0); }
        }
    }
}
