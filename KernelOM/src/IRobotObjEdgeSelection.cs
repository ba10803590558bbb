/*
 * Edge selection held by a COM object. Get reports the entry at a position as an object number and
 * an edge index through out parameters. The selection can be written out to, and rebuilt from, a
 * BSTR text form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, Guid("D01E1F4F-0B0E-4A13-A35A-2BCB4725D911"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotObjEdgeSelection
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		void Get([In] int _idx, out int _obj_num, out int _edge_idx);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ToText();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void FromText([MarshalAs(UnmanagedType.BStr), In] string _sel_text);
	}
}
