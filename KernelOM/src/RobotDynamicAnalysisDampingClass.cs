/*
 * Wraps a COM damping object whose set, get and remove calls all take an int mode number, with a
 * double damping value sent on set and returned on get.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("F67430CF-0EFF-4565-888D-DFAEE9C82F53"), ComImport]
    public class RobotDynamicAnalysisDampingClass : IRobotDynamicAnalysisDamping, RobotDynamicAnalysisDamping
    {
        [DispId(1610743812)]
        public virtual extern void SetModeDamping([In] int _mode, [In] double _damp_value);

        [DispId(1610743813)]
        public virtual extern double GetModeDamping([In] int _mode);

        [DispId(1610743814)]
        public virtual extern void RemoveModeDamping([In] int _mode);

        /// <summary>
        /// The modes come back as a COM SAFEARRAY of 4-byte integers, which is marshalled into a
        /// managed int[].
        /// </summary>
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
        public virtual extern int[] GetModes();
    }
}
