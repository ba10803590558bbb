/*
 * Mesh control for an object through COM. Generate and Remove act on the mesh, GetQuality reports
 * figures about it, and base points are set or fetched as an IRobotNumbersArray of integers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("FBAD28E9-D77D-4B71-8F89-FE576C1F7D29")]
	public interface IRobotObjMesh
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void Generate();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		void Remove();

		/// <summary>
		/// Results come back only through the three out parameters. A caller that omits the last
		/// two inputs sends 0.5 as the precision and an empty string for _in_objs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void GetQuality(out double _out_q1, out double _out_q2, [MarshalAs(UnmanagedType.BStr)] out string _out_fes, [In] double _in_precision = 0.5, [In] [MarshalAs(UnmanagedType.BStr)] string _in_objs = "");

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void SetBasePoints([In] [MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _model_points);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotNumbersArray GetBasePoints();
	}
}
