namespace DorveRix {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Class RobinView
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622D14-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComSourceInterfaces("DorveRix._IRobinViewEvents\0\0")]
    public class RobinViewClass : IRobinView, RobinView, _IRobinViewEvents_Event {
        
        /// <summary>
        /// Method VisibleObjectsSet
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void VisibleObjectsSet(int Type, bool bResetExisting);
        
        /// <summary>
        /// Method VisibleObjectsCheck
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool VisibleObjectsCheck(int Type);
        
        /// <summary>
        /// Method VisibleObjectsGet
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int VisibleObjectsGet();
        
        /// <summary>
        /// Method SelectObject
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectObject(int UniqueNumber, bool deselectExisting);
        
        /// <summary>
        /// Method MakeScreenShot
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool MakeScreenShot([In()][MarshalAs(UnmanagedType.BStr)] string path);
        
        /// <summary>
        /// Method SelectOneObject
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectOneObject(int UniqueNumber, bool deselectExisting);
        
        /// <summary>
        /// Method GroupSelection
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GroupSelection();
        
        /// <summary>
        /// Method UngroupSelection
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UngroupSelection();
    }
    
    /// <summary>
    /// Class RobinViewDisplay
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622D17-05EB-11E5-9AE4-3417EBDEB9E4")]
    public class RobinViewDisplayClass : IRobinViewDisplay, RobinViewDisplay {
        
        /// <summary>
        /// Method ShowObjectsCollection
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowObjectsCollection([In()][MarshalAs(UnmanagedType.Interface)] IGeoObjects collection, [In()] bool negative);
        
        /// <summary>
        /// Method ShowObjectsAndShadows
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowObjectsAndShadows([In()][MarshalAs(UnmanagedType.Interface)] IGeoObjects Objects, [In()][MarshalAs(UnmanagedType.Interface)] IGeoObjects shadows);
    }
    
    /// <summary>
    /// Class RobinViewLoadsDisplay
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622D20-05EB-11E5-9AE4-3417EBDEB9E4")]
    public class RobinViewLoadsDisplayClass : IRobinViewLoadsDisplay, RobinViewLoadsDisplay {
        
        /// <summary>
        /// Method ShowAllNatures
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowAllNatures();
        
        /// <summary>
        /// Method ShowNature
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowNature([In()] IGeoLoadNature Nature, [In()][MarshalAs(UnmanagedType.BStr)] string subnatureName);
    }
    
    /// <summary>
    /// Class RobinViewResultsDisplay
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622E05-05EB-11E5-9AE4-3417EBDEB9E4")]
    public class RobinViewResultsDisplayClass : IRobinViewResultsDisplay, RobinViewResultsDisplay {
        
        /// <summary>
        /// Method Animate
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Animate();
    }
    
    /// <summary>
    /// Class RobinVerification
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622D19-05EB-11E5-9AE4-3417EBDEB9E4")]
    public class RobinVerificationClass : IRobinVerification, RobinVerification {
        
        /// <summary>
        /// Method Run
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Run();
    }
    
    /// <summary>
    /// Delegate _IGeoCalculationsEvents_ProgressStepEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IGeoCalculationsEvents_ProgressStepEventHandler([In()] IGeoCalculationsProgressType Type, [In()] int step, [In()][MarshalAs(UnmanagedType.BStr)] string Description, [In()][MarshalAs(UnmanagedType.Struct)] object reserved, out bool pCancelled);
    
    /// <summary>
    /// Interface _IGeoCalculationsEvents 
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("73622D03-05EB-11E5-9AE4-3417EBDEB9E4")]
    public interface _IGeoCalculationsEvents {
        
        /// <summary>
        /// Method ProgressStep
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProgressStep([In()] IGeoCalculationsProgressType Type, [In()] int step, [In()][MarshalAs(UnmanagedType.BStr)] string Description, [In()][MarshalAs(UnmanagedType.Struct)] object reserved, out bool pCancelled);
    }
    
    /// <summary>
    /// Delegate _IRobinDocEvents_OnUpdateAllEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRobinDocEvents_OnUpdateAllEventHandler();
    
    /// <summary>
    /// Delegate _IRobinDocEvents_SelectionModeEnteredEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRobinDocEvents_SelectionModeEnteredEventHandler();
    
    /// <summary>
    /// Delegate _IRobinDocEvents_SelectionChangedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRobinDocEvents_SelectionChangedEventHandler();
    
    /// <summary>
    /// Delegate _IRobinDocEvents_SingleObjectAddedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRobinDocEvents_SingleObjectAddedEventHandler([In()] int Number);
    
    /// <summary>
    /// Delegate _IRobinDocEvents_ObjectListChangedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRobinDocEvents_ObjectListChangedEventHandler();
    
    /// <summary>
    /// Interface _IRobinDocEvents 
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("73622D02-05EB-11E5-9AE4-3417EBDEB9E4")]
    public interface _IRobinDocEvents {
        
        /// <summary>
        /// Method OnUpdateAll
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnUpdateAll();
        
        /// <summary>
        /// Method SelectionModeEntered
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectionModeEntered();
        
        /// <summary>
        /// Method SelectionChanged
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectionChanged();
        
        /// <summary>
        /// Method SingleObjectAdded
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SingleObjectAdded([In()] int Number);
        
        /// <summary>
        /// Method ObjectListChanged
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ObjectListChanged();
    }
    
    /// <summary>
    /// Delegate _IRobinViewEvents_ObjectShinedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRobinViewEvents_ObjectShinedEventHandler([In()] int Number);
    
    /// <summary>
    /// Interface _IRobinViewEvents 
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("73622D01-05EB-11E5-9AE4-3417EBDEB9E4")]
    public interface _IRobinViewEvents {
        
        /// <summary>
        /// Method ObjectShined
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ObjectShined([In()] int Number);
    }
}
