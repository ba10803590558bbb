/*
 * Serves the model's finite elements by number through one native COM object. Single elements are
 * tested, fetched or deleted by an int number, while the batch forms and the label calls take a
 * RobotSelection. Lookups return IRobotDataObject or IRobotCollection results. Create takes a new
 * number and an IRobotNumbersArray of nodes, and its _update_model flag defaults to true; Update
 * is exposed as a separate call. The two mesh calls work on a selection with an _auto_freeze flag
 * that also defaults to true. CalcArea returns a double for an element number.
 */
namespace KernelOM
{
    /// <summary>
    /// ComImport ties the class to its Guid, and ClassInterfaceType.None means members are reached
    /// through IRobotFiniteElementServer or RobotFiniteElementServer. Exist returns an int rather
    /// than a bool, so callers test it against zero. The optional bool parameters are real C#
    /// defaults, so a call that omits them sends true to the native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A70BDAC1-5ED0-4E2A-A39C-5D71BCFB93E5")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotFiniteElementServerClass : KernelOM.IRobotFiniteElementServer, KernelOM.RobotFiniteElementServer
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743808
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern int Exist([System.Runtime.InteropServices.InAttribute()] int obj_num);
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.IRobotDataObject Get([System.Runtime.InteropServices.InAttribute()] int obj_num);
        
        /// <remarks>
        /// Dispatch member with ID 1610743810
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.IRobotCollection GetMany([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotSelection obj_sel);
        
        /// <remarks>
        /// Dispatch member with ID 1610743811
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.IRobotCollection GetAll();
        
        /// <remarks>
        /// Dispatch member with ID 1610743812
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] int obj_num);
        
        /// <remarks>
        /// Dispatch member with ID 1610743813
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void DeleteMany([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotSelection obj_sel);
        
        /// <remarks>
        /// Dispatch member with ID 1610743814
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void SetLabel([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotSelection obj_sel, [System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);
        
        /// <remarks>
        /// Dispatch member with ID 1610743815
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void RemoveLabel([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotSelection obj_sel, [System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotLabelType lab_type);
        
        /// <remarks>
        /// Dispatch member with ID 1610809345
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        public virtual extern void MeshConsolidate([System.Runtime.InteropServices.InAttribute()] double _coeff, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotSelection _sel, [System.Runtime.InteropServices.InAttribute()] bool _auto_freeze = true);
        
        /// <remarks>
        /// Dispatch member with ID 1610809346
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        public virtual extern void MeshConcentrate([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotMeshRefinementType _type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotSelection _sel, [System.Runtime.InteropServices.InAttribute()] bool _auto_freeze = true);
        
        /// <remarks>
        /// Dispatch member with ID 1610809347
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        public virtual extern void Create([System.Runtime.InteropServices.InAttribute()] int _number, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.IRobotNumbersArray _nodes, [System.Runtime.InteropServices.InAttribute()] bool _update_model = true);
        
        /// <remarks>
        /// Dispatch member with ID 1610809348
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        public virtual extern void Update();
        
        /// <remarks>
        /// Dispatch member with ID 1610809349
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        public virtual extern double CalcArea([System.Runtime.InteropServices.InAttribute()] int _ele_num);
    }
}
