namespace KernelOM {
  
    
    /// <remarks>
    ///<para>A format is defining the support with equivalent elasticity.</para>
    ///</remarks>
    public enum IRobotSupportEquivalentElasticityType {
        
        /// <remarks>
        ///<para>The equivalent elasticity of a column.</para>
        ///</remarks>
        I_SEET_COLUMN = 1,
        
        /// <remarks>
        ///<para>The equivalent elasticity of a wall.</para>
        ///</remarks>
        I_SEET_WALL = 2,
    }
}
