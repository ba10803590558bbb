namespace REX.Bridges.Common.Utilities
{
    public static class BExCivil3D
    {
        #region System.Drawing.Color

        /// <summary>
        /// Converts a Windows Forms colour to the AutoCAD colour type used by Civil 3D.
        /// </summary>
        public static Autodesk.AutoCAD.Colors.Color AsCivil(this System.Drawing.Color value)
        {
            return Autodesk.AutoCAD.Colors.Color.FromColor(value);
        }

        #endregion
    }
}
