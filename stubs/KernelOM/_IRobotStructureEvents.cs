// Stand-in for the outside calculation program's KernelOM COM type library (KernelOM): the structure's event
// source interface and its ResultStatusChanged delegate. They take the part's own IRobotResultStatusType, so this
// file is built into KernelOM (linked from KernelOM/KernelOM.csproj), not into this stub project.
using System.Runtime.InteropServices;

namespace KernelOM
{
    public partial interface _IRobotStructureEvents
    {
        void ProgressNotify([MarshalAs(UnmanagedType.BStr)] string message, int progress, int step, int stepCount, ref int data);
        void ResultStatusChanged(IRobotResultStatusType status);
    }
    public delegate void _IRobotStructureEvents_ResultStatusChangedEventHandler(IRobotResultStatusType status);
}
