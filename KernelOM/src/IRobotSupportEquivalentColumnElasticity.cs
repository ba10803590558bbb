namespace KernelOM {
  using System.Runtime.InteropServices;
  
    
    /// <remarks>
    ///<para>Interface for columns elasticity custom support type.</para>
    ///</remarks>
    [ComImport()]
    [Guid("C34CDB3A-FEB1-4ED1-B61B-6D66F1455C48")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotSupportEquivalentColumnElasticity : KernelOM.IRobotSupportEquivalentElasticity {
        
        /// <remarks>
        ///<para>Sets the equivalent elasticity custom support material.</para>
        ///</remarks>
        [DispId(1610743813)]
        void SetMaterial([In()] [MarshalAs(UnmanagedType.BStr)] string _material_name);
    }
}
