/*
 * Wraps a COM mesh object. Generate and Remove take no arguments, and GetQuality hands back two
 * doubles and a string through out parameters. Base points are set and read back as
 * IRobotNumbersArray objects.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("AFA1F480-1E4E-4EAD-8732-63DB51FBAAA7")]
    public class RobotObjMeshClass : IRobotObjMesh, RobotObjMesh
    {
        [DispId(0x60020003)]
        public virtual extern void Generate();
        [DispId(0x60020004)]
        public virtual extern void Remove();
        /// <summary>
        /// The last two inputs are optional: callers that omit them send a precision of 0.5 and an
        /// empty object string.
        /// </summary>
        [DispId(0x60020006)]
        public virtual extern void GetQuality(out double _out_q1, out double _out_q2, [MarshalAs(UnmanagedType.BStr)] out string _out_fes, [In, Optional, DefaultParameterValue((double)0.5)] double _in_precision, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string _in_objs);
        /// <summary>
        /// The argument can be a RobotNumbersArrayInProcClass, since that class implements
        /// IRobotNumbersArray and can be sized and filled through SetSize and Set before the call.
        /// </summary>
        [DispId(0x60020007)]
        public virtual extern void SetBasePoints([MarshalAs(UnmanagedType.Interface), In] IRobotNumbersArray _model_points);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020008)]
        public virtual extern IRobotNumbersArray GetBasePoints();
    }
}
