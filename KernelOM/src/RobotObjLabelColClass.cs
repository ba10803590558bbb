/*
 * Declares a COM collection class flagged FHidden, which keeps it out of type-library browsers.
 * Its Get returns the element at an index as a late-bound IDispatch object.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ComImport, Guid("6A01C26C-1295-4419-A958-C61EB154A0D3"), TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjLabelColClass : IRobotCollection, RobotObjLabelCol
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
