/*
 * Declares a COM dual interface keeping one IRobotUpliftSense per IRobotUpliftDirection for a
 * bar's elastic ground. The sense is written with SetOneDir and read back with GetOneDir for the
 * same direction.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("FE68F765-2FE7-4239-8D0F-C22D7DBC0D51")]
    [ComImport]
    public interface IRobotBarElasticGroundData
    {
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOneDir([In] IRobotUpliftDirection _uplift_dir, [In] IRobotUpliftSense _uplift_type);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IRobotUpliftSense GetOneDir([In] IRobotUpliftDirection _uplift_dir);
    }
}
