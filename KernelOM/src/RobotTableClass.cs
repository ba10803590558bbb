/*
 * Wraps a COM table object that adds columns, chooses items and modes, sizes rows and columns,
 * reads a column's data type and takes screen captures. Select and SelectMode each have a Store
 * counterpart with the same arguments and a FromStore counterpart with fewer. The wrapper has no
 * fields, so anything stored lives on the COM side.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("BF399000-7538-4FEF-A189-E42AB7B1A33A")]
    public class RobotTableClass : IRobotTable, RobotTable
    {
        /// <summary>
        /// These members use small DispIds from 5 to 12, while the rest use the 0x6001 range.
        /// Late-bound callers must use the ids exactly as declared.
        /// </summary>
        [DispId(5)]
        public virtual extern void AddColumn([In] int data_type);
        [DispId(6)]
        public virtual extern void Select([In] IRobotSelectionType sel_type, [In, MarshalAs(UnmanagedType.BStr)] string sel_text);
        [DispId(7)]
        public virtual extern void StoreSelection([In] IRobotSelectionType sel_type, [In, MarshalAs(UnmanagedType.BStr)] string sel_text);
        [DispId(8)]
        public virtual extern void SelectFromStore([In] IRobotSelectionType sel_type);
        [DispId(9)]
        public virtual extern void SelectAllFromStore();
        /// <summary>
        /// The parameter names are kept as declared. By position they are a mode selection type, a
        /// text sent as a BSTR and a combination type, which is the same triple StoreModeSelection
        /// takes.
        /// </summary>
        [DispId(10)]
        public virtual extern void SelectMode([In] IRobotModeSelectionType __MIDL__IRobotTable0004, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IRobotTable0005, [In] IRobotModeCombinationType __MIDL__IRobotTable0006);
        [DispId(11)]
        public virtual extern void StoreModeSelection([In] IRobotModeSelectionType __MIDL__IRobotTable0007, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IRobotTable0008, [In] IRobotModeCombinationType __MIDL__IRobotTable0009);
        [DispId(12)]
        public virtual extern void SelectModeFromStore();
        [DispId(0x60010013)]
        public virtual extern void SetColWidth([In] int _col_idx, [In] int _col_width);
        [DispId(0x60010014)]
        public virtual extern int GetColWidth([In] int _col_idx);
        [DispId(0x60010015)]
        public virtual extern void SetRowHeight([In] int _row_idx, [In] int _row_height);
        [DispId(0x60010016)]
        public virtual extern int GetRowHeight([In] int _row_idx);
        [DispId(0x60010017)]
        public virtual extern IRobotTableDataType GetDataType([In] int _col_idx);
        [DispId(0x60010018)]
        public virtual extern void MakeScreenCapture([In, MarshalAs(UnmanagedType.Interface)] RobotTableScreenCaptureParams _sc_params);
    }
}
