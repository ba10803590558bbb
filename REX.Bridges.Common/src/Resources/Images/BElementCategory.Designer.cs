namespace REX.Bridges.Common.Resources.Images {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BElementCategory {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BElementCategory() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Images.BElementCategory", typeof(BElementCategory).Assembly);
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

        public static System.Drawing.Bitmap Abutment_Type_NoWings {
            get {
                object obj = ResourceManager.GetObject("Abutment_Type_NoWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Abutment_Type_WithWings {
            get {
                object obj = ResourceManager.GetObject("Abutment_Type_WithWings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Barrier_Sloped {
            get {
                object obj = ResourceManager.GetObject("Barrier_Sloped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Barrier_Unsloped {
            get {
                object obj = ResourceManager.GetObject("Barrier_Unsloped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Deck_ConstHeight {
            get {
                object obj = ResourceManager.GetObject("Deck_ConstHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Deck_Flat {
            get {
                object obj = ResourceManager.GetObject("Deck_Flat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Deck_VariableHeight {
            get {
                object obj = ResourceManager.GetObject("Deck_VariableHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_Concrete {
            get {
                object obj = ResourceManager.GetObject("Girder_Concrete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_ConstantHeight {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_ConstantHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_VariableHeight_FiveLinearSegments {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_VariableHeight_FiveLinearSegments", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_VariableHeight_OneCurveBeam {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_VariableHeight_OneCurveBeam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_VariableHeight_OneLinearSegment {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_VariableHeight_OneLinearSegment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_VariableHeight_ThreeLinearSegments {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_VariableHeight_ThreeLinearSegments", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_VariableHeight_TwoArcBeam {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_VariableHeight_TwoArcBeam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_VariableHeight_TwoArcs {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_VariableHeight_TwoArcs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_HeightType_VariableHeight_TwoLines {
            get {
                object obj = ResourceManager.GetObject("Girder_HeightType_VariableHeight_TwoLines", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_NonSymmetric {
            get {
                object obj = ResourceManager.GetObject("Girder_NonSymmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_Steel {
            get {
                object obj = ResourceManager.GetObject("Girder_Steel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Girder_Symmetric {
            get {
                object obj = ResourceManager.GetObject("Girder_Symmetric", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GirdersPositioning_SideOffsetsEqual {
            get {
                object obj = ResourceManager.GetObject("GirdersPositioning_SideOffsetsEqual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GirdersPositioning_SideOffsetsManual {
            get {
                object obj = ResourceManager.GetObject("GirdersPositioning_SideOffsetsManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GirdersSpacing_CalculatedBySideOffsets {
            get {
                object obj = ResourceManager.GetObject("GirdersSpacing_CalculatedBySideOffsets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GirdersSpacing_GivenAtSpans {
            get {
                object obj = ResourceManager.GetObject("GirdersSpacing_GivenAtSpans", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap GirdersSpacing_GivenAtSupports {
            get {
                object obj = ResourceManager.GetObject("GirdersSpacing_GivenAtSupports", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Haunch_Angle {
            get {
                object obj = ResourceManager.GetObject("Haunch_Angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Haunch_AngleAndStraight {
            get {
                object obj = ResourceManager.GetObject("Haunch_AngleAndStraight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Haunch_Straight {
            get {
                object obj = ResourceManager.GetObject("Haunch_Straight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Roadway_ConstHeight {
            get {
                object obj = ResourceManager.GetObject("Roadway_ConstHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Roadway_VariableHeight {
            get {
                object obj = ResourceManager.GetObject("Roadway_VariableHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Slope_Type_NoSlope {
            get {
                object obj = ResourceManager.GetObject("Slope_Type_NoSlope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Slope_Type_OneSlope {
            get {
                object obj = ResourceManager.GetObject("Slope_Type_OneSlope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Slope_Type_TwoSlopes {
            get {
                object obj = ResourceManager.GetObject("Slope_Type_TwoSlopes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
