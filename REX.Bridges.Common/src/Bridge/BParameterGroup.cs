namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Group names of parameters that belong to one host only.
    /// </summary>
    public static class BParameterGroup
    {
        /// <summary>
        /// Parameters used only when the bridge is built in the CAD host.
        /// </summary>
        public const string Civil3D = "Civil3D";
    }
}
