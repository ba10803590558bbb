/*
 * Gives index-based access to segment objects over COM: Get and Remove take an integer index, New
 * returns a fresh segment, and Set places a segment at an index. Each call is routed through COM
 * interop to the native object, since the interface has no managed method bodies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BB407E03-61AE-4870-977B-0C42E0F395A5")]
	public interface IRobotNonlinearLinkParamsCustom : IRobotNonlinearLinkParams
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotNonlinearLinkParamsCustomSegment Get([In] int _idx);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotNonlinearLinkParamsCustomSegment New();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		void Set([In] int _idx, [MarshalAs(UnmanagedType.Interface), In] RobotNonlinearLinkParamsCustomSegment _seg);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
		void Remove([In] int _idx);
	}
}
