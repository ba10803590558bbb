/*
 * Read-only integer view on the COM side; its one member, Get, returns the value stored at an
 * index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("A79C3053-55AD-4370-A1F3-F293498CBC9D")]
	public interface IRobotNumbersCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		int Get([In] int idx);
	}
}
