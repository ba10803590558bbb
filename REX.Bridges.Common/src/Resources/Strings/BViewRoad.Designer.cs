namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BViewRoad {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BViewRoad() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.BViewRoad", typeof(BViewRoad).Assembly);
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

        public static string ViewRoadAbutment {
            get {
                return ResourceManager.GetString("ViewRoadAbutment", resourceCulture);
            }
        }

        public static string ViewRoadAxisXName {
            get {
                return ResourceManager.GetString("ViewRoadAxisXName", resourceCulture);
            }
        }

        public static string ViewRoadLegend_Road {
            get {
                return ResourceManager.GetString("ViewRoadLegend_Road", resourceCulture);
            }
        }

        public static string ViewRoadLegend_RoadProfile {
            get {
                return ResourceManager.GetString("ViewRoadLegend_RoadProfile", resourceCulture);
            }
        }

        public static string ViewRoadLegend_TerainProfile {
            get {
                return ResourceManager.GetString("ViewRoadLegend_TerainProfile", resourceCulture);
            }
        }

        public static string ViewRoadLength {
            get {
                return ResourceManager.GetString("ViewRoadLength", resourceCulture);
            }
        }

        public static string ViewRoadMarkerFree {
            get {
                return ResourceManager.GetString("ViewRoadMarkerFree", resourceCulture);
            }
        }

        public static string ViewRoadNonName {
            get {
                return ResourceManager.GetString("ViewRoadNonName", resourceCulture);
            }
        }

        public static string ViewRoadPier {
            get {
                return ResourceManager.GetString("ViewRoadPier", resourceCulture);
            }
        }

        public static string ViewRoadStations {
            get {
                return ResourceManager.GetString("ViewRoadStations", resourceCulture);
            }
        }

        public static string ViewRoadTrim {
            get {
                return ResourceManager.GetString("ViewRoadTrim", resourceCulture);
            }
        }
    }
}
