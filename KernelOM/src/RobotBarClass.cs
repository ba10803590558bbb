/*
 * Declares a COM class found by its GUID, where every member is an extern call that the runtime
 * passes on to the COM object. Label methods are keyed by IRobotLabelType, strings cross as BSTRs,
 * and object results come back as interface references. Several void methods send data out through
 * objects or out variables that the caller supplies.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CBC6629D-4FE9-4E52-B54C-C96188D75298")]
    [ComImport]
    public class RobotBarClass : IRobotBar, RobotBar {
        /// <summary>
        /// lab_name is sent as a BSTR; the matching HasLabel, RemoveLabel, GetLabelName and
        /// GetLabel calls take the same lab_type key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern void SetLabel([In] IRobotLabelType lab_type, [In] [MarshalAs(UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// Returns an int, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern int HasLabel([In] IRobotLabelType lab_type);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveLabel([In] IRobotLabelType lab_type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610743812)]
        public virtual extern string GetLabelName([In] IRobotLabelType lab_type);

        /// <summary>
        /// Returns the label as an IRobotLabel interface reference, while GetLabels below returns
        /// an IRobotCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743813)]
        public virtual extern IRobotLabel GetLabel([In] IRobotLabelType lab_type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743814)]
        public virtual extern IRobotCollection GetLabels();

        /// <summary>
        /// Takes a section name as a BSTR together with a bool _reverse flag; SetOffset below has
        /// the same shape.
        /// </summary>
        [DispId(1610809360)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSection([In] [MarshalAs(UnmanagedType.BStr)] string _section_name, [In] bool _reverse);

        /// <summary>
        /// Returns a RobotSelection interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809367)]
        public virtual extern RobotSelection GetSimpleBars();

        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetOffset([In] [MarshalAs(UnmanagedType.BStr)] string _offset_name, [In] bool _reverse);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        public virtual extern void ChangeOrientation();

        /// <summary>
        /// Takes an IRobotGeoCoordinateAxisSense value, while ChangeOrientation above takes no
        /// argument.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetOrientation([In] IRobotGeoCoordinateAxisSense _dir);

        /// <summary>
        /// Nine out doubles, named _m00 to _m22 by row and column, are written by the COM call, so
        /// the caller must supply a variable for each. FHidden hides the method from type library
        /// browsers.
        /// </summary>
        [DispId(1610809375)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLocalMtx([Out] out double _m00, [Out] out double _m01, [Out] out double _m02, [Out] out double _m10, [Out] out double _m11, [Out] out double _m12, [Out] out double _m20, [Out] out double _m21, [Out] out double _m22);

        /// <summary>
        /// Takes three doubles as the x, y and z parts of _local_Z and returns a double.
        /// </summary>
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double CalcGamma([In] double _local_Z_x, [In] double _local_Z_y, [In] double _local_Z_z);

        /// <summary>
        /// Returns nothing, so any data travels back through the _ret_data object that the caller
        /// supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        public virtual extern void GetElemsData([In] [MarshalAs(UnmanagedType.Interface)] RobotBarElementDataSet _ret_data);

        /// <summary>
        /// Returns nothing and takes three point objects that the caller supplies, one each for _x,
        /// _y and _z, as interface pointers.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLCS([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _x, [In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _y, [In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _z);
    }
}
