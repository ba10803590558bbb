namespace KernelOM {
  
    
    /// <remarks>
    ///<para>Enumeration of Robot's automatic verification types.</para>
    ///</remarks>
    public enum IRobotStructureAutoVerificationType {
        
        /// <remarks>
        ///<para>No verification.</para>
        ///</remarks>
        I_SAVT_NONE = 0,
        
        /// <remarks>
        ///<para>Reports errors during data checks.</para>
        ///</remarks>
        I_SAVT_ERRORS_ONLY = 1,
        
        /// <remarks>
        ///<para>Reports errors and warnings.</para>
        ///</remarks>
        I_SAVT_ERRORS_AND_WARNINGS = 2,
    }
}
