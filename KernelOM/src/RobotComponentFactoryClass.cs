/*
 * Wraps a COM component factory. Both methods return the new component as IDispatch, which is
 * typed object in C#, so callers must cast it or use late binding.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("6E038DBF-FB3D-482E-9EA7-9B80E527E650"), ComImport]
    public class RobotComponentFactoryClass : IRobotComponentFactory, RobotComponentFactory
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Create([In] IRobotComponentType _cmpnt_type);

        /// <summary>
        /// CreateExt names its module with a BSTR string and passes the component type as a plain
        /// int, not as an IRobotComponentType value.
        /// </summary>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreateExt([In][MarshalAs(UnmanagedType.BStr)] string _extmdl_name, [In] int _cmpnt_type);
    }
}
