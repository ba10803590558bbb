/*
 * Wraps COM generation parameters as three pairs of selection toggles. Deciding values,
 * combinations by index and combination types each have a setter taking a bool and a query
 * returning one. The class keeps no state, so each query reads its answer from the COM object.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("787A7D04-BCD4-4DBF-80D4-1B0E3686AA76")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbGenerationParamsClass : IRobotCodeCmbGenerationParams, RobotCodeCmbGenerationParams {
        [DispId(0x60020012)] public extern virtual void SelectDecidingValue([In] IRobotCodeCmbDecidingValueType dvalue, [In] bool _select);
        [DispId(0x60020013)] public extern virtual bool IsDecidingValueSelected([In] IRobotCodeCmbDecidingValueType dvalue);
        /// <summary>
        /// Unlike the other two pairs, this selection goes by integer combination index rather than
        /// by an enum value.
        /// </summary>
        [DispId(0x60020014)] public extern virtual void SelectCombination([In] int cmb_idx, [In] bool _select);
        [DispId(0x60020015)] public extern virtual bool IsCombinationSelected([In] int cmd_idx);
        [DispId(0x60020018)] public extern virtual void SelectCombinationType([In] IRobotCombinationType _cmb_type, [In] bool _select);
        [DispId(0x60020019)] public extern virtual bool IsCombinationTypeSelected([In] IRobotCombinationType _cmb_type);
    }
}
