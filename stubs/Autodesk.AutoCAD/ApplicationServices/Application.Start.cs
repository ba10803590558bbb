// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): the running host: its
// documents (the same as ApplicationServices.Core's), system variables, COM application object
// and loaded partial menus.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Customization;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Application
    {
        private static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private static object acadApplication;
        internal static readonly List<CustomizationSection> PartialMenus = new List<CustomizationSection>();

        public static DocumentCollection DocumentManager
        {
            get { return Core.Application.DocumentManager; }
        }

        /// <summary>The host's COM application object.</summary>
        public static object AcadApplication
        {
            get { return acadApplication ?? (acadApplication = new Autodesk.AutoCAD.Interop.AcadApplication()); }
        }

        public static object GetSystemVariable(string name)
        {
            object value;
            if (!systemVariables.TryGetValue(name, out value))
                throw new ArgumentException("Unknown system variable: " + name);
            return value;
        }

        public static void SetSystemVariable(string name, object value)
        {
            systemVariables[name] = value;
        }

        /// <summary>Loads a partial menu file; loading one whose menu group is loaded already replaces it.</summary>
        public static void LoadPartialMenu(string fileName)
        {
            CustomizationSection section = new CustomizationSection(fileName);
            PartialMenus.RemoveAll(s => s.MenuGroupName == section.MenuGroupName);
            PartialMenus.Add(section);
            HostCommandLine.Out.WriteLine("Partial menu loaded: " + section.MenuGroupName + " (" + fileName + ")");
        }
    }
}
