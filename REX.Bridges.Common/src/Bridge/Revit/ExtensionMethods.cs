using Autodesk.Revit.DB;

namespace REX.Bridges.Common.Bridge.Revit
{
    /// <summary>
    /// Helpers on the BIM host's objects.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Saves the document to its file; false when saving fails.
        /// </summary>
        public static bool SaveEx(Document document)
        {
            if (document == null)
            {
                return false;
            }
            try
            {
                document.Save();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
