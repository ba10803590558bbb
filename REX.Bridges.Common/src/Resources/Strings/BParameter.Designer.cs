namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BParameter {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BParameter() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.BParameter", typeof(BParameter).Assembly);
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

        public static string Abutment_BackWallDepth {
            get {
                return ResourceManager.GetString("Abutment_BackWallDepth", resourceCulture);
            }
        }

        public static string Abutment_BackWallHeight {
            get {
                return ResourceManager.GetString("Abutment_BackWallHeight", resourceCulture);
            }
        }

        public static string Abutment_BackWallLeftSlope {
            get {
                return ResourceManager.GetString("Abutment_BackWallLeftSlope", resourceCulture);
            }
        }

        public static string Abutment_BackWallLeftSlopeAngle {
            get {
                return ResourceManager.GetString("Abutment_BackWallLeftSlopeAngle", resourceCulture);
            }
        }

        public static string Abutment_BackWallRightSlope {
            get {
                return ResourceManager.GetString("Abutment_BackWallRightSlope", resourceCulture);
            }
        }

        public static string Abutment_BackWallRightSlopeAngle {
            get {
                return ResourceManager.GetString("Abutment_BackWallRightSlopeAngle", resourceCulture);
            }
        }

        public static string Abutment_BearingWallHeight {
            get {
                return ResourceManager.GetString("Abutment_BearingWallHeight", resourceCulture);
            }
        }

        public static string Abutment_BentDepth1 {
            get {
                return ResourceManager.GetString("Abutment_BentDepth1", resourceCulture);
            }
        }

        public static string Abutment_BentDistance {
            get {
                return ResourceManager.GetString("Abutment_BentDistance", resourceCulture);
            }
        }

        public static string Abutment_DeckOffset {
            get {
                return ResourceManager.GetString("Abutment_DeckOffset", resourceCulture);
            }
        }

        public static string Abutment_Depth {
            get {
                return ResourceManager.GetString("Abutment_Depth", resourceCulture);
            }
        }

        public static string Abutment_WingWallHeight {
            get {
                return ResourceManager.GetString("Abutment_WingWallHeight", resourceCulture);
            }
        }

        public static string Abutment_WingWallLeft_Angle {
            get {
                return ResourceManager.GetString("Abutment_WingWallLeft_Angle", resourceCulture);
            }
        }

        public static string Abutment_WingWallLength {
            get {
                return ResourceManager.GetString("Abutment_WingWallLength", resourceCulture);
            }
        }

        public static string Abutment_WingWallOffsetBottom {
            get {
                return ResourceManager.GetString("Abutment_WingWallOffsetBottom", resourceCulture);
            }
        }

        public static string Abutment_WingWallRight_Angle {
            get {
                return ResourceManager.GetString("Abutment_WingWallRight_Angle", resourceCulture);
            }
        }

        public static string Abutment_WingWallThickness {
            get {
                return ResourceManager.GetString("Abutment_WingWallThickness", resourceCulture);
            }
        }
    }
}
