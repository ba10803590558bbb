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

        #region BXyz

        /// <summary>
        /// The point as a vector of the CAD host's geometry, coordinates unchanged.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Vector3d AsVector3d(this BXyz value)
        {
            return new Autodesk.AutoCAD.Geometry.Vector3d(value.X, value.Y, value.Z);
        }

        #endregion
    }
}
