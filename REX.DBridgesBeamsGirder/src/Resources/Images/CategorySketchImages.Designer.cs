namespace REX.DBridgesBeamsGirder.Resources.Images {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CategorySketchImages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CategorySketchImages() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DBridgesBeamsGirder.Resources.Images.CategorySketchImages", typeof(CategorySketchImages).Assembly);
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

        internal static System.Drawing.Bitmap CategorySketchImage_AbutmentAbutmentSet {
            get {
                object obj = ResourceManager.GetObject("CategorySketchImage_AbutmentAbutmentSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CategorySketchImage_AbutmentPierSet {
            get {
                object obj = ResourceManager.GetObject("CategorySketchImage_AbutmentPierSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CategorySketchImage_Bearings {
            get {
                object obj = ResourceManager.GetObject("CategorySketchImage_Bearings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CategorySketchImage_PierAbutmentSet {
            get {
                object obj = ResourceManager.GetObject("CategorySketchImage_PierAbutmentSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CategorySketchImage_PierNoSlope {
            get {
                object obj = ResourceManager.GetObject("CategorySketchImage_PierNoSlope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CategorySketchImage_PierPierSet {
            get {
                object obj = ResourceManager.GetObject("CategorySketchImage_PierPierSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CategorySketchImage_PierTwoSlopes {
            get {
                object obj = ResourceManager.GetObject("CategorySketchImage_PierTwoSlopes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
