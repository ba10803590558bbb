/*
 * Wraps a COM edge selection. Get hands back an entry as an object number and an edge index
 * through out parameters, and the whole selection can be converted to a string and set from one.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("C096F986-EDB6-4EBA-8D19-B633AAC3EEF7")]
    public class RobotObjEdgeSelectionClass : IRobotObjEdgeSelection, RobotObjEdgeSelection
    {
        [DispId(0x60020001)]
        public virtual extern void Get([In] int _idx, out int _obj_num, out int _edge_idx);
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToText();
        /// <summary>
        /// The text is marshalled as a BSTR, and the COM object decides which format it accepts.
        /// </summary>
        [DispId(0x60020003)]
        public virtual extern void FromText([In, MarshalAs(UnmanagedType.BStr)] string _sel_text);
    }
}
