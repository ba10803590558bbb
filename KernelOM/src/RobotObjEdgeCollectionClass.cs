/*
 * Declares a COM collection class whose Get returns the element at an index as a late-bound
 * IDispatch object that callers cast to the interface they need.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("BBC84372-3FB4-44C5-BF38-1C6AD1D9AA2D")]
    public class RobotObjEdgeCollectionClass : IRobotCollection, RobotObjEdgeCollection
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
