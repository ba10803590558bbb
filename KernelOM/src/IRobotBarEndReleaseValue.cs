/*
 * Release kinds run from NONE at 0 to ELASTIC_REDUCED_MINUS at 10.
 */
using System.Runtime.InteropServices;
namespace KernelOM
{
    public enum IRobotBarEndReleaseValue
    {
        I_BERV_NONE,
        I_BERV_STD,
        I_BERV_PLUS,
        I_BERV_MINUS,
        I_BERV_ELASTIC = 4,
        I_BERV_ELASTIC_PLUS,
        I_BERV_ELASTIC_MINUS,
        I_BERV_NONLINEAR,
        I_BERV_ELASTIC_REDUCED,
        I_BERV_ELASTIC_REDUCED_PLUS,
        I_BERV_ELASTIC_REDUCED_MINUS,
        /// <summary>
        /// FIXED shares the value 1 with STD and is hidden from type library browsers, so
        /// converting 1 to text may give either name.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        I_BERV_FIXED = 1
    }
}
