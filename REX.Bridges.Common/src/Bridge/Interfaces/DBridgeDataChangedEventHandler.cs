namespace REX.Bridges.Common.Bridge.Interfaces
{
    /// <summary>
    /// Represents the kind of bridge data that has changed.
    /// </summary>
    public enum DBridgeDataChangeType
    {
        /// <summary>
        /// Which kind of data DBridgeDataChanged reports.
        /// </summary>
        Parameter = 0,
        Category,
        FamilyName,
        FamilyTypeName,
    }

    /// <summary>
    /// Handler type for DBridgeDataChanged.
    /// </summary>
    public delegate void DBridgeDataChangedEventHandler(object sender, DBridgeDataChangedEventArgs e);
}
