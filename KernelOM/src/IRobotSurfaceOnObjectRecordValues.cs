namespace KernelOM {
  
    
    /// <remarks>
    ///<para>Enum describing possible columns of table with data about reactions on objects.</para>
    ///</remarks>
    public enum IRobotSurfaceOnObjectRecordValues {
        
        /// <remarks>
        ///<para>Corresponds to the X-coordinate of a point in global coordinate system.</para>
        ///</remarks>
        I_SOORV_PX = 0,
        
        /// <remarks>
        ///<para>Corresponds to the Y-coordinate of a point in global coordinate system.</para>
        ///</remarks>
        I_SOORV_PY = 1,
        
        /// <remarks>
        ///<para>Corresponds to the Z-coordinate of a point in global coordinate system.</para>
        ///</remarks>
        I_SOORV_PZ = 2,
        
        /// <remarks>
        ///<para>Corresponds to the local coordinate system of a surface / panel.</para>
        ///</remarks>
        I_SOORV_LOCAL = 11,
    }
}
