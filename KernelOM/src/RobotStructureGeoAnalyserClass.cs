/*
 * Wraps a COM object that takes bar intersection relationships and node and edge sizes, and then
 * corrects the geometry. The wrapper holds no state and enforces no order between
 * StartCollectInfo, DefineIntersection, Correct and StopCollectInfo, so any required sequence is
 * kept by the COM object.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("AA43690B-B252-422C-A639-1421B270AA64")]
    [ComImport]
    public class RobotStructureGeoAnalyserClass : IRobotStructureGeoAnalyser, RobotStructureGeoAnalyser
    {
        [DispId(0x60010006)]
        public virtual extern void StartCollectInfo();
        [DispId(0x60010007)]
        public virtual extern void StopCollectInfo();
        [DispId(0x60010008)]
        public virtual extern void DefineIntersection([In] int _bar1, [In] int _bar2, [In] IRobotBarIntersectRelationship _intersect_rel);
        /// <summary>
        /// _bar_sel is sent as a BSTR, and its default is filled in at each call site.
        /// </summary>
        [DispId(0x60010009)]
        public virtual extern void Correct([In, MarshalAs(UnmanagedType.BStr)] string _bar_sel = "");
        [DispId(0x6001000a)]
        public virtual extern void SetNodeSize([In] int _node_num, [In] double _radius);
        [DispId(0x6001000b)]
        public virtual extern void SetEdgeSize([In] int _obj_num, [In] double _radius);
    }
}
