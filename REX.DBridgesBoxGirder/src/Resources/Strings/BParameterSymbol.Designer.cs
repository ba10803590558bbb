namespace REX.DBridgesBoxGirder.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BParameterSymbol {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BParameterSymbol() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DBridgesBoxGirder.Resources.Strings.BParameterSymbol", typeof(BParameterSymbol).Assembly);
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

        internal static string LeftOverhang {
            get {
                return ResourceManager.GetString("LeftOverhang", resourceCulture);
            }
        }

        internal static string LeftTopOverhang {
            get {
                return ResourceManager.GetString("LeftTopOverhang", resourceCulture);
            }
        }

        internal static string NCells {
            get {
                return ResourceManager.GetString("NCells", resourceCulture);
            }
        }

        internal static string RightOverhang {
            get {
                return ResourceManager.GetString("RightOverhang", resourceCulture);
            }
        }

        internal static string RightTopOverhang {
            get {
                return ResourceManager.GetString("RightTopOverhang", resourceCulture);
            }
        }

        internal static string Thickness1 {
            get {
                return ResourceManager.GetString("Thickness1", resourceCulture);
            }
        }

        internal static string Thickness2 {
            get {
                return ResourceManager.GetString("Thickness2", resourceCulture);
            }
        }

        internal static string Width1 {
            get {
                return ResourceManager.GetString("Width1", resourceCulture);
            }
        }
    }
}
