/*
 * Wraps a COM pyramid modification with two pairs of extern methods: Clear and Add handle
 * IRobotObjOperation operations, and AddPoint and ClearPoints handle points.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("2CEEA59C-69DD-45CA-975E-4E5272DA9C06")]
    public class RobotObjModifPyramidClass : IRobotObjModifPyramid, RobotObjModifPyramid
    {
        [DispId(0x60020006)]
        public virtual extern void Clear();
        [DispId(0x60020007)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] IRobotObjOperation operation);
        /// <summary>
        /// Each call passes two RobotGeoPoint3D objects, the point and its _factor, as interface
        /// pointers; ClearPoints below takes no arguments.
        /// </summary>
        [DispId(0x60030002)]
        public virtual extern void AddPoint([MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D Point, [MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D _factor);
        [DispId(0x60030003)]
        public virtual extern void ClearPoints();
    }
}
