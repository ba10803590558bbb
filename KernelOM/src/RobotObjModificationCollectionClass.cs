/*
 * Declares a COM collection class whose Get returns the modification at an index as a late-bound
 * IDispatch object for the caller to cast.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [Guid("C9C7EAC0-914F-4748-9A47-4837585023DA"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RobotObjModificationCollectionClass : IRobotCollection, RobotObjModificationCollection
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
