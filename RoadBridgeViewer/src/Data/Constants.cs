/*
 * Holds static viewer settings: a rounding digit count of 7 and a default line width of 2, both
 * changeable at runtime.
 */
namespace BrinoZa.Components.Viewer.Data
{
    
    public static class Constants
    {
        #region Fields
        public static int DoubleRoundValue = 7;
        private static double _DefaultLineWidth = 2;

        #endregion

        #region Properties
        public static double DefaultLineWidth
        {
            get { return _DefaultLineWidth; }
            set { _DefaultLineWidth = value; }
        }

        #endregion
    }
}
