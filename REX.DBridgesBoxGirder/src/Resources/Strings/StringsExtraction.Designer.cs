namespace REX.DBridgesBoxGirder.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringsExtraction {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringsExtraction() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DBridgesBoxGirder.Resources.Strings.StringsExtraction", typeof(StringsExtraction).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string BottomLeftBoxName {
            get {
                return ResourceManager.GetString("BottomLeftBoxName", resourceCulture);
            }
        }

        internal static string BottomLeftOverhangName {
            get {
                return ResourceManager.GetString("BottomLeftOverhangName", resourceCulture);
            }
        }

        internal static string BottomRightBoxName {
            get {
                return ResourceManager.GetString("BottomRightBoxName", resourceCulture);
            }
        }

        internal static string BottomRightOverhangName {
            get {
                return ResourceManager.GetString("BottomRightOverhangName", resourceCulture);
            }
        }

        internal static string TopCenterName {
            get {
                return ResourceManager.GetString("TopCenterName", resourceCulture);
            }
        }

        internal static string TopLeftBoxName {
            get {
                return ResourceManager.GetString("TopLeftBoxName", resourceCulture);
            }
        }

        internal static string TopLeftOverhangName {
            get {
                return ResourceManager.GetString("TopLeftOverhangName", resourceCulture);
            }
        }

        internal static string TopRightBoxName {
            get {
                return ResourceManager.GetString("TopRightBoxName", resourceCulture);
            }
        }

        internal static string TopRightOverhangName {
            get {
                return ResourceManager.GetString("TopRightOverhangName", resourceCulture);
            }
        }
    }
}
