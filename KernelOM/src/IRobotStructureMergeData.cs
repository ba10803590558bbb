namespace KernelOM {
  using System;
  using System.Runtime.InteropServices;
  
    
    /// <summary>
    /// Both methods report failure through their bool result, so callers must check it before using
    /// the merge data.
    /// </summary>
    [ComImport()]
    [Guid("5CBC3071-B7B0-4A01-8F51-770453531633")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotStructureMergeData {
        
        /// <remarks>
        ///<para>Creates a virtual RTD with specified type and merge information table.</para>
        ///</remarks>
        [DispId(1610743809)]
        bool CreateStructure([In()] IRobotProjectType _type);
        
        /// <remarks>
        ///<para>Fills merge information table.</para>
        ///</remarks>
        [DispId(1610743810)]
        bool LoadStructure([In()] [MarshalAs(UnmanagedType.BStr)] string _rtd_fpath);
    }
}
