/*
 * Pyramid form of the object modification interface. After redeclaring the base Clear and Add, it
 * adds point handling: AddPoint takes a point together with a factor that is also a 3D point, and
 * ClearPoints takes no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("26BA8DD5-83DF-4CA5-9DE1-2C18C800D742")]
	public interface IRobotObjModifPyramid : IRobotObjModification
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
		void Add([MarshalAs(UnmanagedType.Interface), In] IRobotObjOperation operation);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
		void AddPoint([MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D Point, [MarshalAs(UnmanagedType.Interface), In] RobotGeoPoint3D _factor);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		void ClearPoints();
	}
}
