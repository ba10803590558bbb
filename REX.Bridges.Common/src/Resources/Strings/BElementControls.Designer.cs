namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BElementControls {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BElementControls() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.BElementControls", typeof(BElementControls).Assembly);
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

        public static string AllParametersOK {
            get {
                return ResourceManager.GetString("AllParametersOK", resourceCulture);
            }
        }

        public static string BFamilyTypeControl_FamilyNameLabel {
            get {
                return ResourceManager.GetString("BFamilyTypeControl_FamilyNameLabel", resourceCulture);
            }
        }

        public static string BFamilyTypeControl_FamilyTypeNameLabel {
            get {
                return ResourceManager.GetString("BFamilyTypeControl_FamilyTypeNameLabel", resourceCulture);
            }
        }

        public static string CancelButton {
            get {
                return ResourceManager.GetString("CancelButton", resourceCulture);
            }
        }

        public static string CloseButton {
            get {
                return ResourceManager.GetString("CloseButton", resourceCulture);
            }
        }

        public static string OKButton {
            get {
                return ResourceManager.GetString("OKButton", resourceCulture);
            }
        }

        public static string BElementCheckBoxesControl_CopyFromFirstCheckBox {
            get {
                return ResourceManager.GetString("BElementCheckBoxesControl_CopyFromFirstCheckBox", resourceCulture);
            }
        }

        public static string BElementLinkLabelsControl_MoreParametersLinkLabel {
            get {
                return ResourceManager.GetString("BElementLinkLabelsControl_MoreParametersLinkLabel", resourceCulture);
            }
        }

        public static string DebugMenuItem {
            get {
                return ResourceManager.GetString("DebugMenuItem", resourceCulture);
            }
        }

        public static string RestoreDefaultsButton {
            get {
                return ResourceManager.GetString("RestoreDefaultsButton", resourceCulture);
            }
        }

        public static string ToolsMainMenuItem {
            get {
                return ResourceManager.GetString("ToolsMainMenuItem", resourceCulture);
            }
        }

        public static string UserPreferencesMenuItem {
            get {
                return ResourceManager.GetString("UserPreferencesMenuItem", resourceCulture);
            }
        }

        public static string ValidateMenuItem {
            get {
                return ResourceManager.GetString("ValidateMenuItem", resourceCulture);
            }
        }

        public static string ValidationsMainMenuItem {
            get {
                return ResourceManager.GetString("ValidationsMainMenuItem", resourceCulture);
            }
        }
    }
}
