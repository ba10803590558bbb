/*
 * Configures virtual tables through two COM calls, one for on/off flags and one for numeric
 * values.
 */
namespace KernelOM {
  using System.Runtime.InteropServices;
  
    
    /// <remarks>
    ///<para>&lt;b&gt;Virtual tables&lt;/b&gt; configuration</para>
    ///</remarks>
    [ComImport()]
    [Guid("07E3F67D-43AB-4F65-A8C2-12185671DD14")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotTableConfig {
        
        /// <summary>
        /// _set is passed as a 32-bit integer, not a bool.
        /// </summary>
        [DispId(1)]
        void SetFlag([In()] KernelOM.IRobotTableConfigFlag _flag, [In()] System.Int32 _set);
        
        [DispId(2)]
        void SetValue([In()] KernelOM.IRobotTableConfigValue value_id, [In()] double val);
    }
}
