namespace REX.DBridgesBeamsGirder.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Validation {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Validation() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DBridgesBeamsGirder.Resources.Strings.Validation", typeof(Validation).Assembly);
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

        internal static string ValidationText_AtTheEndOfSpan {
            get {
                return ResourceManager.GetString("ValidationText_AtTheEndOfSpan", resourceCulture);
            }
        }

        internal static string ValidationText_AtTheEndOfSpanSymbols {
            get {
                return ResourceManager.GetString("ValidationText_AtTheEndOfSpanSymbols", resourceCulture);
            }
        }

        internal static string ValidationText_AtTheStartOfSpan {
            get {
                return ResourceManager.GetString("ValidationText_AtTheStartOfSpan", resourceCulture);
            }
        }

        internal static string ValidationText_AtTheStartOfSpanSymbols {
            get {
                return ResourceManager.GetString("ValidationText_AtTheStartOfSpanSymbols", resourceCulture);
            }
        }

        internal static string ValidationText_GeometryConstraint {
            get {
                return ResourceManager.GetString("ValidationText_GeometryConstraint", resourceCulture);
            }
        }

        internal static string ValidationText_GirderMustNotExceedTheSupportCenterline {
            get {
                return ResourceManager.GetString("ValidationText_GirderMustNotExceedTheSupportCenterline", resourceCulture);
            }
        }

        internal static string ValidationText_HaunchMustBeAtLeastAsWideAsTopGirder {
            get {
                return ResourceManager.GetString("ValidationText_HaunchMustBeAtLeastAsWideAsTopGirder", resourceCulture);
            }
        }

        internal static string ValidationText_MiddleHeightShouldBeMin {
            get {
                return ResourceManager.GetString("ValidationText_MiddleHeightShouldBeMin", resourceCulture);
            }
        }

        internal static string ValidationText_SumOfAllHeights {
            get {
                return ResourceManager.GetString("ValidationText_SumOfAllHeights", resourceCulture);
            }
        }

        internal static string ValidationText_SumOfFixedLengths {
            get {
                return ResourceManager.GetString("ValidationText_SumOfFixedLengths", resourceCulture);
            }
        }
    }
}
