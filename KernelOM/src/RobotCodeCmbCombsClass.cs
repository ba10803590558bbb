/*
 * Wraps a COM list of code combinations, each defined by a limit state, a combination type, a BSTR
 * name and four Int16 coefficients. New and Set pass these fields in, and Get returns them through
 * out parameters in the same order.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("86100110-A880-4A5C-B19B-902D9A228F01")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbCombsClass : IRobotCodeCmbCombs, RobotCodeCmbCombs {
        /// <summary>
        /// The coefficients are 16-bit integers, so values outside -32768 to 32767 cannot be
        /// passed.
        /// </summary>
        [DispId(0x60020001)] public extern virtual int New([In] IRobotLimitState lim_state, [In] IRobotCodeCmbCombType cmb_type, [In, MarshalAs(UnmanagedType.BStr)] string _name, [In] System.Int16 dead_coeff, [In] System.Int16 live_coeff, [In] System.Int16 acc_coeff, [In] System.Int16 seis_coeff);
        /// <summary>
        /// Every out parameter is assigned by the COM call. Callers must supply variables for all
        /// seven, even when they need only one.
        /// </summary>
        [DispId(0x60020002)] public extern virtual void Get([In] int idx, out IRobotLimitState limit_state, out IRobotCodeCmbCombType cmb_type, [MarshalAs(UnmanagedType.BStr)] out string _name, out System.Int16 dead_coef, out System.Int16 live_coef, out System.Int16 acc_coef, out System.Int16 seis_coef);
        [DispId(0x60020003)] public extern virtual void Set([In] int idx, [In] IRobotLimitState limit_state, [In] IRobotCodeCmbCombType cmb_type, [In, MarshalAs(UnmanagedType.BStr)] string _name, [In] System.Int16 dead_coef, [In] System.Int16 live_coef, [In] System.Int16 acc_coef, [In] System.Int16 seis_coef);
        [DispId(0x60020004)] public extern virtual void Remove([In] int idx);
    }
}
