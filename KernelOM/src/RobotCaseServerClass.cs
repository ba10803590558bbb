/*
 * Wraps the COM case server, which creates simple, combination and mobile cases, looks them up and
 * deletes them. Lookups go by case number, unique id or selection. The class has no fields, so
 * every result comes from the extern calls dispatched to the COM object. Case numbers tie most
 * members together, and FindWithId maps an int unique id back to an int result.
 * BeginMultiOperation and EndMultiOperation take no arguments and return nothing, so any effect
 * they have stays on the COM side.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("0EFC5A5A-3362-4331-BDCA-7EC6EE312397")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCaseServerClass : IRobotCaseServer, RobotCaseServer {
        /// <summary>
        /// Name crosses the COM boundary as a BSTR, and the new case comes back as a
        /// RobotSimpleCase interface pointer.
        /// </summary>
        [DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotSimpleCase CreateSimple([In] int num, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In] IRobotCaseNature Nature, [In] IRobotCaseAnalizeType analize);
        [DispId(0x60020001)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCaseCombination CreateCombination([In] int num, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In] IRobotCombinationType ctype, [In] IRobotCaseNature Nature, [In] IRobotCaseAnalizeType analize);
        /// <summary>
        /// Returns an int rather than a bool, so callers must compare the value themselves.
        /// </summary>
        [DispId(0x60020002)] public extern virtual int Exist([In] int case_num);
        /// <summary>
        /// Returns the base IRobotCase interface, so callers cast to the specific case type they
        /// expect.
        /// </summary>
        [DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual IRobotCase Get([In] int num);
        /// <summary>
        /// The RobotSelection is marshalled as a COM interface pointer, as in DeleteMany.
        /// </summary>
        [DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCaseCollection GetMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection case_sel);
        [DispId(0x60020005)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCaseCollection GetAll();
        [DispId(0x60020006)] public extern virtual void Delete([In] int num);
        [DispId(0x60020007)] public extern virtual void DeleteMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection case_sel);
        /// <summary>
        /// Takes the kind of int that GetUniqueId returns for a case number and answers with an
        /// int.
        /// </summary>
        [DispId(0x60020009)] public extern virtual int FindWithId([In] int unique_id);
        [DispId(0x6002000D)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotMobileCase CreateMobile([In] int _number, [In, MarshalAs(UnmanagedType.BStr)] string _name, [In] IRobotCaseNature _nature);
        [DispId(0x60020010)] public extern virtual bool IsAuxiliary([In] int _case_num);
        [DispId(0x60020011)] public extern virtual void SetAuxiliary([In] int _case_num, [In] bool _is_aux);
        [DispId(0x60020012)] public extern virtual int GetUniqueId([In] int _case_num);
        /// <summary>
        /// The result is marshalled as a VARIANT and surfaces as object. _case_cmpnt defaults to 1,
        /// so GetRelatedValue(t, 5) asks for component 1 of case 5.
        /// </summary>
        [DispId(0x60020013)] [return: MarshalAs(UnmanagedType.Struct)] public extern virtual object GetRelatedValue([In] IRobotCaseRelatedValueType _val_type, [In] int _case, [In] int _case_cmpnt = 1);
        [DispId(0x60020014)] public extern virtual int GetCmpntCount([In] int _case);
        [DispId(0x60020016)] public extern virtual void BeginMultiOperation();
        [DispId(0x60020017)] public extern virtual void EndMultiOperation();
    }
}
