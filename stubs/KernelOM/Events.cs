// Stand-in for the outside calculation program's KernelOM COM type library (KernelOM): the event source interfaces (the methods their sink helpers implement), the _Event interfaces and the handler delegates (as the sink helpers call them).
using System.Runtime.InteropServices;

namespace KernelOM
{
    public partial interface _IRConcrSlabRequiredReinfEngineEvents
    {
        void CalcNotify([MarshalAs(UnmanagedType.BStr)] string Message, int Progress, ref bool Cancel, ref int Data);
        void ProgressNotify([MarshalAs(UnmanagedType.BStr)] string Message, int Progress, int Step, int StepCount, ref int Data);
        void CalcNotifyEx(int Reserved, [MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string ProjectPath, [MarshalAs(UnmanagedType.BStr)] string AssignedSlabs, int ProgressDescription, int Progress, [MarshalAs(UnmanagedType.BStr)] string Message, ref bool Cancel, ref int Data);
    }
    /// <summary>
    /// Cancel and Data are out here but ref in CalcNotify above, so every handler of this delegate
    /// must assign both before it returns and cannot read the values passed in.
    /// </summary>
    public delegate void _IRConcrSlabRequiredReinfEngineEvents_CalcNotifyEventHandler([MarshalAs(UnmanagedType.BStr)] string Message, int Progress, out bool Cancel, out int Data);
    public delegate void _IRConcrSlabRequiredReinfEngineEvents_CalcNotifyExEventHandler(int Reserved, [MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string ProjectPath, [MarshalAs(UnmanagedType.BStr)] string AssignedSlabs, int ProgressDescription, int Progress, [MarshalAs(UnmanagedType.BStr)] string Message, out bool Cancel, out int Data);
    public partial interface _IRConcrSlabRequiredReinfEngineEvents_Event { }
    public delegate void _IRConcrSlabRequiredReinfEngineEvents_ProgressNotifyEventHandler([MarshalAs(UnmanagedType.BStr)] string Message, int Progress, int Step, int StepCount, out int Data);
    public partial interface _IRobotCalcEngineEvents
    {
        void CalcNotify([MarshalAs(UnmanagedType.BStr)] string message, int progress, ref bool cancel, ref int data);
        void CalcNotifyEx(int reserved, [MarshalAs(UnmanagedType.BStr)] string fileName, [MarshalAs(UnmanagedType.BStr)] string projectPath, [MarshalAs(UnmanagedType.BStr)] string description, int progressDescription, int progress, [MarshalAs(UnmanagedType.BStr)] string message, ref bool cancel, ref int data);
        void CalcMessage(IRobotCalcMessageSource source, IRobotCalcMessageSeverityLevel severityLevel, int messageId, [MarshalAs(UnmanagedType.BStr)] string message, IRobotObjectType objectType, [MarshalAs(UnmanagedType.BStr)] string objectList);
    }
    public delegate void _IRobotCalcEngineEvents_CalcMessageEventHandler(IRobotCalcMessageSource source, IRobotCalcMessageSeverityLevel severityLevel, int messageId, [MarshalAs(UnmanagedType.BStr)] string message, IRobotObjectType objectType, [MarshalAs(UnmanagedType.BStr)] string objectList);
    /// <summary>
    /// As with the slab engine's delegates, cancel and data are out here where the source interface
    /// method passes them by ref.
    /// </summary>
    public delegate void _IRobotCalcEngineEvents_CalcNotifyEventHandler([MarshalAs(UnmanagedType.BStr)] string message, int progress, out bool cancel, out int data);
    public delegate void _IRobotCalcEngineEvents_CalcNotifyExEventHandler(int reserved, [MarshalAs(UnmanagedType.BStr)] string fileName, [MarshalAs(UnmanagedType.BStr)] string projectPath, [MarshalAs(UnmanagedType.BStr)] string description, int progressDescription, int progress, [MarshalAs(UnmanagedType.BStr)] string message, out bool cancel, out int data);
    public partial interface _IRobotCalcEngineEvents_Event { }
    public partial interface _IRobotPreferencesEvents
    {
        void OnDialogOK();
    }
    public partial interface _IRobotPreferencesEvents_Event { }
    public delegate void _IRobotPreferencesEvents_OnDialogOKEventHandler();
    public partial interface _IRobotProjectPreferencesEvents
    {
        void OnDialogOK();
    }
    public partial interface _IRobotProjectPreferencesEvents_Event { }
    public delegate void _IRobotProjectPreferencesEvents_OnDialogOKEventHandler();
    public partial interface _IRobotStructureEvents_Event { }
    public delegate void _IRobotStructureEvents_ProgressNotifyEventHandler([MarshalAs(UnmanagedType.BStr)] string message, int progress, int step, int stepCount, out int data);
    public partial interface _IRobotUnitMngrEvents
    {
        void UnitsChanged();
    }
    public partial interface _IRobotUnitMngrEvents_Event { }
    public delegate void _IRobotUnitMngrEvents_UnitsChangedEventHandler();
}
