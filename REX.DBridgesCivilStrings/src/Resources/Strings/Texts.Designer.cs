namespace REX.DBridgesCivilStrings.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Texts {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.DBridgesCivilStrings.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ErrorName_AlignmentExists {
            get {
                return ResourceManager.GetString("ErrorName_AlignmentExists", resourceCulture);
            }
        }

        internal static string ErrorName_MissingLabelSetId {
            get {
                return ResourceManager.GetString("ErrorName_MissingLabelSetId", resourceCulture);
            }
        }

        internal static string ErrorName_MissingProfileLabelSetId {
            get {
                return ResourceManager.GetString("ErrorName_MissingProfileLabelSetId", resourceCulture);
            }
        }

        internal static string ErrorName_MissingProfileStyleId {
            get {
                return ResourceManager.GetString("ErrorName_MissingProfileStyleId", resourceCulture);
            }
        }

        internal static string ErrorName_MissingStyleId {
            get {
                return ResourceManager.GetString("ErrorName_MissingStyleId", resourceCulture);
            }
        }

        internal static string ErrorSerialization {
            get {
                return ResourceManager.GetString("ErrorSerialization", resourceCulture);
            }
        }

        internal static string ErrorText_AlitgnmentExists {
            get {
                return ResourceManager.GetString("ErrorText_AlitgnmentExists", resourceCulture);
            }
        }

        internal static string ErrorText_DuplicateFound {
            get {
                return ResourceManager.GetString("ErrorText_DuplicateFound", resourceCulture);
            }
        }

        internal static string ErrorText_MissingLabelSetId {
            get {
                return ResourceManager.GetString("ErrorText_MissingLabelSetId", resourceCulture);
            }
        }

        internal static string ErrorText_MissingProfileLabelSetId {
            get {
                return ResourceManager.GetString("ErrorText_MissingProfileLabelSetId", resourceCulture);
            }
        }

        internal static string ErrorText_MissingProfileStyleId {
            get {
                return ResourceManager.GetString("ErrorText_MissingProfileStyleId", resourceCulture);
            }
        }

        internal static string ErrorText_MissingStyleId {
            get {
                return ResourceManager.GetString("ErrorText_MissingStyleId", resourceCulture);
            }
        }

        internal static string ErrorText_MoreThanOneAlignmentWithTheSameName {
            get {
                return ResourceManager.GetString("ErrorText_MoreThanOneAlignmentWithTheSameName", resourceCulture);
            }
        }

        internal static string LayoutProfile {
            get {
                return ResourceManager.GetString("LayoutProfile", resourceCulture);
            }
        }

        internal static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
    }
}
