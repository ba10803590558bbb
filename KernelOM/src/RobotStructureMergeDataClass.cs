/*
 * Wraps a COM object marked FCanCreate that creates a structure of a given project type or loads
 * one from a file path. Both calls return a bool from the COM object.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("36919E68-1599-4BEC-9426-A69FD12CD333"), ClassInterface(ClassInterfaceType.None)]
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotStructureMergeDataClass : IRobotStructureMergeData, RobotStructureMergeData
    {
        [DispId(0x60010001)]
        public virtual extern bool CreateStructure([In] IRobotProjectType _type);
        [DispId(0x60010002)]
        public virtual extern bool LoadStructure([In, MarshalAs(UnmanagedType.BStr)] string _rtd_fpath);
    }
}
