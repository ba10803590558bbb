/*
 * Reaches nonlinear link objects through COM by name and by integer. Create adds one under a name,
 * Find maps a name to an int, and Get and Remove take an int index. Names cross as BSTRs, so the
 * interop marshaler converts them both ways and frees them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1FF0E9D1-DD6A-47D1-84DC-CBE95D89F4FD")]
	public interface IRobotNonlinearLinkServer
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotNonlinearLink Get([In] int _idx);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotNonlinearLink Create([MarshalAs(UnmanagedType.BStr), In] string _name);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		int Find([MarshalAs(UnmanagedType.BStr), In] string _name);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		void Remove([In] int _idx);
	}
}
