namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BExtensionErrors {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BExtensionErrors() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.BExtensionErrors", typeof(BExtensionErrors).Assembly);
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

        public static string BridgeCreatedByAnotherExtension_BridgeExtensionName {
            get {
                return ResourceManager.GetString("BridgeCreatedByAnotherExtension_BridgeExtensionName", resourceCulture);
            }
        }

        public static string CouldNotFindUserPreferencesFile {
            get {
                return ResourceManager.GetString("CouldNotFindUserPreferencesFile", resourceCulture);
            }
        }

        public static string CouldNotFoundFamilyFile {
            get {
                return ResourceManager.GetString("CouldNotFoundFamilyFile", resourceCulture);
            }
        }

        public static string CouldNotFoundFamilyFileDefaultFamilyFileWillBeUsed {
            get {
                return ResourceManager.GetString("CouldNotFoundFamilyFileDefaultFamilyFileWillBeUsed", resourceCulture);
            }
        }

        public static string CouldNotFoundFamilyXmlFile {
            get {
                return ResourceManager.GetString("CouldNotFoundFamilyXmlFile", resourceCulture);
            }
        }

        public static string CouldNotLoadDataUnsupportedVersion {
            get {
                return ResourceManager.GetString("CouldNotLoadDataUnsupportedVersion", resourceCulture);
            }
        }

        public static string CouldNotLoadUserPreferences {
            get {
                return ResourceManager.GetString("CouldNotLoadUserPreferences", resourceCulture);
            }
        }

        public static string ExtensionCantBeRunFromWithinFamilyFile {
            get {
                return ResourceManager.GetString("ExtensionCantBeRunFromWithinFamilyFile", resourceCulture);
            }
        }

        public static string ExtensionCantBeRunInDemoMode {
            get {
                return ResourceManager.GetString("ExtensionCantBeRunInDemoMode", resourceCulture);
            }
        }

        public static string ExtensionStartedWithMoreThanOneRoadObjectsSelected {
            get {
                return ResourceManager.GetString("ExtensionStartedWithMoreThanOneRoadObjectsSelected", resourceCulture);
            }
        }

        public static string ExtensionStartedWithoutAnyRoadObjectSelected {
            get {
                return ResourceManager.GetString("ExtensionStartedWithoutAnyRoadObjectSelected", resourceCulture);
            }
        }

        public static string ExtensionWasUnableToCreateBridgeWrongRoadGeometry {
            get {
                return ResourceManager.GetString("ExtensionWasUnableToCreateBridgeWrongRoadGeometry", resourceCulture);
            }
        }

        public static string InvalidRXDFile {
            get {
                return ResourceManager.GetString("InvalidRXDFile", resourceCulture);
            }
        }

        public static string RevitIsInstallWithoutServisPack {
            get {
                return ResourceManager.GetString("RevitIsInstallWithoutServisPack", resourceCulture);
            }
        }

        public static string RevitWasUnableToCreateLoftFormFor {
            get {
                return ResourceManager.GetString("RevitWasUnableToCreateLoftFormFor", resourceCulture);
            }
        }

        public static string SerializationInfoDoesNotContaintEntry_Name {
            get {
                return ResourceManager.GetString("SerializationInfoDoesNotContaintEntry_Name", resourceCulture);
            }
        }

        public static string BarrierOrDeckLoftedSolidCreationFailed {
            get {
                return ResourceManager.GetString("BarrierOrDeckLoftedSolidCreationFailed", resourceCulture);
            }
        }

        public static string CivilUnableToSerializeBridgeData {
            get {
                return ResourceManager.GetString("CivilUnableToSerializeBridgeData", resourceCulture);
            }
        }

        public static string CivilUnableToSerializeBridgeDescription {
            get {
                return ResourceManager.GetString("CivilUnableToSerializeBridgeDescription", resourceCulture);
            }
        }
    }
}
