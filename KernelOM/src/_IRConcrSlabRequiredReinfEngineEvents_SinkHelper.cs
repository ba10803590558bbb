/*
 * Receives the three slab reinforcement engine callbacks as the managed implementation of
 * _IRConcrSlabRequiredReinfEngineEvents and forwards each one to the handler delegate stored in
 * its matching public field. Each callback checks only its own delegate. When that delegate is
 * null, the callback returns without touching the by-reference arguments, so the caller keeps the
 * values it passed in. The m_dwCookie field is zeroed at construction and is never read by this
 * class.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRConcrSlabRequiredReinfEngineEvents_SinkHelper : _IRConcrSlabRequiredReinfEngineEvents
    {
        public _IRConcrSlabRequiredReinfEngineEvents_CalcNotifyEventHandler m_CalcNotifyDelegate;
        public _IRConcrSlabRequiredReinfEngineEvents_ProgressNotifyEventHandler m_ProgressNotifyDelegate;
        public _IRConcrSlabRequiredReinfEngineEvents_CalcNotifyExEventHandler m_CalcNotifyExDelegate;
        public int m_dwCookie;

        public void CalcNotify(
            [MarshalAs(UnmanagedType.BStr)]
string Message,
            int Progress,
            ref bool Cancel,
            ref int Data)
        {
            if (m_CalcNotifyDelegate != null)
            {
                // Cancel and Data arrive by reference but are passed on as out arguments. The
                // handler must therefore assign both and cannot read the values the caller sent,
                // and whatever it assigns goes straight back through the ref parameters.
                m_CalcNotifyDelegate(Message, Progress, out Cancel, out Data);
                return;
            }
            return;
        }

        public void ProgressNotify(
            [MarshalAs(UnmanagedType.BStr)]
string Message,
            int Progress,
            int Step,
            int StepCount,
            ref int Data)
        {
            if (m_ProgressNotifyDelegate != null)
            {
                // Only Data flows back to the caller here; Message, Progress, Step and StepCount
                // are passed by value.
                m_ProgressNotifyDelegate(Message, Progress, Step, StepCount, out Data);
                return;
            }
            return;
        }

        public void CalcNotifyEx(
            int Reserved,
            [MarshalAs(UnmanagedType.BStr)]
string FileName,
            [MarshalAs(UnmanagedType.BStr)]
string ProjectPath,
            [MarshalAs(UnmanagedType.BStr)]
string AssignedSlabs,
            int ProgressDescription,
            int Progress,
            [MarshalAs(UnmanagedType.BStr)]
string Message,
            ref bool Cancel,
            ref int Data)
        {
            if (m_CalcNotifyExDelegate != null)
            {
                // All nine arguments are forwarded in their declared order, with Reserved passed
                // through unchanged.
                m_CalcNotifyExDelegate(Reserved, FileName, ProjectPath, AssignedSlabs, ProgressDescription, Progress, Message, out Cancel, out Data);
                return;
            }
            return;
        }

        #region Constructor
        internal _IRConcrSlabRequiredReinfEngineEvents_SinkHelper()
#pragma warning disable 0219
        {
            // The constructor is internal, so instances can only be created inside this assembly.
            // Every delegate starts null, which makes each callback a no-op until a handler is
            // assigned.
            m_dwCookie = 0;
            m_CalcNotifyDelegate = null;
            m_ProgressNotifyDelegate = null;
            m_CalcNotifyExDelegate = null;
        }
#pragma warning restore 0219
        #endregion
    }
}
