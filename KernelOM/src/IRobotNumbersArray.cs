/*
 * Integer array held by a COM object. SetSize sets the element count, and Get and Set read and
 * write single entries by index, with every call crossing interop.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("07C324FB-4F1E-4199-9B02-7906D4B44420")]
	public interface IRobotNumbersArray
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		void SetSize([In] int Count);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
		int Get([In] int idx);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void Set([In] int idx, [In] int val);
	}
}
