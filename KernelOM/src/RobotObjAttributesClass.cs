/*
 * Wraps a COM attributes object with two groups of extern methods. The first sets, queries and
 * removes labels, each keyed by an IRobotLabelType. The second handles a local coordinate system:
 * SetDirX stores a definition type with three components, and GetDirX hands them back. The LCS
 * getters fill point objects that the caller supplies.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [Guid("B486085D-EAC9-41FE-AB1F-2B249C951054"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RobotObjAttributesClass : IRobotObjAttributes, RobotObjAttributes
    {
        [DispId(0x60020004)]
        public virtual extern void SetLabel([In] IRobotLabelType lab_type, [In, MarshalAs(UnmanagedType.BStr)] string lab_name);
        [DispId(0x60020005)]
        public virtual extern int HasLabel([In] IRobotLabelType lab_type);
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabelName([In] IRobotLabelType lab_type);
        [DispId(0x60020007)]
        public virtual extern void RemoveLabel([In] IRobotLabelType lab_type);
        /// <summary>
        /// The label collection is marshalled as an interface pointer, so the caller gets the COM
        /// object directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020008)]
        public virtual extern IRobotCollection GetLabels();
        [DispId(0x60020009)]
        public virtual extern void SetDirX([In] IRobotObjLocalXDirDefinitionType def_type, [In] double _x, [In] double _y, [In] double _z);
        /// <summary>
        /// GetDirX returns the definition type and hands the three coordinates back through out
        /// parameters, the reverse of how SetDirX takes them.
        /// </summary>
        [DispId(0x6002000A)]
        public virtual extern IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
        /// <summary>
        /// The three RobotGeoPoint3D objects are inputs marshalled as interface pointers and the
        /// method returns nothing, so results reach the caller only through objects it passed in.
        /// </summary>
        [DispId(0x6002000B)]
        public virtual extern void GetLCS([MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D _x, [MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D _y, [MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D _z);
        [DispId(0x6002000C)]
        public virtual extern void GetLCSDisplayPosition([MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D _pt);
    }
}
