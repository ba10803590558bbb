using System.Collections.Generic;

namespace REX.DBridgeContinuousGirders.Main
{
    /// <summary>
    /// Extension-method forms of Extension's static helpers.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// These only forward to the static methods on Extension, so the behaviour stays defined
        /// there.
        /// </summary>
        public static string DefaultCode(this IList<string> codes)
        {
            return Extension.DefaultCode(codes);
        }

        public static List<RoadDataModel.Road.CrossSection> GetSections(this RoadDataModel.Road.RoadPart road)
        {
            return Extension.GetSections(road);
        }
    }
}
