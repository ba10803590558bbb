namespace KernelOM {
  using System;
  using System.Runtime.InteropServices;
  
    
    /// <summary>
    /// Edit operations on existing bars, nodes and the current selection; the Sel methods act on
    /// whatever is selected at call time.
    /// </summary>
    [ComImport()]
    [Guid("CFDC5594-C6EE-41EB-B7E2-83F4E0F95FE5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotStructureEditTools {
        
        /// <summary>
        /// Relative selects whether the division points are fractions of the bar length or absolute
        /// distances; for example, 0.5 relative on a 4 m bar gives a point at 2 m.
        /// </summary>
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotNumbersArray DivideBar([In()] int _bar_number, [In()] [MarshalAs(UnmanagedType.Interface)] RobotValuesArray _div_points, [In()] bool _relative);
        
        /// <summary>
        /// Repetitions defaults to 1, so a single call makes one translated instance; TranslateNode
        /// has no such default and needs it passed explicitly.
        /// </summary>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotNumbersArray TranslateBar([In()] int _bar_number, [In()] double _dx, [In()] double _dy, [In()] double _dz, [In()] IRobotTranslateOptions _trans_option, [In()] int _repetitions = 1);
        
        /// <remarks>
        ///<para>Translates a node along the specified vector.</para>
        ///</remarks>
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotNumbersArray TranslateNode([In()] int _node_number, [In()] double _dx, [In()] double _dy, [In()] double _dz, [In()] IRobotTranslateOptions _trans_option, [In()] int _repetitions);
        
        /// <remarks>
        ///<para>Translates objects along a specified vector.</para>
        ///</remarks>
        [DispId(1610743811)]
        void SelTranslate([In()] double _dx, [In()] double _dy, [In()] double _dz, [In()] IRobotTranslateOptions _options, [In()] int _repetitions);
        
        /// <remarks>
        ///<para>Rotates objects round a specified axis.</para>
        ///</remarks>
        [DispId(1610743812)]
        void SelRotate([In()] double _p0x, [In()] double _p0y, [In()] double _p0z, [In()] double _p1x, [In()] double _p1y, [In()] double _p1z, [In()] double _angle, [In()] IRobotTranslateOptions _options, [In()] int _repetitions);
        
        /// <remarks>
        ///<para>Scales objects around a given point with a coefficient.</para>
        ///</remarks>
        [DispId(1610743813)]
        void SelScale([In()] double _p0x, [In()] double _p0y, [In()] double _p0z, [In()] double _factor, [In()] IRobotTranslateOptions _options, [In()] int _repetitions);
        
        /// <remarks>
        ///<para>Mirrors objects in relation to a plane passing through three specified points.</para>
        ///</remarks>
        [DispId(1610743814)]
        void SelMirror([In()] double _p0x, [In()] double _p0y, [In()] double _p0z, [In()] double _p1x, [In()] double _p1y, [In()] double _p1z, [In()] double _p2x, [In()] double _p2y, [In()] double _p2z, [In()] IRobotTranslateOptions _options, [In()] int _repetitions);
    }
}
