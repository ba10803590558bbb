namespace REX.Bridges.Common
{
    /// <summary>
    /// The string resources under the short name the code outside the resource namespace uses
    /// (Strings.BParameterSymbol.X): each nested class exposes the static members of the resource
    /// class of that name.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Each nested class only derives from the resource class of the same name, so that class's
        /// static string members are reachable as Strings.Name.Member. The private constructor
        /// keeps the nested class from being instantiated.
        /// </summary>
        public class BCivilIntegration : Resources.Strings.BCivilIntegration { private BCivilIntegration() { } }

        internal class BCivilRoadDefinitionForm : Resources.Strings.BCivilRoadDefinitionForm { private BCivilRoadDefinitionForm() { } }

        public class BElementCategory : Resources.Strings.BElementCategory { private BElementCategory() { } }

        public class BElementControls : Resources.Strings.BElementControls { private BElementControls() { } }

        public class BExtensionErrors : Resources.Strings.BExtensionErrors { private BExtensionErrors() { } }

        public class BExtensionProgress : Resources.Strings.BExtensionProgress { private BExtensionProgress() { } }

        public class BParameter : Resources.Strings.BParameter { private BParameter() { } }

        public class BParameterSymbol : Resources.Strings.BParameterSymbol { private BParameterSymbol() { } }

        public class BViewRoad : Resources.Strings.BViewRoad { private BViewRoad() { } }

        public class Bridge : Resources.Strings.Bridge { private Bridge() { } }

        public class Formats : Resources.Strings.Formats { private Formats() { } }

        /// <summary>
        /// Exposes the corner and edge position names, from TopLeft through BottomRight, read from
        /// the StringsExtraction resources.
        /// </summary>
        public class StringsExtraction : Resources.Strings.StringsExtraction { private StringsExtraction() { } }

        internal class Texts : Resources.Strings.Texts { private Texts() { } }

        public class Validation : Resources.Strings.Validation { private Validation() { } }
    }
}
