/*
 * Holds one static method that accepts a mass family document; its body has no statements, so a
 * call changes nothing.
 */
using REX.Bridges.Common.Bridge;

using Autodesk.Revit.DB;


namespace REX.Bridges.Common.Utilities
{
    /// <summary>
    /// Describes Revit(2011) extensions.
    /// </summary>
    public static class BRevitUpdate1
    {
        #region Methods

        public static void SuppressLineTolaranceWarnings(Document massFamilyDocument)
        {
        }

        #endregion
    }
}
