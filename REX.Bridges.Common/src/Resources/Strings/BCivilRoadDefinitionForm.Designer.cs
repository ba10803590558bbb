namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class BCivilRoadDefinitionForm {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BCivilRoadDefinitionForm() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
            if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.BCivilRoadDefinitionForm", typeof(BCivilRoadDefinitionForm).Assembly);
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

        public static string CaptionNoBridgeSelected {
            get {
                return ResourceManager.GetString("CaptionNoBridgeSelected", resourceCulture);
            }
        }

        public static string SelectionContainsNoBridgePleaseSelectAnother {
            get {
                return ResourceManager.GetString("SelectionContainsNoBridgePleaseSelectAnother", resourceCulture);
            }
        }

        public static string unit_CM {
            get {
                return ResourceManager.GetString("unit_CM", resourceCulture);
            }
        }

        public static string unit_DM {
            get {
                return ResourceManager.GetString("unit_DM", resourceCulture);
            }
        }

        public static string unit_Foot {
            get {
                return ResourceManager.GetString("unit_Foot", resourceCulture);
            }
        }

        public static string unit_Inch {
            get {
                return ResourceManager.GetString("unit_Inch", resourceCulture);
            }
        }

        public static string unit_KM {
            get {
                return ResourceManager.GetString("unit_KM", resourceCulture);
            }
        }

        public static string unit_M {
            get {
                return ResourceManager.GetString("unit_M", resourceCulture);
            }
        }

        public static string unit_Mile {
            get {
                return ResourceManager.GetString("unit_Mile", resourceCulture);
            }
        }

        public static string unit_MM {
            get {
                return ResourceManager.GetString("unit_MM", resourceCulture);
            }
        }

        public static string unit_Yard {
            get {
                return ResourceManager.GetString("unit_Yard", resourceCulture);
            }
        }
    }
}
