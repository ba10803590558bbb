using System;
using REX.Bridges.Common.Bridge.ElementCategory;

namespace REX.Bridges.Common.Bridge.Interfaces
{
    /// <summary>
    /// Describes one change of an element's data: which kind of data changed and its new value
    /// (the parameter, the category or the family and type names).
    /// </summary>
    public class DBridgeDataChangedEventArgs : EventArgs
    {
        public DBridgeDataChangedEventArgs(DBridgeDataChangeType dataChangeType, IBParameter parameter, BElementCategory category, string familyName, string familyTypeName)
        {
            DataChangeType = dataChangeType;
            Parameter = parameter;
            Category = category;
            FamilyName = familyName;
            FamilyTypeName = familyTypeName;
        }

        public DBridgeDataChangeType DataChangeType { get; private set; }

        public IBParameter Parameter { get; private set; }

        public BElementCategory Category { get; private set; }

        public string FamilyName { get; private set; }

        public string FamilyTypeName { get; private set; }
    }
}
