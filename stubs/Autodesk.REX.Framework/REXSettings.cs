// Stand-in for the extension framework (Autodesk.REX.Framework): the framework settings: regionals and installed modules, kept in the plain file
// REXSettings.xml next to the framework's assembly.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.REX.Framework
{
    public partial class REXSettings
    {
        private readonly REXEnvironment env;
        public List<REXRegional> Regionals = new List<REXRegional>();
        public List<REXModule> Modules = new List<REXModule>();

        public REXSettings(REXEnvironment environment)
        {
            env = environment;
        }

        public REXEnvironment GetEnv()
        {
            return env;
        }

        public static string FileName
        {
            get { return Path.Combine(REXEnvironment.FrameworkFolder, "REXSettings.xml"); }
        }

        internal void Load()
        {
            Regionals.Clear();
            Modules.Clear();
            if (!File.Exists(FileName))
                return;
            XElement root = XElement.Load(FileName);
            foreach (XElement r in root.Elements("Regional"))
                Regionals.Add(new REXRegional { Name = (string)r.Attribute("Name"), LCID = (int)r.Attribute("LCID") });
            foreach (XElement m in root.Elements("Module"))
                Modules.Add(new REXModule
                {
                    Name = (string)m.Attribute("Name"),
                    Text = (string)m.Attribute("Text") ?? (string)m.Attribute("Name"),
                    Category = (string)m.Attribute("Category") ?? "",
                    Assembly = (string)m.Attribute("Assembly"),
                    Class = (string)m.Attribute("Class"),
                    Image = (string)m.Attribute("Image") ?? ""
                });
        }

        internal void Save()
        {
            XElement root = new XElement("REXSettings",
                Regionals.Select(r => new XElement("Regional", new XAttribute("Name", r.Name), new XAttribute("LCID", r.LCID))),
                Modules.Select(m => new XElement("Module", new XAttribute("Name", m.Name), new XAttribute("Text", m.Text ?? ""),
                    new XAttribute("Category", m.Category ?? ""), new XAttribute("Assembly", m.Assembly ?? ""),
                    new XAttribute("Class", m.Class ?? ""), new XAttribute("Image", m.Image ?? ""))));
            root.Save(FileName);
        }
    }
}
