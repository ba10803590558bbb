namespace KernelOM {
  using System.Runtime.InteropServices;
  using System;
  
    
    /// <remarks>
    ///<para>The interface describes a table object.</para>
    ///<para>A table has a specific number of columns and each column handles data of the same type.</para>
    ///</remarks>
    [ComImport()]
    [Guid("BA6F94D5-9913-4D10-83C6-C082F4CD2783")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotTable {
        
        /// <remarks>
        ///<para>Adds a column of values of a given data type to the table.</para>
        ///<para>Note that a table besides the expicitly added columns has also one auto-generated column owned by the table that's hidden by default. This column's number (equal table->GetColumnCount()) can be used in some virtual table methods to preserve the system information associated with the current auto-generated column while creating next virtual table with this same class. The virtual table configuration methods: Select(), StoreSelection() and SelectMode(),  StoreModeSelection() set this system information about the current auto-generated column. All other table data is lost.</para>
        ///</remarks>
        [DispId(5)]
        void AddColumn([In()] System.Int32 data_type);
        
        /// <remarks>
        ///<para>Each virtual table has an associated list of objects to be displayed in this table. The list is built autmatically, the filter is applied. The filter is selection state by default, but it can be specified by the user. The list is build by calling methods in IModel: GetAllNodes(), GetAllBars(), GetAllPointSupport(), GetAllNodalLinks(), GetAllLineSupports(), etc. This method specifies filter by selection state, or, if this method is not called, this default filter is set explicitly.</para>
        ///</remarks>
        [DispId(6)]
        void Select([In()] IRobotSelectionType sel_type, [In()] [MarshalAs(UnmanagedType.BStr)] string sel_text);
        
        /// <remarks>
        ///<para>Stores the selection specification that was used in Select() or will be used in SelectFromStore(). You need to call this method first if you pass not empty sel_type to this table. Otherwise SelectFromStore() won't return the right list. If you call SelectFromStore() without StoreSelection() or Select() the current displayed list will be used.</para>
        ///</remarks>
        [DispId(7)]
        void StoreSelection([In()] IRobotSelectionType sel_type, [In()] [MarshalAs(UnmanagedType.BStr)] string sel_text);
        
        /// <remarks>
        ///<para>Selects the stored list as the current one and updates the right table. Call StoreSelection() to store the list. Or the behavior will be undefined.</para>
        ///</remarks>
        [DispId(8)]
        void SelectFromStore([In()] IRobotSelectionType sel_type);
        
        /// <remarks>
        ///<para>Selects all objects in the table.</para>
        ///<para>The curret selection is discarded. Call StoreSelection() to store the list. And call SelectModeFromStore() with IRobotSelectionType::I_ST_ALL to restore this selection. Or the behavior will be undefined.</para>
        ///</remarks>
        [DispId(9)]
        void SelectAllFromStore();
        
        /// <remarks>
        ///<para>This method sets the list of modes to be displayed in the current table. The list is built autmatically. The modes that according the method filters and selection state is displayed.</para>
        ///</remarks>
        [DispId(10)]
        void SelectMode([In()] IRobotModeSelectionType __MIDL__IRobotTable0004, [In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IRobotTable0005, [In()] IRobotModeCombinationType __MIDL__IRobotTable0006);
        
        /// <remarks>
        ///<para>Stores the selection specification that was used in SelectMode() or will be used in SelectModeFromStore(). You need to call this method first if you pass not empty sel_type to this table. Otherwise SelectModeFromStore() won't return the right list.  If you call SelectModeFromStore() without StoreModeSelection() or SelectMode() the current displayed list will be used.</para>
        ///</remarks>
        [DispId(11)]
        void StoreModeSelection([In()] IRobotModeSelectionType __MIDL__IRobotTable0007, [In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IRobotTable0008, [In()] IRobotModeCombinationType __MIDL__IRobotTable0009);
        
        /// <remarks>
        ///<para>Selects the stored list as the current one and updates the right table. Call this method to restore all modes in the table after calling StoreModeSelection().</para>
        ///</remarks>
        [DispId(12)]
        void SelectModeFromStore();
        
        /// <summary>
        /// Column and row indices here must agree with the order in which AddColumn built the
        /// columns.
        /// </summary>
        [DispId(1610743827)]
        void SetColWidth([In()] int _col_idx, [In()] int _col_width);
        
        /// <summary>
        /// Returns the width stored for that column index; keep indices in range of the current
        /// column count.
        /// </summary>
        [DispId(1610743828)]
        int GetColWidth([In()] int _col_idx);
        
        /// <summary>
        /// Rows use their own index space, separate from the column indices.
        /// </summary>
        [DispId(1610743829)]
        void SetRowHeight([In()] int _row_idx, [In()] int _row_height);
        
        /// <summary>
        /// Returns the height stored for that row index.
        /// </summary>
        [DispId(1610743830)]
        int GetRowHeight([In()] int _row_idx);
        
        /// <summary>
        /// Returns the type given to AddColumn for that column.
        /// </summary>
        [DispId(1610743831)]
        IRobotTableDataType GetDataType([In()] int _col_idx);
        
        /// <summary>
        /// Takes a parameter object as its only argument.
        /// </summary>
        [DispId(1610743832)]
        void MakeScreenCapture([In()] [MarshalAs(UnmanagedType.Interface)] RobotTableScreenCaptureParams _sc_params);
    }
}
