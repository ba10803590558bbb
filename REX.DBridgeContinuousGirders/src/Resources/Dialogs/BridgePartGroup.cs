using System.Collections.Generic;

namespace REX.DBridgeContinuousGirders.Resources.Dialogs
{
    /// <summary>
    /// A menu group of part pages (superstructure, substructure).
    /// </summary>
    public class BridgePartGroup
    {
        public string MenuName { get; set; }

        public string MenuDescription { get; set; }

        public List<BridgePartsControl> Parts { get; set; }
    }
}
