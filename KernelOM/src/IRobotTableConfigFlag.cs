namespace KernelOM {
  
    
    /// <remarks>
    ///<para>&lt;b&gt;Virtual table&lt;/b&gt; configuration options</para>
    ///</remarks>
    public enum IRobotTableConfigFlag {
        
        /// <summary>
        /// Values must stay stable because callers pass them as plain integers to SetFlag over COM.
        /// </summary>
        I_TCF_DETAILS = 1,
        
        I_TCF_GLOBAL_COORDINATES = 2,
        
        I_TCF_LOCAL_COORDINATES = 3,
        
        I_TCF_COEXISTENT_VALUES = 4,
        
        I_TCF_EXTREME_COMBINATIONS = 5,
        
        I_TCF_PROP_STD_TAPERED_SECTION = 6,
        
        /// <remarks>
        ///<para>Determines whether combinations definitions should be displayed in the View::CaseList.</para>
        ///</remarks>
        I_TCF_COMB_DEFINITIONS = 7,
        
        /// <remarks>
        ///<para>Determines whether combinations components are taken into account.</para>
        ///</remarks>
        I_TCF_COMB_CODE_COMPONENTS = 8,
        
        /// <remarks>
        ///<para>Determines whether combinations of moving loads are taken into account.</para>
        ///</remarks>
        I_TCF_COMB_MOVING_LOADS = 9,
        
        /// <remarks>
        ///<para>Determines whether combinations of time-history analysis forces are taken into account.</para>
        ///</remarks>
        I_TCF_COMB_TIME_HISTORY_COMPONENTS = 10,
        
        /// <summary>
        /// Values 11 to 14 switch reaction table content; their order mirrors the numeric ids
        /// expected by the application.
        /// </summary>
        I_TCF_REAC_VALUES = 11,
        
        I_TCF_REAC_APPLIED_FORCES_SUM = 12,
        
        I_TCF_REAC_EQUILIBRIUM_PRECISION = 13,
        
        I_TCF_REAC_RESIDUUM = 14,
        
        I_TCF_BAR_DEFL_DEFLECTIONS = 15,
        
        I_TCF_BAR_DEFL_MAX_DEFLECTIONS = 16,
        
        I_TCF_BAR_DEFL_DISPLACEMENTS = 17,
        
        /// <summary>
        /// Values 18 to 28 select finite element result directions, layers and calculation points.
        /// </summary>
        I_TCF_FE_DIR_X_AXIS = 18,
        
        I_TCF_FE_DIR_Y_AXIS = 19,
        
        I_TCF_FE_DIR_Z_AXIS = 20,
        
        I_TCF_FE_LAYER_UPPER = 21,
        
        I_TCF_FE_LAYER_MIDDLE = 22,
        
        I_TCF_FE_LAYER_LOWER = 23,
        
        I_TCF_FE_LAYER_MAX = 24,
        
        I_TCF_FE_LAYER_MIN = 25,
        
        I_TCF_FE_LAYER_MAX_ABSOLUTE = 26,
        
        I_TCF_FE_IN_NODES = 27,
        
        I_TCF_FE_IN_ELEMENT_CENTERS = 28,
        
        I_TCF_REINF_IN_NODES = 29,
        
        I_TCF_REINF_IN_ELEMENT_CENTERS = 30,
        
        /// <summary>
        /// Values 31 to 37 cover further reaction, local, ordering and global analysis settings;
        /// new flags must take new numbers, never reuse these.
        /// </summary>
        I_TCF_REAC_DDC = 31,
        
        I_TCF_LOCALS = 32,
        
        I_TCF_FE_IN_ELENODE = 33,
        
        I_TCF_ORDER_BY_CASE = 34,
        
        I_TCF_CASE_INFO = 35,
        
        I_TCF_GLOBAL_ANALYSIS_RESULTS_NPOINTS = 36,
        
        I_TCF_GLOBAL_ANALYSIS_RESULTS_RELATIVE = 37,
    }
}
