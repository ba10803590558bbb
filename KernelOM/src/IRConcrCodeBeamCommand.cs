/*
 * Enumerates one command, numbered 1, for IRConcrCodeBeam.IsCommandEnabled.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrCodeBeamCommand {
        
        I_CCBC_BM_VERIFICATION = 1,
    }
}
