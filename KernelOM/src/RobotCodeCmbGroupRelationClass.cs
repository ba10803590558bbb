/*
 * Wraps a COM table of rows addressed by row index. Each row carries an IRobotCodeCmbOperator and
 * group numbers addressed by a second index. NewRow takes an operator and returns an int, and the
 * other members read or change a row's operator and groups, or remove rows.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("61732CC1-0A3F-49E7-81E9-0415C9496636")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbGroupRelationClass : IRobotCodeCmbGroupRelation, RobotCodeCmbGroupRelation {
        [DispId(0x60020002)] public extern virtual int GetGroupCount([In] int row_idx);
        [DispId(0x60020003)] public extern virtual int GetGroup([In] int row_idx, [In] int grp_idx);
        /// <summary>
        /// grp_idx picks a position within the row, while grp_number is the value stored there;
        /// these are two separate ints.
        /// </summary>
        [DispId(0x60020004)] public extern virtual void SetGroup([In] int row_idx, [In] int grp_idx, [In] int grp_number);
        [DispId(0x60020005)] public extern virtual void AddGroup([In] int row_idx, [In] int grp_number);
        [DispId(0x60020006)] public extern virtual void SetOperator([In] int row_idx, [In] IRobotCodeCmbOperator oper_id);
        [DispId(0x60020007)] public extern virtual IRobotCodeCmbOperator GetOperator([In] int row_idx);
        [DispId(0x60020008)] public extern virtual int NewRow([In] IRobotCodeCmbOperator oper_id);
        [DispId(0x60020009)] public extern virtual void RemoveRow([In] int row_idx);
        [DispId(0x6002000A)] public extern virtual void Clear();
    }
}
