namespace REX.DBridgesBeamsGirder.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BridgeLayoutControl {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BridgeLayoutControl() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DBridgesBeamsGirder.Resources.Strings.BridgeLayoutControl", typeof(BridgeLayoutControl).Assembly);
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

        internal static string Columnheader_Azimuth {
            get {
                return ResourceManager.GetString("Columnheader_Azimuth", resourceCulture);
            }
        }

        internal static string Columnheader_GroundElevation {
            get {
                return ResourceManager.GetString("Columnheader_GroundElevation", resourceCulture);
            }
        }

        internal static string Columnheader_Index {
            get {
                return ResourceManager.GetString("Columnheader_Index", resourceCulture);
            }
        }

        internal static string Columnheader_PGLToGroundDistance {
            get {
                return ResourceManager.GetString("Columnheader_PGLToGroundDistance", resourceCulture);
            }
        }

        internal static string Columnheader_SkewAngle {
            get {
                return ResourceManager.GetString("Columnheader_SkewAngle", resourceCulture);
            }
        }

        internal static string Columnheader_Station {
            get {
                return ResourceManager.GetString("Columnheader_Station", resourceCulture);
            }
        }
    }
}
