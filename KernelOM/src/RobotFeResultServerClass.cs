/*
 * Wraps the COM Fe result server, the query point that ties the Fe parameter and result-type
 * wrappers together. Detailed, Principal and Complex take a RobotFeResultParams, while MinValue
 * and MaxValue take a RobotFeExtremeParams. The Multi variants add a RobotFeMultiResultType and
 * return a RobotFeMultiExtremeValue. Reinforcement, Reduced and ReducedEx take plain int numbers
 * instead, and every result comes back as a COM interface pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("D424F0E5-B359-4DA6-BCA9-43D48468E9EC")]
    public class RobotFeResultServerClass : IRobotFeResultServer, RobotFeResultServer
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultDetailed Detailed([In][MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultPrincipal Principal([In][MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);

        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultComplex Complex([In][MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);

        /// <summary>
        /// _node is optional: a C# caller who leaves it out sends 0.
        /// </summary>
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultReinforcement Reinforcement([In] int _elem_or_panel, [In][Optional][DefaultParameterValue(0)] int _node);

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultReduced Reduced([In] int _panel, [In] IRobotFeResultReducedCutPosition _cut, [In] int _case);

        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue MinValue([In][MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params);

        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue MaxValue([In][MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params);

        /// <summary>
        /// Pass one RobotFeMultiResultType filled through Add. The returned object is then read per
        /// type with GetByResType or per index with Get.
        /// </summary>
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeMultiExtremeValue MultiMinValue([In][MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params, [In][MarshalAs(UnmanagedType.Interface)] RobotFeMultiResultType _result_ids);

        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeMultiExtremeValue MultiMaxValue([In][MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params, [In][MarshalAs(UnmanagedType.Interface)] RobotFeMultiResultType _result_ids);

        /// <summary>
        /// ReducedEx adds a part index to the Reduced arguments, plus an optional _case_cmpnt that
        /// is sent as 1 when left out.
        /// </summary>
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultReduced ReducedEx([In] int _panel, [In] int _part_idx, [In] IRobotFeResultReducedCutPosition _cut_pos, [In] int _case, [In][Optional, DefaultParameterValue(1)] int _case_cmpnt);
    }
}
