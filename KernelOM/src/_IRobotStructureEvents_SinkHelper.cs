/*
 * Receives structure events as the managed implementation of _IRobotStructureEvents and forwards
 * ProgressNotify and ResultStatusChanged to their delegate fields. The provider fills one field
 * per helper and keeps the Advise cookie in m_dwCookie. A callback with a null delegate returns
 * without effect.
 */
namespace KernelOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class containing the IDispatch method for sinking events for _IRobotStructureEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRobotStructureEvents_SinkHelper : _IRobotStructureEvents
    {
        public _IRobotStructureEvents_ProgressNotifyEventHandler m_ProgressNotifyDelegate;
        public _IRobotStructureEvents_ResultStatusChangedEventHandler m_ResultStatusChangedDelegate;
        public int m_dwCookie;

        public void ProgressNotify(
            [MarshalAs(UnmanagedType.BStr)]
string message,
            int progress,
            int step,
            int stepCount,
            ref int data)
        {
            if (m_ProgressNotifyDelegate != null)
            {
                // data is passed on as an out argument, so the handler must assign it, and that
                // value is what the source receives back; message, progress, step and stepCount
                // are passed by value.
                m_ProgressNotifyDelegate(message, progress, step, stepCount, out data);
                return;
            }
            return;
        }
        public void ResultStatusChanged(IRobotResultStatusType status)
        {
            if (m_ResultStatusChangedDelegate != null)
            {
                // The status value is forwarded unchanged, and nothing is returned to the source.
                m_ResultStatusChangedDelegate(status);
                return;
            }
            return;
        }

        #region Constructor
#pragma warning disable 0219
        internal _IRobotStructureEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProgressNotifyDelegate = null;
            m_ResultStatusChangedDelegate = null;
        }
#pragma warning restore 0219
        #endregion
    }
}
