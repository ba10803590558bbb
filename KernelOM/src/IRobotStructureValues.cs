namespace KernelOM {
  using System;
  using System.Runtime.InteropServices;
  
    
    /// <summary>
    /// Every getter takes a case number and returns a result for that case; the eccentricities are
    /// the offset of the stiffness centre from the gravity centre.
    /// </summary>
    [ComImport()]
    [Guid("DFF538AC-3017-4A11-B9AE-A927FD4FB96B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotStructureValues {
        
        /// <remarks>
        ///<para>Returns the calculated mass. The result is given in kg.</para>
        ///</remarks>
        [DispId(1610743808)]
        double GetMass([In()] int _case_num);
        
        /// <remarks>
        ///<para>Returns the centre of gravity of the index analysed.</para>
        ///</remarks>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoPoint3D GetG([In()] int _case_num);
        
        /// <remarks>
        ///<para>Returns the centre of stiffness of the index analysed.</para>
        ///</remarks>
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoPoint3D GetT([In()] int _case_num);
        
        /// <remarks>
        ///<para>Returns the index analysed bending stiffness about the local x axis.</para>
        ///</remarks>
        [DispId(1610743811)]
        double GetIx([In()] int _case_num);
        
        /// <remarks>
        ///<para>Returns the index analysed bending stiffness about the local y axis.</para>
        ///</remarks>
        [DispId(1610743812)]
        double GetIy([In()] int _case_num);
        
        /// <remarks>
        ///<para>Returns the index analysed torsion stiffness.</para>
        ///</remarks>
        [DispId(1610743813)]
        double GetIz([In()] int _case_num);
        
        /// <remarks>
        ///<para>Returns the eccentricity of the centre of stiffness in relation to gravity centre along local x axis.</para>
        ///</remarks>
        [DispId(1610743814)]
        double GetEx2([In()] int _case_num);
        
        /// <remarks>
        ///<para>Returns the eccentricity of the centre of stiffness in relation to gravity centre along local y axis.</para>
        ///</remarks>
        [DispId(1610743815)]
        double GetEy2([In()] int _case_num);
    }
}
