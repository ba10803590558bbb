/*
 * Declares a creatable COM class for an array of integers whose methods are all extern, so each
 * call is forwarded to the wrapped COM object. Through IRobotSerializable it can also write itself
 * to a stream and read itself back.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ComImport, Guid("91DA71F0-1D95-49C3-88FF-6058CE292003"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotNumbersArrayInProcClass : IRobotNumbersArray, RobotNumbersArrayInProc, IRobotSerializable
    {
        [DispId(0x60020001)]
        public virtual extern void SetSize([In] int Count);
        [DispId(0x60020002)]
        public virtual extern int Get([In] int idx);
        [DispId(0x60020003)]
        public virtual extern void Set([In] int idx, [In] int val);
        /// <summary>
        /// Write and Read carry no DispId and take the stream as a bare IUnknown pointer; the bool
        /// result comes from the COM side.
        /// </summary>
        public virtual extern bool Write([MarshalAs(UnmanagedType.IUnknown), In] object _dest_stream);
        public virtual extern bool Read([MarshalAs(UnmanagedType.IUnknown), In] object _source_stream);
    }
}
