namespace KernelOM {
  using System.Runtime.InteropServices;
  
    
    /// <remarks>
    ///<para>Interface for wall elasticity custom support type.</para>
    ///</remarks>
    [ComImport()]
    [Guid("E6A3A250-8343-4995-9688-2C79C38707F3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotSupportEquivalentWallElasticity : KernelOM.IRobotSupportEquivalentElasticity {
        
        /// <remarks>
        ///<para>Sets the equivalent elasticity custom support material.</para>
        ///</remarks>
        [DispId(1610743813)]
        void SetMaterial([In()] [MarshalAs(UnmanagedType.BStr)] string _material_name);
    }
}
