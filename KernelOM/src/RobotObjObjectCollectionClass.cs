/*
 * Declares a COM collection class whose Get returns the object at an index as a late-bound
 * IDispatch object that the caller casts to the interface it needs.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ComImport, Guid("9C8951B1-339F-4565-B5E1-7B52A6C8C147"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjObjectCollectionClass : IRobotCollection, RobotObjObjectCollection
    {
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
