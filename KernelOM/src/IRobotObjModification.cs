/*
 * Base interface for object modifications, reached through COM dispatch: Clear takes no arguments,
 * and Add passes one IRobotObjOperation across by interface reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, Guid("3A41B0C1-2930-49D7-AA93-FC9615CA5F03"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotObjModification
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void Add([In] [MarshalAs(UnmanagedType.Interface)] IRobotObjOperation operation);
	}
}
