/*
 * Reads and writes an object's attributes through COM. Labels are keyed by IRobotLabelType, set
 * and read by name as BSTRs, and listed as a collection. The local X direction is written as a
 * definition type plus three doubles, and read back with the type as the return value and the
 * components as out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, Guid("90F456E4-0F94-4BDE-BEA0-53523DC52150"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotObjAttributes
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		void SetLabel([In] IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In] string lab_name);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		int HasLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLabelName([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void RemoveLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotCollection GetLabels();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
		void SetDirX([In] IRobotObjLocalXDirDefinitionType def_type, [In] double _x, [In] double _y, [In] double _z);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
		IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);

		/// <summary>
		/// The method returns void and all three points are passed in, so any result can reach the
		/// caller only through those point objects, which the caller must create before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
		void GetLCS([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _x, [In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _y, [In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _z);

		/// <summary>
		/// Same pattern as GetLCS, here with a single caller-created point that carries any result
		/// back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
		void GetLCSDisplayPosition([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _pt);
	}
}
