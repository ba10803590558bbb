namespace KernelOM {
  using System;
  using System.Runtime.InteropServices;
  
    
    /// <summary>
    /// COM dual interface: the Guid and every DispId must match the registered type library, since
    /// late-bound callers dispatch by these ids and a change silently breaks binding.
    /// </summary>
    [ComImport()]
    [Guid("DFDC77FC-8491-4D40-9AD8-2CE1023D8122")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotStoreySelection {
        
        /// <remarks>
        ///<para>Remove all storeys from continuous selection (they are not deleted from database).</para>
        ///</remarks>
        [DispId(1610743808)]
        void Clear();
        
        /// <remarks>
        ///<para>Add storey to continuous selection.</para>
        ///</remarks>
        [DispId(1610743809)]
        void Add([In()] [MarshalAs(UnmanagedType.Struct)] object _storey);
        
        /// <remarks>
        ///<para>Remove storey from continuous selection.</para>
        ///</remarks>
        [DispId(1610743810)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object _storey);
        
        /// <remarks>
        ///<para>Returns an array of storey numbers from the selection.</para>
        ///</remarks>
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
        int[] GetNumbers();
        
        /// <remarks>
        ///<para>Returns an array of storey names from the selection.</para>
        ///</remarks>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] GetNames();
        
        /// <summary>
        /// Adds every storey to the continuous selection; like Clear, it changes only the
        /// selection, not the storeys stored in the database.
        /// </summary>
        [DispId(1610743813)]
        void AddAll();
    }
}
