namespace REX.Bridges.Common.Resources.Strings {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Validation {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Validation() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
            if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.Bridges.Common.Resources.Strings.Validation", typeof(Validation).Assembly);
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

        public static string _DELETE_NOT_ENOUGH_SPACE_TO_POSITION_ELEMENTS {
            get {
                return ResourceManager.GetString("_DELETE_NOT_ENOUGH_SPACE_TO_POSITION_ELEMENTS", resourceCulture);
            }
        }

        public static string _DELETE_PGL_To_Ground_ValidationError {
            get {
                return ResourceManager.GetString("_DELETE_PGL_To_Ground_ValidationError", resourceCulture);
            }
        }

        public static string _DELETE_TopLevel_ValidationError {
            get {
                return ResourceManager.GetString("_DELETE_TopLevel_ValidationError", resourceCulture);
            }
        }

        public static string _DELETE_TXT_ISTOOBIG {
            get {
                return ResourceManager.GetString("_DELETE_TXT_ISTOOBIG", resourceCulture);
            }
        }

        public static string _DELETE_TXT_ISTOOSMALL {
            get {
                return ResourceManager.GetString("_DELETE_TXT_ISTOOSMALL", resourceCulture);
            }
        }

        public static string _DELETE_TXT_MAXLENGTHVALUEEXCEEDED {
            get {
                return ResourceManager.GetString("_DELETE_TXT_MAXLENGTHVALUEEXCEEDED", resourceCulture);
            }
        }

        public static string _DELETE_TXT_ROADWIDTH {
            get {
                return ResourceManager.GetString("_DELETE_TXT_ROADWIDTH", resourceCulture);
            }
        }

        public static string _DELETE_TXT_VALULEOFHEIGHTOUTOFBOUNDS {
            get {
                return ResourceManager.GetString("_DELETE_TXT_VALULEOFHEIGHTOUTOFBOUNDS", resourceCulture);
            }
        }

        public static string _DELETE_Validation_Calculated {
            get {
                return ResourceManager.GetString("_DELETE_Validation_Calculated", resourceCulture);
            }
        }

        public static string _DELETE_Validation_Change {
            get {
                return ResourceManager.GetString("_DELETE_Validation_Change", resourceCulture);
            }
        }

        public static string _DELETE_VALIDATION_ERROR {
            get {
                return ResourceManager.GetString("_DELETE_VALIDATION_ERROR", resourceCulture);
            }
        }

        public static string _DELETE_Validation_GroundElevation {
            get {
                return ResourceManager.GetString("_DELETE_Validation_GroundElevation", resourceCulture);
            }
        }

        public static string _DELETE_Validation_PGLLevel {
            get {
                return ResourceManager.GetString("_DELETE_Validation_PGLLevel", resourceCulture);
            }
        }

        public static string _DELETE_Validation_ToCorrectThis {
            get {
                return ResourceManager.GetString("_DELETE_Validation_ToCorrectThis", resourceCulture);
            }
        }

        public static string _DELETE_Validation_TopLevel {
            get {
                return ResourceManager.GetString("_DELETE_Validation_TopLevel", resourceCulture);
            }
        }

        public static string _DELETE_Validation_Value {
            get {
                return ResourceManager.GetString("_DELETE_Validation_Value", resourceCulture);
            }
        }

        public static string GroundLevelOffset_ValidationErrorDetails {
            get {
                return ResourceManager.GetString("GroundLevelOffset_ValidationErrorDetails", resourceCulture);
            }
        }

        public static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }

        public static string MinHeight_ValidationErrorDetails {
            get {
                return ResourceManager.GetString("MinHeight_ValidationErrorDetails", resourceCulture);
            }
        }

        public static string NOT_ENOUGH_SPACE_TO_POSITION_BEARINGS {
            get {
                return ResourceManager.GetString("NOT_ENOUGH_SPACE_TO_POSITION_BEARINGS", resourceCulture);
            }
        }

        public static string SHOULD_BE_BETWEEN {
            get {
                return ResourceManager.GetString("SHOULD_BE_BETWEEN", resourceCulture);
            }
        }

        public static string SHOULD_BE_DIFFERENT_FROM {
            get {
                return ResourceManager.GetString("SHOULD_BE_DIFFERENT_FROM", resourceCulture);
            }
        }

        public static string SHOULD_BE_EQUAL_TO {
            get {
                return ResourceManager.GetString("SHOULD_BE_EQUAL_TO", resourceCulture);
            }
        }

