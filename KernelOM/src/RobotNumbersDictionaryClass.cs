/*
 * Declares a creatable COM class that stores int values under int keys. Every method is extern and
 * forwarded to the COM object: Set, Find and Delete work by key, Get reads an entry by position,
 * and the class also serializes through IRobotSerializable.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None), Guid("E1BB5E45-8901-4F3C-A03E-2EBFDF73D913")]
    public class RobotNumbersDictionaryClass : IRobotNumbersDictionary, RobotNumbersDictionary, IRobotSerializable
    {
        [DispId(0x60020001)]
        public virtual extern void Set([In] int _key, [In] int _value);
        [DispId(0x60020002)]
        public virtual extern int Find([In] int _key);
        [DispId(0x60020003)]
        public virtual extern void Delete([In] int _key);
        /// <summary>
        /// Get returns both halves of an entry through out parameters, because a single COM return
        /// value cannot carry the key and the value together.
        /// </summary>
        [DispId(0x60020004)]
        public virtual extern void Get([In] int _idx, out int _key, out int _value);
        /// <summary>
        /// FindGet looks up by key and hands the value back in the out parameter; its int return
        /// value is produced by the COM object.
        /// </summary>
        [DispId(0x60020005)]
        public virtual extern int FindGet([In] int _key, out int _value);
        public virtual extern bool Write([MarshalAs(UnmanagedType.IUnknown), In] object _dest_stream);
        public virtual extern bool Read([In, MarshalAs(UnmanagedType.IUnknown)] object _source_stream);
    }
}
