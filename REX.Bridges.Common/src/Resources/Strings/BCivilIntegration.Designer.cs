namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BCivilIntegration {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BCivilIntegration() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.BCivilIntegration", typeof(BCivilIntegration).Assembly);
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

        public static string errorBaseLine {
            get {
                return ResourceManager.GetString("errorBaseLine", resourceCulture);
            }
        }

        public static string errorMessageADSKControlHeader {
            get {
                return ResourceManager.GetString("errorMessageADSKControlHeader", resourceCulture);
            }
        }

        public static string errorRegionNotSelected {
            get {
                return ResourceManager.GetString("errorRegionNotSelected", resourceCulture);
            }
        }

        public static string profilemustBeSet {
            get {
                return ResourceManager.GetString("profilemustBeSet", resourceCulture);
            }
        }

        public static string windowTitle {
            get {
                return ResourceManager.GetString("windowTitle", resourceCulture);
            }
        }

        public static string baselinePrefix {
            get {
                return ResourceManager.GetString("baselinePrefix", resourceCulture);
            }
        }

        public static string baselineSuffix {
            get {
                return ResourceManager.GetString("baselineSuffix", resourceCulture);
            }
        }

        public static string noBridgeSelected {
            get {
                return ResourceManager.GetString("noBridgeSelected", resourceCulture);
            }
        }

        public static string noCorridors {
            get {
                return ResourceManager.GetString("noCorridors", resourceCulture);
            }
        }

        public static string errorMessageBoxHeader {
            get {
                return ResourceManager.GetString("errorMessageBoxHeader", resourceCulture);
            }
        }
    }
}
