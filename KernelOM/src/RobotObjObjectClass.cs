/*
 * Wraps a COM object that handles labels keyed by IRobotLabelType and also answers geometry
 * queries. Parts are read by number. Area and volume come back as doubles. Finite-element data is
 * written into a data set that the caller supplies. Hosted objects are read and replaced as a
 * RobotSelection.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("C7F2FE21-8EC4-44B2-B0A3-CC7E9D6512E9")]
    public class RobotObjObjectClass : IRobotObjObject, RobotObjObject
    {
        [DispId(0x60020001)]
        public virtual extern void SetLabel([In] IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In] string lab_name);
        [DispId(0x60020002)]
        public virtual extern int HasLabel([In] IRobotLabelType lab_type);
        [DispId(0x60020003)]
        public virtual extern void RemoveLabel([In] IRobotLabelType lab_type);
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabelName([In] IRobotLabelType lab_type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020005)]
        public virtual extern IRobotLabel GetLabel([In] IRobotLabelType lab_type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020006)]
        public virtual extern IRobotCollection GetLabels();
        /// <summary>
        /// Parts are addressed by an int number: GetPartType returns an IRobotObjPartType value,
        /// while GetPart returns the part itself as an interface pointer.
        /// </summary>
        [DispId(0x60030002)]
        public virtual extern IRobotObjPartType GetPartType([In] int part_num);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030003)]
        public virtual extern IRobotObjPart GetPart([In] int _part_num);
        /// <summary>
        /// Initialize and Update take no arguments and return nothing, so any effect they have
        /// stays inside the COM object's own state.
        /// </summary>
        [DispId(0x60030004)]
        public virtual extern void Initialize();
        [DispId(0x60030005)]
        public virtual extern void Update();
        [DispId(0x6003000E)]
        public virtual extern double CalcArea();
        [DispId(0x6003000F)]
        public virtual extern double CalcVol();
        /// <summary>
        /// The caller creates the RobotFiniteElementDataSet and passes it in; the method returns
        /// nothing, so the data comes back only through that object.
        /// </summary>
        [DispId(0x60030013)]
        public virtual extern void GetFiniteElemsData([MarshalAs(UnmanagedType.Interface), In] RobotFiniteElementDataSet _ret_data);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030018)]
        public virtual extern RobotSelection GetHostedObjects();
        /// <summary>
        /// SetHostedObjects takes the same RobotSelection type that GetHostedObjects returns, so a
        /// selection can be read, changed and passed back.
        /// </summary>
        [DispId(0x60030019)]
        public virtual extern void SetHostedObjects([In, MarshalAs(UnmanagedType.Interface)] RobotSelection _obj_sel);
    }
}
