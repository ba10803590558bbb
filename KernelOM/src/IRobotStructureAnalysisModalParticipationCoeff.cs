namespace KernelOM {
  
    
    /// <remarks>
    ///<para>Enumeration of Robot's modal participation factor types.</para>
    ///</remarks>
    public enum IRobotStructureAnalysisModalParticipationCoeff {
        
        /// <remarks>
        ///<para>&lt;i&gt;Y&lt;/i&gt; = &lt;b&gt;SUM&lt;/b&gt;(&lt;i&gt;Yi&lt;/i&gt;).</para>
        ///</remarks>
        I_SAMPC_SUM_ABSOLUTE_VALUES = 0,
        
        /// <remarks>
        ///<para>&lt;i&gt;Y&lt;/i&gt; = &lt;b&gt;SQRT&lt;/b&gt;( &lt;b&gt;SUM&lt;/b&gt;(&lt;i&gt;Yi&lt;/i&gt; * &lt;i&gt;Yi&lt;/i&gt;) ).</para>
        ///</remarks>
        I_SAMPC_SQUARE_ROOT_OF_SUM_SQUARES = 1,
    }
}
