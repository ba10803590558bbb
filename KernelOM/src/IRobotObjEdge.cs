/*
 * Handles an edge through COM. It combines label handling keyed by IRobotLabelType with three ways
 * to divide the edge: into a count, at a position, or against a coordinate axis value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("2B49C0A4-39C1-494A-89D4-94101DE74E1D")]
	public interface IRobotObjEdge
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		int HasLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
		void SetLabel([In] IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In] string lab_name);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLabel GetLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLabelName([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		void RemoveLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotCollection GetLabels();

		/// <summary>
		/// The optional flag is a C# default, so a caller that omits it has false compiled into its
		/// own call site and sends that value over COM.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void DivideN([In] int _n, [In] bool _only_gen_nodes = false);

		/// <summary>
		/// As with DivideN, any omitted flags are sent as false, so a call that gives only _x
		/// passes false for both _relative and _only_gen_node.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
		void Divide([In] double _x, [In] bool _relative = false, [In] bool _only_gen_node = false);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
		void DivideByPlane([In] double _val, [In] IRobotGeoCoordinateAxis _axis, [In] bool _only_gen_node = false);
	}
}
