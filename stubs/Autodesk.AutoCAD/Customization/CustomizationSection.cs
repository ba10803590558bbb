// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a menu file (main or partial): its menu group,
// workspaces and the partial menu files it loads, read from and written to plain XML.
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.AutoCAD.Customization
{
    public partial class CustomizationSection : CustomizationElement
    {
        public CustomizationSection()
        {
            MenuGroup = new MenuGroup(this);
            Workspaces = new WorkspaceCollection();
            PartialCuiFiles = new PartialCuiFileCollection();
        }

        /// <summary>Reads the menu file; a name that is empty or no file gives an empty section bound to that name.</summary>
        public CustomizationSection(string fileName)
            : this()
        {
            CUIFileName = fileName ?? "";
            if (CUIFileName.Length == 0 || !File.Exists(NativePath(CUIFileName)))
                return;
            // This stub loads the menu file as one plain XML document, unlike the host, whose
            // .cuix menu files are zip packages that hold their XML parts.
            XElement root = XElement.Load(NativePath(CUIFileName));
            MenuGroupName = (string)root.Attribute("MenuGroupName") ?? "";
            XElement menuGroup = root.Element("MenuGroup") ?? new XElement("MenuGroup");
            foreach (XElement macroGroup in menuGroup.Elements("MacroGroup"))
            {
                MacroGroup group = new MacroGroup((string)macroGroup.Attribute("Name"), MenuGroup);
                foreach (XElement macro in macroGroup.Elements("MenuMacro"))
                {
                    MenuMacro menuMacro = new MenuMacro(group, (string)macro.Attribute("Name"), (string)macro.Attribute("Command"), (string)macro.Attribute("ElementID"), MacroType.Any);
                    menuMacro.macro.SmallImage = (string)macro.Attribute("SmallImage");
                    menuMacro.macro.LargeImage = (string)macro.Attribute("LargeImage");
                    group.MenuMacros.Add(menuMacro);
                }
            }
            RibbonRoot ribbon = MenuGroup.RibbonRoot;
            foreach (XElement tab in menuGroup.Elements("RibbonTabSource"))
                ribbon.RibbonTabSources.Add((RibbonTabSource)FromXml(tab, ribbon));
            foreach (XElement panel in menuGroup.Elements("RibbonPanelSource"))
                ribbon.RibbonPanelSources.Add((RibbonPanelSource)FromXml(panel, ribbon));
            foreach (XElement workspace in root.Elements("Workspace"))
            {
                Workspace ws = new Workspace(this) { Name = (string)workspace.Attribute("Name"), DefaultWorkspace = (bool?)workspace.Attribute("DefaultWorkspace") ?? false };
                foreach (XElement tab in workspace.Elements("WSRibbonTabSourceReference"))
                    ws.WorkspaceRibbonRoot.WorkspaceTabs.Add((WSRibbonTabSourceReference)FromXml(tab, ws.WorkspaceRibbonRoot));
                Workspaces.Add(ws);
            }
            foreach (XElement partial in root.Elements("PartialCuiFile"))
                PartialCuiFiles.Add((string)partial.Attribute("FileName"));
        }

        public string CUIFileName { get; private set; }

        /// <summary>The host takes either separator in a file name.</summary>
        internal static string NativePath(string fileName)
        {
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }

        public string CUIFileBaseName
        {
            get { return string.IsNullOrEmpty(CUIFileName) ? "" : Path.GetFileNameWithoutExtension(CUIFileName); }
        }

        public string MenuGroupName
        {
            get { return MenuGroup.Name; }
            set { MenuGroup.Name = value; }
        }

        public MenuGroup MenuGroup { get; private set; }

        public WorkspaceCollection Workspaces { get; private set; }

        public PartialCuiFileCollection PartialCuiFiles { get; private set; }

        /// <summary>Nothing is held back here: every change is already in the workspaces, so there is nothing to complete.</summary>
        public void UpdateWorkspaceComplete()
        {
        }

        public bool Save()
        {
            return SaveAs(CUIFileName);
        }

        public bool SaveAs(string fileName)
        {
            XElement menuGroup = new XElement("MenuGroup", new XAttribute("Name", MenuGroupName ?? ""),
                MenuGroup.MacroGroups.Select(g => new XElement("MacroGroup", new XAttribute("Name", g.Name),
                    g.MenuMacros.Select(m => new XElement("MenuMacro", new XAttribute("Name", m.macro.Name ?? ""), new XAttribute("Command", m.macro.Command ?? ""),
                        new XAttribute("ElementID", m.ElementID ?? ""), new XAttribute("SmallImage", m.macro.SmallImage ?? ""), new XAttribute("LargeImage", m.macro.LargeImage ?? ""))))),
                MenuGroup.RibbonRoot.RibbonTabSources.Select(t => t.ToXml()),
                MenuGroup.RibbonRoot.RibbonPanelSources.Select(p => p.ToXml()));
            XElement root = new XElement("CustomizationSection", new XAttribute("MenuGroupName", MenuGroupName ?? ""), menuGroup,
                Workspaces.Select(w => new XElement("Workspace", new XAttribute("Name", w.Name ?? ""), new XAttribute("DefaultWorkspace", w.DefaultWorkspace),
                    w.WorkspaceRibbonRoot.WorkspaceTabs.Select(t => t.ToXml()))),
                PartialCuiFiles.Select(f => new XElement("PartialCuiFile", new XAttribute("FileName", f))));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(NativePath(fileName))));
            // The stub writes plain XML under whatever name it is given, unlike the host, which
            // saves a .cuix menu file as a zip package.
            root.Save(NativePath(fileName));
            CUIFileName = fileName;
            return true;
        }
    }
}
