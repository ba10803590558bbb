/*
 * Wraps a COM server of indexed action entries, each carrying a nature, a name and coefficients.
 * New builds an entry from a nature and a BSTR name and returns an int. The other members read,
 * write or remove entries by int index, and all state stays in the COM object.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("59579EC6-965C-4B01-B784-187E09F9C0BC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbActionServerClass : IRobotCodeCmbActionServer, RobotCodeCmbActionServer {
        /// <summary>
        /// A coefficient is addressed by index plus coefficient type, so one entry holds a separate
        /// double for each IRobotCodeCmbActionCoeffType value.
        /// </summary>
        [DispId(0x60020001)] public extern virtual void SetCoeff([In] int idx, [In] IRobotCodeCmbActionCoeffType coeff_type, [In] double coeff_val);
        [DispId(0x60020002)] public extern virtual double GetCoeff([In] int idx, [In] IRobotCodeCmbActionCoeffType coeff_type);
        [DispId(0x60020003)] public extern virtual int New([In] IRobotCaseNature case_nature, [In, MarshalAs(UnmanagedType.BStr)] string _name);
        [DispId(0x60020004)] public extern virtual void Remove([In] int idx);
        [DispId(0x60020005)] public extern virtual IRobotCaseNature GetNature([In] int idx);
        [DispId(0x60020006)] public extern virtual void SetNature([In] int idx, [In] IRobotCaseNature case_nat);
        /// <summary>
        /// The name comes back as a BSTR and is marshalled to a managed string.
        /// </summary>
        [DispId(0x60020007)] [return: MarshalAs(UnmanagedType.BStr)] public extern virtual string GetName([In] int idx);
        [DispId(0x60020008)] public extern virtual void SetName([In] int idx, [In, MarshalAs(UnmanagedType.BStr)] string _name);
    }
}