        public static string SHOULD_BE_GREATER_THAN {
            get {
                return ResourceManager.GetString("SHOULD_BE_GREATER_THAN", resourceCulture);
            }
        }

        public static string SHOULD_BE_GREATER_THAN_OR_EQAL {
            get {
                return ResourceManager.GetString("SHOULD_BE_GREATER_THAN_OR_EQAL", resourceCulture);
            }
        }

        public static string SHOULD_BE_LESS_THAN {
            get {
                return ResourceManager.GetString("SHOULD_BE_LESS_THAN", resourceCulture);
            }
        }

        public static string SHOULD_BE_LESS_THAN_OR_EQUAL {
            get {
                return ResourceManager.GetString("SHOULD_BE_LESS_THAN_OR_EQUAL", resourceCulture);
            }
        }

        public static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }

        public static string Validation_AllDimensionsMustBePositiveDetail {
            get {
                return ResourceManager.GetString("Validation_AllDimensionsMustBePositiveDetail", resourceCulture);
            }
        }

        public static string Validation_BearingMustBeLessThanBearingSeat {
            get {
                return ResourceManager.GetString("Validation_BearingMustBeLessThanBearingSeat", resourceCulture);
            }
        }

        public static string Validation_BearingSetCanNotBeEmpty {
            get {
                return ResourceManager.GetString("Validation_BearingSetCanNotBeEmpty", resourceCulture);
            }
        }

        public static string Validation_BearingsMustBePositionedOnSupport {
            get {
                return ResourceManager.GetString("Validation_BearingsMustBePositionedOnSupport", resourceCulture);
            }
        }

        public static string Validation_BetweenText {
            get {
                return ResourceManager.GetString("Validation_BetweenText", resourceCulture);
            }
        }

        public static string Validation_CalculatedValue {
            get {
                return ResourceManager.GetString("Validation_CalculatedValue", resourceCulture);
            }
        }

        public static string Validation_ChangeParametersToCorrectThis {
            get {
                return ResourceManager.GetString("Validation_ChangeParametersToCorrectThis", resourceCulture);
            }
        }

        public static string Validation_DeckMissingAtStation {
            get {
                return ResourceManager.GetString("Validation_DeckMissingAtStation", resourceCulture);
            }
        }

        public static string Validation_DeckTooNarrowDetails {
            get {
                return ResourceManager.GetString("Validation_DeckTooNarrowDetails", resourceCulture);
            }
        }

        public static string Validation_PositionOf {
            get {
                return ResourceManager.GetString("Validation_PositionOf", resourceCulture);
            }
        }

        public static string Validation_RoadEnd {
            get {
                return ResourceManager.GetString("Validation_RoadEnd", resourceCulture);
            }
        }

        public static string Validation_RoadStart {
            get {
                return ResourceManager.GetString("Validation_RoadStart", resourceCulture);
            }
        }

        public static string Validation_SupportsMustBeCorrectlyOrdered {
            get {
                return ResourceManager.GetString("Validation_SupportsMustBeCorrectlyOrdered", resourceCulture);
            }
        }

        public static string Validation_SupportsMustBePlacedWithinRoadBounds {
            get {
                return ResourceManager.GetString("Validation_SupportsMustBePlacedWithinRoadBounds", resourceCulture);
            }
        }

        public static string ValidationError_AlignmentOffsetsCauseDeckToBeTooNarrow {
            get {
                return ResourceManager.GetString("ValidationError_AlignmentOffsetsCauseDeckToBeTooNarrow", resourceCulture);
            }
        }

        public static string ValidationError_ContactVendor {
            get {
                return ResourceManager.GetString("ValidationError_ContactVendor", resourceCulture);
            }
        }

        public static string ValidationError_NotEnoughSpaceForBearingsAdvice {
            get {
                return ResourceManager.GetString("ValidationError_NotEnoughSpaceForBearingsAdvice", resourceCulture);
            }
        }

        public static string ValidationError_NotEnoughSpaceForOnSupportElementSet {
            get {
                return ResourceManager.GetString("ValidationError_NotEnoughSpaceForOnSupportElementSet", resourceCulture);
            }
        }

        public static string ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Advice {
            get {
                return ResourceManager.GetString("ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Advice", resourceCulture);
            }
        }

        public static string ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Expl {
            get {
                return ResourceManager.GetString("ValidationError_NotEnoughSpaceForOnSupportElementSetDetails_Expl", resourceCulture);
            }
        }
    }
}
