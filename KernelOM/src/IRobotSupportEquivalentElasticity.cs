/*
 * Base COM interface for equivalent-elasticity supports; the column and wall interfaces extend it
 * and redeclare SetMaterial with the same DispId.
 */
namespace KernelOM {
  using System.Runtime.InteropServices;
  
    
    [ComImport()]
    [Guid("B387545D-32F2-4F0E-88D0-ABC3A3B889DE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotSupportEquivalentElasticity {
        
        [DispId(1610743813)]
        void SetMaterial([In()] [MarshalAs(UnmanagedType.BStr)] string _material_name);
    }
}
