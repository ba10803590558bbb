namespace REX.Bridges.Common.Resources.Images {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CustomizableElementImages {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CustomizableElementImages() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Images.CustomizableElementImages", typeof(CustomizableElementImages).Assembly);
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

        public static System.Drawing.Bitmap Abutment_NoSlopeNoWings {
            get {
                object obj = ResourceManager.GetObject("Abutment_NoSlopeNoWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Abutment_NoSlopeWithWings {
            get {
                object obj = ResourceManager.GetObject("Abutment_NoSlopeWithWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Abutment_TwoSlopesNoWings {
            get {
                object obj = ResourceManager.GetObject("Abutment_TwoSlopesNoWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Abutment_TwoSlopesWithWings {
            get {
                object obj = ResourceManager.GetObject("Abutment_TwoSlopesWithWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Barrier_NoSlope {
            get {
                object obj = ResourceManager.GetObject("Barrier_NoSlope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Barrier_WithSlope {
            get {
                object obj = ResourceManager.GetObject("Barrier_WithSlope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Deck_SlabWithGirders_ConstHeight {
            get {
                object obj = ResourceManager.GetObject("Deck_SlabWithGirders_ConstHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Pier_NoSlopes {
            get {
                object obj = ResourceManager.GetObject("Pier_NoSlopes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Pier_TwoSlopes {
            get {
                object obj = ResourceManager.GetObject("Pier_TwoSlopes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
