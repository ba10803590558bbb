/*
 * Lathe form of the object modification interface, with no members of its own. Clear and Add are
 * redeclared with the base DispIds so that this interface's own vtable still begins with them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("9CF5010C-872E-4CBE-A8E7-CDF37AAAD3FF")]
	public interface IRobotObjModifLathe : IRobotObjModification
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void Add([MarshalAs(UnmanagedType.Interface), In] IRobotObjOperation operation);
	}
}
