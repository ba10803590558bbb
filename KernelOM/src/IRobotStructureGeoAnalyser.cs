namespace KernelOM {
  using System;
  using System.Runtime.InteropServices;
  
    
    /// <summary>
    /// Geometry check and correction; StartCollectInfo must run before StopCollectInfo, and Correct
    /// acts on the data collected between them.
    /// </summary>
    [ComImport()]
    [Guid("BA3C2F9E-A7A7-466B-9FAE-145950C1225D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotStructureGeoAnalyser {
        
        /// <remarks>
        ///<para>Collects data about intersections and coincidences in the structure.</para>
        ///</remarks>
        [DispId(1610743814)]
        void StartCollectInfo();
        
        /// <remarks>
        ///<para>Stops to collect data about intersections and coincidences in the structure.</para>
        ///</remarks>
        [DispId(1610743815)]
        void StopCollectInfo();
        
        /// <remarks>
        ///<para>Defines the way nodes are generated at the intersections.</para>
        ///</remarks>
        [DispId(1610743816)]
        void DefineIntersection([In()] int _bar1, [In()] int _bar2, [In()] IRobotBarIntersectRelationship _intersect_rel);
        
        /// <remarks>
        ///<para>Executes the corrections.</para>
        ///</remarks>
        [DispId(1610743817)]
        void Correct([In()] [MarshalAs(UnmanagedType.BStr)] string _bar_sel = "");
        
        /// <summary>
        /// Radius is a tolerance in model units around the node; a larger radius makes more nearby
        /// objects count as coincident.
        /// </summary>
        [DispId(1610743818)]
        void SetNodeSize([In()] int _node_num, [In()] double _radius);
        
        /// <summary>
        /// Same tolerance rule as SetNodeSize, applied to the given object's edge.
        /// </summary>
        [DispId(1610743819)]
        void SetEdgeSize([In()] int _obj_num, [In()] double _radius);
    }
}
