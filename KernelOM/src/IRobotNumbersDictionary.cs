/*
 * Integer-to-integer map held by a COM object. Set, Find and Delete work by key, while Get walks
 * entries by position and returns both the key and the value through out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("A0C964C7-57BC-4878-9C64-208C824A28FB")]
	public interface IRobotNumbersDictionary
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		void Set([In] int _key, [In] int _value);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
		int Find([In] int _key);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void Delete([In] int _key);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		void Get([In] int _idx, out int _key, out int _value);

		/// <summary>
		/// Returns an int result and hands back the stored value through _value, all in one interop
		/// call rather than two.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		int FindGet([In] int _key, out int _value);
	}
}
