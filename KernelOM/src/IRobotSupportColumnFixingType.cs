namespace KernelOM {
  
    
    /// <remarks>
    ///<para>Fixing type at a column support.</para>
    ///</remarks>
    public enum IRobotSupportColumnFixingType {
        
        /// <remarks>
        ///<para>Fixed support.</para>
        ///</remarks>
        I_SCFT_FIXED = 1,
        
        /// <remarks>
        ///<para>Pinned support.</para>
        ///</remarks>
        I_SCFT_PINNED = 2,
        
        /// <remarks>
        ///<para>Sliding support.</para>
        ///</remarks>
        I_SCFT_ROLLER = 3,
    }
}
