/*
 * Reads quantity-survey results from a native object through extern COM calls. Entries can be
 * looked up by int index to get a name, and weight, volume and material type are read for an
 * object type plus an index-or-name key.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("E0DF531D-E69F-45D9-A6E5-14AFE1DA7B0B"), ComImport]
    public class RobotMaterialQuantitySurveyClass : IRobotMaterialQuantitySurvey, RobotMaterialQuantitySurvey
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName([In] int _idx);
        /// <summary>
        /// The key is marshaled as a VARIANT, so the boxed value keeps its runtime type when it
        /// reaches the native side, and the caller may pass whichever type that side accepts.
        /// </summary>
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetWeight([In] IRobotObjectType _obj_type, [In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern double GetVolume([In] IRobotObjectType _obj_type, [In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        /// <summary>
        /// This method takes a parameter, so it overloads the inherited GetType rather than hiding
        /// it. A call with no argument still returns the CLR Type.
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IRobotMaterialType GetType([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
    }
}
