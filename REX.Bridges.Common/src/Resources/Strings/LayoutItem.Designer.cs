namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LayoutItem {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LayoutItem() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.LayoutItem", typeof(LayoutItem).Assembly);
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

        public static string Abutments {
            get {
                return ResourceManager.GetString("Abutments", resourceCulture);
            }
        }

        public static string Barriers {
            get {
                return ResourceManager.GetString("Barriers", resourceCulture);
            }
        }

        public static string Bearings {
            get {
                return ResourceManager.GetString("Bearings", resourceCulture);
            }
        }

        public static string BridgeLayout {
            get {
                return ResourceManager.GetString("BridgeLayout", resourceCulture);
            }
        }

        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }

        public static string Decks {
            get {
                return ResourceManager.GetString("Decks", resourceCulture);
            }
        }

        public static string GirderType {
            get {
                return ResourceManager.GetString("GirderType", resourceCulture);
            }
        }

        public static string Girders {
            get {
                return ResourceManager.GetString("Girders", resourceCulture);
            }
        }

        public static string Piers {
            get {
                return ResourceManager.GetString("Piers", resourceCulture);
            }
        }

        public static string Roadways {
            get {
                return ResourceManager.GetString("Roadways", resourceCulture);
            }
        }

        public static string Substructure {
            get {
                return ResourceManager.GetString("Substructure", resourceCulture);
            }
        }

        public static string Superstructure {
            get {
                return ResourceManager.GetString("Superstructure", resourceCulture);
            }
        }
    }
}
