/*
 * Extrusion form of the object modification interface. Clear and Add repeat the base members with
 * the same DispIds, because .NET lays out each ComImport interface's vtable only from the members
 * that interface declares itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, Guid("3B085F30-FB50-4A45-B523-775244293B57"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotObjModifExtrusion : IRobotObjModification
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void Add([In] [MarshalAs(UnmanagedType.Interface)] IRobotObjOperation operation);
	}
}
