/*
 * Accesses a geometric object through COM, extending IRobotDataObject. It offers label handling
 * keyed by IRobotLabelType, parts looked up by number, area and volume returned as doubles, and
 * finite element data requested into a caller-supplied set. Hosted objects are read and written as
 * a RobotSelection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
	[ComImport, Guid("C4C2C990-83D4-40A8-9F73-85C24E0D705E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotObjObject : IRobotDataObject
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		void SetLabel([In] IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In] string lab_name);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
		int HasLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
		void RemoveLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLabelName([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLabel GetLabel([In] IRobotLabelType lab_type);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotCollection GetLabels();

		/// <summary>
		/// GetPartType and GetPart take the same kind of part number, so a caller can check a
		/// part's type before fetching it as IRobotObjPart.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
		IRobotObjPartType GetPartType([In] int part_num);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotObjPart GetPart([In] int _part_num);

		/// <summary>
		/// Initialize and Update take no arguments and return nothing, so any effect they have
		/// stays entirely on the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
		void Initialize();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
		void Update();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
		double CalcArea();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
		double CalcVol();

		/// <summary>
		/// The method returns void, so the data can reach the caller only through the
		/// RobotFiniteElementDataSet the caller passes in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
		void GetFiniteElemsData([In] [MarshalAs(UnmanagedType.Interface)] RobotFiniteElementDataSet _ret_data);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809368)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotSelection GetHostedObjects();

		/// <summary>
		/// Takes the same RobotSelection type that GetHostedObjects returns, so a selection read
		/// out can be changed and then passed back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
		void SetHostedObjects([MarshalAs(UnmanagedType.Interface), In] RobotSelection _obj_sel);
	}
}
