namespace KernelOM {
  using System;
  using System.Runtime.InteropServices;
  
    
    /// <summary>
    /// Batch builder for nodes and bars; entries stay in the cache until the cache is passed to
    /// ApplyCache.
    /// </summary>
    [ComImport()]
    [Guid("F60F06C1-4C90-4BFD-8EDF-E0B5800B0DF7")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotStructureCache {
        
        /// <remarks>
        ///<para>Adds new node to structure cache.</para>
        ///</remarks>
        [DispId(1610743808)]
        void AddNode([In()] int _number, [In()] double _x, [In()] double _y, [In()] double _z);
        
        /// <remarks>
        ///<para>Adds new bar to structure cache.</para>
        ///</remarks>
        [DispId(1610743809)]
        void AddBar([In()] int _number, [In()] int _start_node, [In()] int _end_node, [In()] [MarshalAs(UnmanagedType.BStr)] string _sect_name, [In()] [MarshalAs(UnmanagedType.BStr)] string _mater_name, [In()] double _gamma = 0);
        
        /// <remarks>
        ///<para>Sets his label to the bar in structure cache.</para>
        ///</remarks>
        [DispId(1610743810)]
        void SetBarLabel([In()] int _bar, [In()] IRobotLabelType _lab_type, [In()] [MarshalAs(UnmanagedType.BStr)] string _lab_name, [In()] int _ext_par = 0);
        
        /// <remarks>
        ///<para>Checks whether the node exists, if not - creates a new node.</para>
        ///</remarks>
        [DispId(1610743811)]
        int EnsureNodeExist([In()] double _x, [In()] double _y, [In()] double _z);
        
        /// <remarks>
        ///<para>Sets the name of a bar in the structure cache.</para>
        ///</remarks>
        [DispId(1610743812)]
        void SetBarName([In()] int _bar_num, [In()] [MarshalAs(UnmanagedType.BStr)] string _name_tmpl);
    }
}
