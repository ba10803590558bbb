/*
 * Gives managed code typed access to a COM component through two dual interfaces, a three-value
 * window-state enumeration and seven creatable COM classes. None of these members has a managed
 * body, so the runtime forwards every call to the registered component. On the way in, strings
 * become BSTRs and objects become interface pointers, and out values are copied back when the call
 * returns. Five of the classes expose one identical set of id-keyed accessors for typed values.
 * The list class hands out and accepts parameter objects by name, and the authentication class
 * returns a client id from Hello that its session methods then take.
 */
namespace KernelOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual interface bound to the component by this GUID, so it can be called through its vtable
    /// or through IDispatch. Early-bound calls use each member's position in the vtable, so the
    /// declaration order must stay as it is. Late-bound calls use the DispIds, which must match the
    /// component's own.
    /// </summary>
    [GuidAttribute("6FE8DC83-2A36-40E0-A851-44700B6C7917")]
    [TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    [ComImportAttribute()]
    public interface IRobotWindow
    {
        
        /// <summary>
        /// Takes no arguments and returns nothing. Because PreserveSig is not set, a failing
        /// HRESULT from the component is thrown as a COMException rather than returned.
        /// </summary>
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Activate();
        
        /// <summary>
        /// The three integers are passed by value as 32-bit ints, unchanged by the managed side,
        /// which gives no meaning to any combination of them. As with Activate, a failing HRESULT
        /// becomes an exception.
        /// </summary>
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SendMessage(   [InAttribute()] int _msg_id,    [InAttribute()] int _w_param,    [InAttribute()] int _l_param);
    }
    
    /// <summary>
    /// Explicit values pin each name to its number, so reordering or adding members leaves 0, 1 and
    /// 2 where they are. A number outside that range still casts to this type without error,
    /// because C# enums do not reject undefined values.
    /// </summary>
    public enum IRobotWindowState
    {
        
        I_WS_NORMAL = 0,
        
        I_WS_MAXIMIZE = 1,
        
        I_WS_MINIMIZE = 2,
    }
    
    /// <summary>
    /// The hidden flag keeps this interface out of type-library browsers but does not stop anyone
    /// from calling it. Like the window interface it is dual, so member order and the DispId must
    /// keep matching the component.
    /// </summary>
    [GuidAttribute("E3133FCA-B02C-4036-9719-F7414414D822")]
    [TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | (System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    [ComImportAttribute()]
    public interface IRobotWorkerSettings
    {
        
        /// <summary>
        /// Only the path is optional. Optional plus DefaultParameterValue lets a C# caller leave it
        /// out, and because the interface is a COM import, C# also lets the caller drop the ref.
        /// The path travels as a BSTR in both directions, so whatever string the component writes
        /// back replaces the caller's variable when one is passed by ref.
        /// </summary>
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetDumpFileGeneration([InAttribute()] bool _flag,     [InAttribute()] [OutAttribute()] [OptionalAttribute()] [DefaultParameterValueAttribute("")] [MarshalAsAttribute(UnmanagedType.BStr)] ref string _dump_file_path);
    }
    
    /// <summary>
    /// Creatable coclass: constructing it with new makes the runtime create the COM object
    /// registered under this GUID, and a COMException is thrown if that class is not registered.
    /// Its members are bodiless externs that the runtime routes to the COM object, with every
    /// argument and result marshaled per call.
    /// </summary>
    [GuidAttribute("9038389A-569B-49CD-BDB9-D00BF64C4554")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class RBestCalcParamsDataClass : IRBestCalcParamsData, RBestCalcParamsData
    {
        /// <summary>
        /// The double reaches the caller only through the out parameter. The int return is a
        /// separate result that this class passes back without interpreting it.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetDouble([InAttribute()] int param_id, out double _value);
        /// <summary>
        /// Takes the same param_id key as GetDouble and sends the value by value. The int return
        /// carries whatever result the component reports.
        /// </summary>
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetInteger([InAttribute()] int param_id, out int _value);
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        /// <summary>
        /// The component returns a BSTR, which the marshaler copies into a managed string and then
        /// frees. The caller therefore has nothing native to release.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetString([InAttribute()] int param_id, [MarshalAsAttribute(UnmanagedType.BStr)] out string _value);
        /// <summary>
        /// The managed string is copied into a BSTR only for the duration of the call. A null
        /// string is passed as a null BSTR rather than an empty one.
        /// </summary>
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
        /// <summary>
        /// Takes no id, whereas each of the three typed clears below takes one param_id for one
        /// value type.
        /// </summary>
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearInteger([InAttribute()] int param_id);
        [DispIdAttribute(1610743816)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearDouble([InAttribute()] int param_id);
        [DispIdAttribute(1610743817)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearString([InAttribute()] int param_id);
        /// <summary>
        /// Has the same parameters as SetDouble but no out value, so its int return is the only
        /// thing the caller gets back.
        /// </summary>
        [DispIdAttribute(1610743818)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743819)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        /// <summary>
        /// The candidate string is marshaled as a BSTR in the same way as in SetString.
        /// </summary>
        [DispIdAttribute(1610743820)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
    }
    
    /// <summary>
    /// Named store of parameter objects keyed by a lab_name string. Get and Create return an
    /// interface type that Store accepts. Each object returned is a runtime callable wrapper that
    /// keeps a COM reference until it is collected or released with Marshal.ReleaseComObject.
    /// </summary>
    [GuidAttribute("0127E28E-5042-4BA3-BE22-1CB9E2225B2A")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class RBestCalcParamsDataListClass : IRBestCalcParamsDataList, RBestCalcParamsDataList
    {
        /// <summary>
        /// The name goes out as a BSTR, and the returned interface pointer is wrapped as
        /// RBestCalcParamsData. If the component returns a null pointer, the caller receives null,
        /// so check before dereferencing.
        /// </summary>
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern RBestCalcParamsData Get([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string lab_name);
        /// <summary>
        /// Takes only the name and reports an int result. It returns no object, so nothing needs
        /// releasing afterwards.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Delete([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string lab_name);
        /// <summary>
        /// The parameter object is passed as a COM interface pointer, and the caller keeps its own
        /// reference to it after the call.
        /// </summary>
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Store([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string lab_name, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] RBestCalcParamsData _params);
        /// <summary>
        /// Takes no arguments and returns the same interface type that Get returns. Its result can
        /// therefore be handed to Store under a name.
        /// </summary>
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern RBestCalcParamsData Create();
    }
    
    /// <summary>
    /// Creatable authentication service. Hello returns a client id, and OpenSession and
    /// CloseSession each take that id, so Hello must run first to obtain one.
    /// </summary>
    [GuidAttribute("EE490358-3413-4AA4-87C6-B87376ED6F47")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class KernelAuthenticateServiceClass : IRobotAuthenticateService, KernelAuthenticateService
    {
        /// <summary>
        /// The client name goes in as a BSTR. The id, an integer key index and a challenge string
        /// all come back through out parameters, and the marshaler frees the challenge's BSTR after
        /// copying it.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Hello([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string client_name, out int _client_id, out int _key_idx, [MarshalAsAttribute(UnmanagedType.BStr)] out string _challenge);
        /// <summary>
        /// Takes the id obtained from Hello together with a password string marshaled as a BSTR. It
        /// returns nothing, so any outcome reaches the caller only as an exception or later
        /// behaviour.
        /// </summary>
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OpenSession([InAttribute()] int _client_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _passwd);
        /// <summary>
        /// Needs only the client id. The name and password given earlier are not passed again.
        /// </summary>
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CloseSession([InAttribute()] int _client_id);
    }
    
    /// <summary>
    /// Has the same members, signatures and DispIds as the calc-params class but a different GUID,
    /// so it creates a different COM class. As C# types the two are unrelated despite their
    /// matching members.
    /// </summary>
    [GuidAttribute("FD170FC1-3372-4D44-9613-182383F8E2C3")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class RBestDimParamsClass : IRBestDimParams, RBestDimParams
    {
        /// <summary>
        /// Like every getter here, this returns an int alongside the out value, so the caller
        /// receives two results from a single call.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetDouble([InAttribute()] int param_id, out double _value);
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetInteger([InAttribute()] int param_id, out int _value);
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        /// <summary>
        /// The out BSTR is converted and freed by the marshaler, which leaves the caller only a
        /// managed string.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetString([InAttribute()] int param_id, [MarshalAsAttribute(UnmanagedType.BStr)] out string _value);
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearInteger([InAttribute()] int param_id);
        [DispIdAttribute(1610743816)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearDouble([InAttribute()] int param_id);
        [DispIdAttribute(1610743817)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearString([InAttribute()] int param_id);
        /// <summary>
        /// Takes a candidate double for the given id and returns an int, with no out value.
        /// </summary>
        [DispIdAttribute(1610743818)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743819)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        [DispIdAttribute(1610743820)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
    }
    
    /// <summary>
    /// Another creatable coclass with the same typed accessor set. Creating it needs its own GUID
    /// to be registered, independently of the other parameter classes.
    /// </summary>
    [GuidAttribute("608AF0DF-EE10-47F4-8B07-8818D0E74FCD")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class RBestForceDataClass : IRBestForceData, RBestForceData
    {
        /// <summary>
        /// Reads one double by param_id into the out parameter. The component is reached through
        /// the runtime on every call, so nothing is cached on the managed side.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetDouble([InAttribute()] int param_id, out double _value);
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetInteger([InAttribute()] int param_id, out int _value);
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetString([InAttribute()] int param_id, [MarshalAsAttribute(UnmanagedType.BStr)] out string _value);
        /// <summary>
        /// The string is copied to a temporary BSTR for this call only, so changing the managed
        /// string afterwards does not affect what was sent.
        /// </summary>
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearInteger([InAttribute()] int param_id);
        [DispIdAttribute(1610743816)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearDouble([InAttribute()] int param_id);
        [DispIdAttribute(1610743817)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearString([InAttribute()] int param_id);
        /// <summary>
        /// Checks a candidate double against param_id. Its parameters mirror SetDouble, but its int
        /// result is the only output.
        /// </summary>
        [DispIdAttribute(1610743818)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743819)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        [DispIdAttribute(1610743820)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
    }
    
    /// <summary>
    /// Creatable coclass under its own GUID that repeats the typed get, set, clear and validate
    /// accessors of the classes above.
    /// </summary>
    [GuidAttribute("920EBAB3-E10B-4863-827A-197A5813F828")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class RBestMemberDataClass : IRBestMemberData, RBestMemberData
    {
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetDouble([InAttribute()] int param_id, out double _value);
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        /// <summary>
        /// The integer comes back through the out parameter, and the int return is a separate
        /// result.
        /// </summary>
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetInteger([InAttribute()] int param_id, out int _value);
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetString([InAttribute()] int param_id, [MarshalAsAttribute(UnmanagedType.BStr)] out string _value);
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearInteger([InAttribute()] int param_id);
        [DispIdAttribute(1610743816)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearDouble([InAttribute()] int param_id);
        /// <summary>
        /// Clears only the string value for this id. The overall Clear, which takes no id, is the
        /// alternative.
        /// </summary>
        [DispIdAttribute(1610743817)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearString([InAttribute()] int param_id);
        [DispIdAttribute(1610743818)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743819)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        [DispIdAttribute(1610743820)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
    }
    
    /// <summary>
    /// Creatable coclass, the last of the five with identical accessors. It is created under its
    /// own GUID and has no members beyond the shared set.
    /// </summary>
    [GuidAttribute("1BE3D8F4-27AA-4372-83FD-0FC752B23177")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [ComImportAttribute()]
    public class RBestParamSetClass : IRBestParamSet, RBestParamSet
    {
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetDouble([InAttribute()] int param_id, out double _value);
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetInteger([InAttribute()] int param_id, out int _value);
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        /// <summary>
        /// Returns the string through an out BSTR, which the marshaler converts and frees.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int GetString([InAttribute()] int param_id, [MarshalAsAttribute(UnmanagedType.BStr)] out string _value);
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SetString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearInteger([InAttribute()] int param_id);
        [DispIdAttribute(1610743816)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearDouble([InAttribute()] int param_id);
        [DispIdAttribute(1610743817)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClearString([InAttribute()] int param_id);
        [DispIdAttribute(1610743818)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidDouble([InAttribute()] int param_id, [InAttribute()] double _value);
        [DispIdAttribute(1610743819)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidInteger([InAttribute()] int param_id, [InAttribute()] int _value);
        /// <summary>
        /// Same shape as the other validators: an id and a candidate string marshaled as a BSTR go
        /// in, and only an int comes back.
        /// </summary>
        [DispIdAttribute(1610743820)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int IsValidString([InAttribute()] int param_id, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string _value);
    }
}
