// Stand-in for the CAD host's .NET API. (ApplicationServices): the host application.
using System;
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Application
    {
        /// <summary>Version of the host program.</summary>
        public static Version Version
        {
            get { return new Version(24, 0); }
        }
    }
}
