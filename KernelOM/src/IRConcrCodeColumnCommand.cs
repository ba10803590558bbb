/*
 * Enumerates one command, numbered 1, for IRConcrCodeColumn.IsCommandEnabled.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrCodeColumnCommand {
        
        I_CCCC_CL_VERIFICATION = 1,
    }
}
