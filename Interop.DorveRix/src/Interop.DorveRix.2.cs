#pragma warning disable 1591

namespace DorveRix
{

    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    Representa la colección de elementos lineales enrasados.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("73622d26-05eb-11e5-9ae4-3417ebdeb9e4")]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IGridsCart : System.Collections.IEnumerable
    {
    
        /// <summary>
        ///    Devuelve un objeto que se puede utilizar para recorrer en
        ///    iteración una colección.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
                
        new System.Collections.IEnumerator GetEnumerator();
    
        /// <summary>
        ///    Añade un elemento a la colección.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
                
        GridCart Add();
    
        /// <summary>
        ///    Elimina todos los elementos de la colección.
        /// </summary>
        [DispId(3)]
                
        void RemoveAll();
    
        /// <summary>
        ///    Muestra todos los elementos de la colección.
        /// </summary>
        [DispId(4)]
                
        void ShowAll(bool bShow);
    }

    /// <summary>
    ///    Representa la colección de elementos cilíndricos enrasados.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("73622d24-05eb-11e5-9ae4-3417ebdeb9e4")]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IGridsCyl : System.Collections.IEnumerable
    {
    
        /// <summary>
        ///    Devuelve un objeto que se puede utilizar para recorrer en
        ///    iteración una colección.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
                
        new System.Collections.IEnumerator GetEnumerator();
    
        /// <summary>
        ///    Añade un elemento a la colección.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
                
        GridCyl Add();
    
        /// <summary>
        ///    Elimina todos los elementos de la colección.
        /// </summary>
        [DispId(3)]
                
        void RemoveAll();
    
        /// <summary>
        ///    Muestra todos los elementos de la colección.
        /// </summary>
        [DispId(4)]
                
        void ShowAll(bool bShow);
    }

    /// <summary>
    /// Enum ILifeLoadRedCode
    /// </summary>
    public enum ILifeLoadRedCode
    {
        /// <summary>
        /// Values start at 1 and go to the engine as integers, so they must not be renumbered. A
        /// value of 0 names no code.
        /// </summary>
        IGM_LIFE_LOAD_RED_ASCE_7_05 = 1,

        IGM_LIFE_LOAD_RED_EN_1991 = 2,
    }

    /// <summary>
    /// Enum ILllrASCE7_05StrType
    /// </summary>
    public enum ILllrASCE7_05StrType
    {
        /// <summary>
        /// Numbered from 1 and sent as integers; 0 names no member.
        /// </summary>
        ILLR_ASCE7_05_PUBLIC = 1,

        ILLR_ASCE7_05_PASS_GAR = 2,

        ILLR_ASCE7_05_OTHER = 3,
    }

    /// <summary>
    /// Enum ILllrEN1991StrCat
    /// </summary>
    public enum ILllrEN1991StrCat
    {
        /// <summary>
        /// Categories A to E map to 1 to 5 in order. The engine receives the integer, so reordering
        /// the members changes the category sent.
        /// </summary>
        ILLR_EN1991_CAT_A = 1,

        ILLR_EN1991_CAT_B = 2,

        ILLR_EN1991_CAT_C = 3,

        ILLR_EN1991_CAT_D = 4,

        ILLR_EN1991_CAT_E = 5,
    }

    /// <summary>
    /// IRobinCommand has no InterfaceType attribute, so it is treated as dual. In dual interfaces
    /// the order in which members are declared fixes their vtable slots, so members must not be
    /// reordered, removed or inserted in the middle.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d0b-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinCommand
    {
    
        /// <summary>
        ///    Run
        /// </summary>
        [DispId(1)]
                
        void Run();
    }

    /// <summary>
    ///    Clase de preferencias del documento
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d07-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinDocPreferences
    {
    
        /// <summary>
        ///    Obtener color 3D en las Preferencias de documento.
        /// </summary>
        [DispId(1)]
                
        void GetColor3D(IGeoObjectType objType, bool bIsCarrying, ref uint Red, ref uint Green, ref uint Blue);
    
        /// <summary>
        ///    Establecer color 3D en las Preferencias de documento.
        /// </summary>
        [DispId(2)]
                
        void SetColor3D(IGeoObjectType objType, bool bIsCarrying, uint Red, uint Green, uint Blue);
    
        /// <summary>
        ///    Obtener color de fondo 3D en las Preferencias de documento.
        /// </summary>
        [DispId(3)]
                
        void GetBackgroundColor3D(ref uint Red, ref uint Green, ref uint Blue);
    
        /// <summary>
        ///    Establecer color de fondo 3D en las Preferencias de documento.
        /// </summary>
        [DispId(4)]
                
        void SetBackgroundColor3D(uint Red, uint Green, uint Blue);
    
        /// <summary>
        ///    Obtener color de fondo 2D en las Preferencias de documento.
        /// </summary>
        [DispId(5)]
                
        void GetBackgroundColor2D(ref uint Red, ref uint Green, ref uint Blue);
    
        /// <summary>
        ///    Establecer color de fondo 2D en las Preferencias de documento.
        /// </summary>
        [DispId(6)]
                
        void SetBackgroundColor2D(uint Red, uint Green, uint Blue);
    }

    /// <summary>
    /// Enum IRobinDocVerb
    /// </summary>
    public enum IRobinDocVerb
    {
        /// <summary>
        /// The engine reads these as integers 1 and 2; default(IRobinDocVerb), which is 0, names no
        /// verb.
        /// </summary>
        IGV_CREATE = 1,

        IGV_OPEN_NO_TOOLBARS = 2,
    }

    /// <summary>
    ///    Documento de RobinAPI.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDispatchable)))]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("73622d11-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinDocument
    {
    
        /// <summary>
        /// IRobinDocument is dispatch-only, so each call is looked up at run time through IDispatch
        /// by its DispId. The ids here are not contiguous, and renumbering one to close a gap would
        /// call a different engine member. This method returns nothing, so the call does not report
        /// whether the file opened.
        /// </summary>
        [DispId(2)]
        [PreserveSig]
                
        void FileOpen([MarshalAs(UnmanagedType.BStr)] string szFile);
    
        /// <summary>
        /// Returns nothing, so the call does not report whether the save took place.
        /// </summary>
        [DispId(3)]
        [PreserveSig]
                
        void Close(bool bSaveChanges);
    
        /// <summary>
        /// Actualiza el modelo y todas las vistas que contiene.
        /// </summary>
        [DispId(5)]
        [PreserveSig]
                
        void UpdateViews();
    
        [DispId(6)]
        [PreserveSig]
                
        void FileImport([MarshalAs(UnmanagedType.BStr)] string szFile);
    
        /// <summary>
        /// Returns nothing, so a failed save is not reported through a return value.
        /// </summary>
        [DispId(8)]
        [PreserveSig]
                
        void SaveAs([MarshalAs(UnmanagedType.BStr)] string szFile);
    
        /// <summary>
        /// Obtiene la clave de acceso del modelo.
        /// </summary>
        [DispId(9)]
        [PreserveSig]
                
        void GetAccessCode(ref int pKey, [MarshalAs(UnmanagedType.BStr)] ref string pVal);
    
        /// <summary>
        /// Establece la clave de acceso de un modelo.
        /// </summary>
        [DispId(10)]
        [PreserveSig]
                
        void SetAccessCode([MarshalAs(UnmanagedType.BStr)] string pass);
    
        /// <summary>
        /// Ajusta todas las vistas que contiene el modelo
        /// </summary>
        [DispId(12)]
        [PreserveSig]
                
        void ViewsZoomAll();
    
        /// <summary>
        /// Exporta el modelo a RSAWin.
        /// </summary>
        [DispId(25)]
        [PreserveSig]
                
        void ExportToRSA();
    
        /// <summary>
        /// Exporta todos los elementos del modelo a RSAWin, incluso los que están ocultos (inactivos).
        /// </summary>
        [DispId(35)]
        [PreserveSig]
                
        void ExportAllToRSA();
    
        /// <summary>
        /// Exporta sólo los elementos seleccionados a RSAWin.
        /// </summary>
        [DispId(36)]
        [PreserveSig]
                
        void ExportSelToRSA();
    }

    /// <summary>
    /// Gestiona los eventos de RobinAPI
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d05-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinEventManager
    {
    
        /// <summary>
        /// The @ prefix is needed because lock is a C# keyword; the value crosses as a plain bool.
        /// </summary>
        [DispId(1)]
                
        bool LockEvents([In] bool @lock);
    }

    /// <summary>
    /// Enum IRobinReportType
    /// </summary>
    public enum IRobinReportType
    {
        /// <summary>
        /// These values cross COM as plain integers and must match the engine's: 1 is verification,
        /// 2 static analysis. No member has 0, so default(IRobinReportType) names no report type.
        /// </summary>
        IGT_VERIFICATION = 1,

        IGT_STATIC_ANALYSIS = 2,
    }

    /// <summary>
    ///    Gestión de informes de RobinAPI
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d0e-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinReports
    {
    
        /// <summary>
        /// Salva el informe al fichero definido por <var>path</var>.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
                
        bool SaveToFile([In] IRobinReportType Type, [In] [MarshalAs(UnmanagedType.BStr)] string path);
    }

    /// <summary>
    ///    Gestión de tareas de RobinAPI
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d10-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinTaskManager
    {
    
        /// <summary>
        /// Iniciar / finalizar modo de edición de apoyos. Para Cambiar la tarea, hay que finalizar tarea actual con <see cref="StopAllTasks"/> o la correspondiente, y empezar otra
        /// </summary>
        [DispId(1)]
                
        void StartAddFootTask();
    
        /// <summary>
        /// Parar todas las tareas
        /// </summary>
        [DispId(2)]
                
        void StopAllTasks();
    
        /// <summary>
        /// Comprobar si la tarea de añadir objetos está en proceso.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
                
        bool AddObjectTaskIsWorking([In] [Out] ref bool bSpecial, [In] [Out] ref IGeoObjectType pType);
    
        /// <summary>
        /// These members sit after StopAllTasks and AddObjectTaskIsWorking in vtable order. Keep
        /// ids 4 to 7 in this sequence.
        /// </summary>
        [DispId(4)]
                
        void StartAddContFoot(bool bSpecial);
    
        [DispId(5)]
                
        void StartAddFoot(bool bSpecial);
    
        [DispId(6)]
                
        void StartAddLine(bool bSpecial);
    
        [DispId(7)]
                
        void StartAddPoint();
    }

    /// <summary>
    /// Gestiona las unidades de medida de RobinAPI
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622df7-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinUnits
    {
    
        /// <summary>
        /// Modifica una unidad determinada <var>Units</var>
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
                
        bool ModifyUnit([In] IRobinUnitType Type, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] short precision, [In] [MarshalAs(UnmanagedType.BStr)] string showName);
    }

    /// <summary>
    /// Enum IRobinUnitType
    /// </summary>
    public enum IRobinUnitType
    {
        /// <summary>
        /// These values are passed unchanged to ModifyUnit. Values 1 to 5 must stay as they are,
        /// and 0 names no unit kind.
        /// </summary>
        IGU_FORCE = 1,

        IGU_MOMENT = 2,

        IGU_STRESS = 3,

        IGU_DISPLACEMENT = 4,

        IGU_STRUCTURE_DIMENSIONS = 5,
    }

    /// <summary>
    /// Gestiona las verificaciones de estructura de DorveRix
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d0c-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinVerification
    {
    
        /// <summary>
        /// Realizar la verificación estructural
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
                
        bool Run();
    }

    /// <summary>
    ///    Clase de DorveRix para gestionar las vistas del programa
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d0f-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinView
    {
    
        /// <summary>
        /// Type is a plain int rather than IGeoObjectType, so the compiler checks no range on it.
        /// </summary>
        [DispId(9)]
                
        void VisibleObjectsSet(int Type, bool bResetExisting);
    
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
                
        bool VisibleObjectsCheck(int Type);
    
        /// <summary>
        /// The engine's 32-bit value is returned as is, marshalled as I4.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.I4)]
                
        int VisibleObjectsGet();
    
        /// <summary>
        /// SelectObject (DispId 12) and SelectOneObject (DispId 16) have the same signature. Only
        /// the DispId tells them apart, so neither id may be swapped or reused.
        /// </summary>
        [DispId(12)]
                
        void SelectObject(int UniqueNumber, bool deselectExisting);
    
        /// <summary>
        /// Exportar imagen de la vista gráfica
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
                
        bool MakeScreenShot([In] [MarshalAs(UnmanagedType.BStr)] string path);
    
        [DispId(16)]
                
        void SelectOneObject(int UniqueNumber, bool deselectExisting);
    
        /// <summary>
        /// Takes no arguments, so it works on whatever the view already has selected; make the
        /// selection first.
        /// </summary>
        [DispId(17)]
                
        void GroupSelection();
    
        [DispId(18)]
                
        void UngroupSelection();
    }

    /// <summary>
    /// Gestión de las vistas 2D y 3D de los modelos de RobinAPI.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d0a-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinViewDisplay
    {
    
        /// <summary>
        /// Mostrar la colección de elementos de apoyo<paramref name="collection"/> en la vista 3D del documento de RobinAPI.
        /// </summary>
        [DispId(3)]
                
        void ShowObjectsCollection([In] [MarshalAs(UnmanagedType.Interface)] IGeoObjects collection, [In] bool negative);
    
        /// <summary>
        /// Both collections are passed as COM interface pointers, one for the objects and one for
        /// the shadows.
        /// </summary>
        [DispId(4)]
                
        void ShowObjectsAndShadows([In] [MarshalAs(UnmanagedType.Interface)] IGeoObjects Objects, [In] [MarshalAs(UnmanagedType.Interface)] IGeoObjects shadows);
    }

    /// <summary>
    /// Gestiona las vistas de las cargas de los modelos de RobinAPI
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622d09-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinViewLoadsDisplay
    {
    
        /// <summary>
        /// Mostrar todos los tipos de cargas del documento de RobinAPI en la vista 3D.
        /// </summary>
        [DispId(1)]
                
        void ShowAllNatures();
    
        /// <summary>
        /// Mostrar un tipo concreto <paramref name="Nature"/> de la naturaleza <var>Nature</var> y subnaturaleza <var>subnatureName</var> en la vista 3D de un documento de RobinAPI.
        /// </summary>
        [DispId(2)]
                
        void ShowNature([In] IGeoLoadNature Nature, [In] [MarshalAs(UnmanagedType.BStr)] string subnatureName);
    }

    /// <summary>
    /// Only Animate is declared, at DispId 4. Ids need not start at 1, and this one must stay 4.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [GuidAttribute("73622dd8-05eb-11e5-9ae4-3417ebdeb9e4")]
    public interface IRobinViewResultsDisplay
    {
    
        [DispId(4)]
                
        void Animate();
    }

    /// <summary>
    /// A ComImport class: creating it with new asks COM for the object registered under this GUID,
    /// and this throws a COMException if the engine is not registered. The extern members have no
    /// body; each call goes to the COM object, and each DispId must equal the one on the interface
    /// member it implements.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("73622D1A-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ClassInterfaceAttribute((System.Int16)(ClassInterfaceType.None))]
    [TypeLibTypeAttribute((System.Int16)(TypeLibTypeFlags.FCanCreate))]
    public class RobinCommandClass : IRobinCommand, RobinCommand
    {
        /// <summary>
        /// Keep this DispId in step with IRobinCommand.Run.
        /// </summary>
        [DispId(1)]
        public virtual extern void Run();
    }

    /// <summary>
    ///    Clase de interfaz para Robin de RSA
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)(TypeLibTypeFlags.FCanCreate))]
    [GuidAttribute("73622E2F-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ClassInterfaceAttribute((System.Int16)(ClassInterfaceType.None))]
    public class RobinDocPreferencesClass : IRobinDocPreferences, RobinDocPreferences
    {
        /// <summary>
        /// The channels are ref uint, so the caller must pass assigned variables for the engine to
        /// write into. Each channel is a separate value, not one packed colour.
        /// </summary>
        [DispId(1)]
        public virtual extern void GetColor3D(IGeoObjectType objType, bool bIsCarrying, ref uint Red, ref uint Green, ref uint Blue);
    
        [DispId(2)]
        public virtual extern void SetColor3D(IGeoObjectType objType, bool bIsCarrying, uint Red, uint Green, uint Blue);
    
        [DispId(3)]
        public virtual extern void GetBackgroundColor3D(ref uint Red, ref uint Green, ref uint Blue);
    
        [DispId(4)]
        public virtual extern void SetBackgroundColor3D(uint Red, uint Green, uint Blue);
    
        [DispId(5)]
        public virtual extern void GetBackgroundColor2D(ref uint Red, ref uint Green, ref uint Blue);
    
        [DispId(6)]
        public virtual extern void SetBackgroundColor2D(uint Red, uint Green, uint Blue);
    }

    /// <summary>
    /// Clase para gestionra eventos del documento RobinAPI.
    /// This class has the following events:
    /// 	_IRobinDocEvents_Event 
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute((System.Int16)(TypeLibTypeFlags.FCanCreate))]
    [GuidAttribute("73622D06-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ClassInterfaceAttribute((System.Int16)(ClassInterfaceType.None))]
    [ComSourceInterfacesAttribute("DorveRix._IRobinDocEvents\0\0")]
    public class RobinEventManagerClass : IRobinEventManager, RobinEventManager, _IRobinDocEvents_Event
    {
        /// <summary>
        /// Keep DispId 1 in step with IRobinEventManager.LockEvents.
        /// </summary>
        [DispId(1)]
        public virtual extern bool LockEvents([In] bool @lock);
    }

    /// <summary>
    ///    Clase de informes de RobinAPI.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("73622D18-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ClassInterfaceAttribute((System.Int16)(ClassInterfaceType.None))]
    [TypeLibTypeAttribute((System.Int16)(TypeLibTypeFlags.FCanCreate))]
    public class RobinReportsClass : IRobinReports, RobinReports
    {
        /// <summary>
        /// VariantBool maps the engine's VARIANT_BOOL (-1 true, 0 false) to a C# bool. The report
        /// type crosses as its integer value, 1 or 2.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        public virtual extern bool SaveToFile([In] IRobinReportType Type, [In] [MarshalAs(UnmanagedType.BStr)] string path);
    }

    /// <summary>
    ///    Clase RobinTaskManagerClass de RSA
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("73622D16-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ClassInterfaceAttribute((System.Int16)(ClassInterfaceType.None))]
    [TypeLibTypeAttribute((System.Int16)(TypeLibTypeFlags.FCanCreate))]
    public class RobinTaskManagerClass : IRobinTaskManager, RobinTaskManager
    {
        /// <summary>
        /// The DispIds 1 to 7 here must match those on IRobinTaskManager, or the class and its
        /// interface disagree.
        /// </summary>
        [DispId(1)]
        public virtual extern void StartAddFootTask();
    
        [DispId(2)]
        public virtual extern void StopAllTasks();
    
        /// <summary>
        /// Both arguments are sent to the engine and may come back overwritten, so C# requires them
        /// to be assigned before the call. The VARIANT_BOOL result arrives as a plain bool.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        public virtual extern bool AddObjectTaskIsWorking([In] [Out] ref bool bSpecial, [In] [Out] ref IGeoObjectType pType);
    
        [DispId(4)]
        public virtual extern void StartAddContFoot(bool bSpecial);
    
        [DispId(5)]
        public virtual extern void StartAddFoot(bool bSpecial);
    
        [DispId(6)]
        public virtual extern void StartAddLine(bool bSpecial);
    
        [DispId(7)]
        public virtual extern void StartAddPoint();
    }

    /// <summary>
    ///    Clase de acceso a las unidades del entorno de trabajo DorveRix
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("73622E14-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ClassInterfaceAttribute((System.Int16)(ClassInterfaceType.None))]
    [TypeLibTypeAttribute((System.Int16)(TypeLibTypeFlags.FCanCreate))]
    public class RobinUnitsClass : IRobinUnits, RobinUnits
    {
        /// <summary>
        /// precision is a 16-bit short, so an int needs a cast. Name and showName cross as BSTRs.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        public virtual extern bool ModifyUnit([In] IRobinUnitType Type, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] short precision, [In] [MarshalAs(UnmanagedType.BStr)] string showName);
    }
}

#pragma warning restore 1591
