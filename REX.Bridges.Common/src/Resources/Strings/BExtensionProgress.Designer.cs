namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BExtensionProgress {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BExtensionProgress() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.BExtensionProgress", typeof(BExtensionProgress).Assembly);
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

        public static string ClosingTemporaryDocumentIndexOfCount_HeaderText {
            get {
                return ResourceManager.GetString("ClosingTemporaryDocumentIndexOfCount_HeaderText", resourceCulture);
            }
        }

        public static string ClosingTemporaryDocumentIndexOfCount_Text {
            get {
                return ResourceManager.GetString("ClosingTemporaryDocumentIndexOfCount_Text", resourceCulture);
            }
        }

        public static string CreatingBridgeElement_HeaderText {
            get {
                return ResourceManager.GetString("CreatingBridgeElement_HeaderText", resourceCulture);
            }
        }

        public static string CreatingBridgeElement_Text {
            get {
                return ResourceManager.GetString("CreatingBridgeElement_Text", resourceCulture);
            }
        }

        public static string CreatingFamilyDocument_HeaderText {
            get {
                return ResourceManager.GetString("CreatingFamilyDocument_HeaderText", resourceCulture);
            }
        }

        public static string CreatingFamilyDocument_Text {
            get {
                return ResourceManager.GetString("CreatingFamilyDocument_Text", resourceCulture);
            }
        }

        public static string CreatingFamilyInstance_HeaderText {
            get {
                return ResourceManager.GetString("CreatingFamilyInstance_HeaderText", resourceCulture);
            }
        }

        public static string CreatingFamilyInstance_Text {
            get {
                return ResourceManager.GetString("CreatingFamilyInstance_Text", resourceCulture);
            }
        }

        public static string UpdatingFamilyInstance_HeaderText {
            get {
                return ResourceManager.GetString("UpdatingFamilyInstance_HeaderText", resourceCulture);
            }
        }

        public static string UpdatingFamilyInstance_Text {
            get {
                return ResourceManager.GetString("UpdatingFamilyInstance_Text", resourceCulture);
            }
        }
    }
}
