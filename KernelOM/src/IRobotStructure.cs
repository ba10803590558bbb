/*
 * Declares the COM dual interface for a structure, where each call is dispatched by its DispId. A
 * cache object comes from CreateCache, is filled by the caller, and goes back in through
 * ApplyCache, which returns apply information.
 */
namespace KernelOM {
  using System;
  using System.Runtime.InteropServices;
  
    
    [ComImport()]
    [Guid("A13FDDDB-4656-4BF6-8BDE-0FE6F58B4215")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotStructure {
        
        /// <remarks>
        ///<para>Create , Applycache memento methods</para>
        ///</remarks>
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotStructureCache CreateCache();
        
        /// <summary>
        /// Accepts a cache such as the one CreateCache returns.
        /// </summary>
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotStructureApplyInfo ApplyCache([In()] [MarshalAs(UnmanagedType.Interface)] RobotStructureCache _struct_cache);
        
        /// <remarks>
        ///<para>Exports the structure in the specified XML file.</para>
        ///</remarks>
        [DispId(1610743822)]
        void ExportXml([In()] [MarshalAs(UnmanagedType.BStr)] string _input_xml, [In()] [MarshalAs(UnmanagedType.BStr)] string _output_xml);
        
        [DispId(1610743824)]
        void Clear();
        
        /// <summary>
        /// _params is marshalled as a bare IUnknown, so any COM object can be passed there.
        /// </summary>
        [DispId(1610743827)]
        void Merge([In()] [MarshalAs(UnmanagedType.Interface)] RobotStructureMergeData _data, [In()] [MarshalAs(UnmanagedType.IUnknown)] object _params);
    }
}
