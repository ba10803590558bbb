namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Formats {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Formats() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.Formats", typeof(Formats).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string BBridge_Name {
            get {
                return ResourceManager.GetString("BBridge_Name", resourceCulture);
            }
        }

        public static string BElementRevitMass_MassFamilyName {
            get {
                return ResourceManager.GetString("BElementRevitMass_MassFamilyName", resourceCulture);
            }
        }

        public static string BParameterControl_Symbol {
            get {
                return ResourceManager.GetString("BParameterControl_Symbol", resourceCulture);
            }
        }

        public static string BXyz {
            get {
                return ResourceManager.GetString("BXyz", resourceCulture);
            }
        }

        public static string RoadPart_ObjectName {
            get {
                return ResourceManager.GetString("RoadPart_ObjectName", resourceCulture);
            }
        }
    }
}
