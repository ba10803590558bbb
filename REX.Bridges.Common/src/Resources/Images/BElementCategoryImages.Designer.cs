namespace REX.Bridges.Common.Resources.Images {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BElementCategoryImages {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BElementCategoryImages() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Images.BElementCategoryImages", typeof(BElementCategoryImages).Assembly);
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

        public static System.Drawing.Bitmap CategoryImage_Abutment_NoSlope {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Abutment_NoSlope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Abutment_NoSlopeWithWings {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Abutment_NoSlopeWithWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Abutment_TwoSlopes {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Abutment_TwoSlopes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Abutment_TwoSlopesWithWings {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Abutment_TwoSlopesWithWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Barrier_Sloped {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Barrier_Sloped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Barrier_Unsloped {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Barrier_Unsloped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Bearings_Double {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Bearings_Double", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Bearings_Single {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Bearings_Single", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_DeckWithHaunches_AngleOnly {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_DeckWithHaunches_AngleOnly", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_DeckWithHaunches_Straight {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_DeckWithHaunches_Straight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_DeckWithHaunches_StraightAndAngle {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_DeckWithHaunches_StraightAndAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Deck_ConstantHeight {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Deck_ConstantHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Deck_Flat {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Deck_Flat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Deck_VariableHeight {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Deck_VariableHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_Concrete {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_Concrete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_FiveLinearSegments_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_FiveLinearSegments_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_FiveLinearSegments_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_FiveLinearSegments_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_FixedAngle_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_FixedAngle_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_FixedAngle_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_FixedAngle_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_OneCurve_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_OneCurve_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_OneCurve_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_OneCurve_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_OneLinear_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_OneLinear_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_OneLinear_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_OneLinear_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_ThreeLinearSegments_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_ThreeLinearSegments_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_ThreeLinearSegments_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_ThreeLinearSegments_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_TwoArcBeam_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_TwoArcBeam_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_TwoArcBeam_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_TwoArcBeam_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_TwoArcSegments_SteelNonSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_TwoArcSegments_SteelNonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Girder_TwoArcSegments_SteelSymmetric {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Girder_TwoArcSegments_SteelSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Pier_NoSlope {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Pier_NoSlope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Pier_TwoSlopes {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Pier_TwoSlopes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Roadway_ConstantHeight {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Roadway_ConstantHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CategoryImage_Roadway_VariableHeight {
            get {
                object obj = ResourceManager.GetObject("CategoryImage_Roadway_VariableHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
