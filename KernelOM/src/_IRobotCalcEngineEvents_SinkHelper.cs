/*
 * Receives calculation engine callbacks as the managed implementation of _IRobotCalcEngineEvents
 * and passes each one to its matching delegate field. The event provider creates one helper per
 * subscribed handler and fills exactly one of the three delegate fields. It then advises the
 * helper on the connection point and stores the returned cookie in m_dwCookie for the later
 * Unadvise. A callback whose delegate is null returns at once and leaves any by-reference
 * arguments as the source passed them.
 */
namespace KernelOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class containing the IDispatch method for sinking events for _IRobotCalcEngineEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRobotCalcEngineEvents_SinkHelper : _IRobotCalcEngineEvents
    {
        /// <summary>
        /// For a given helper the provider sets at most one of these three fields; the others stay
        /// null, and their callbacks do nothing.
        /// </summary>
        public _IRobotCalcEngineEvents_CalcNotifyEventHandler m_CalcNotifyDelegate;
        public _IRobotCalcEngineEvents_CalcNotifyExEventHandler m_CalcNotifyExDelegate;
        public _IRobotCalcEngineEvents_CalcMessageEventHandler m_CalcMessageDelegate;
        public int m_dwCookie;

        public void CalcNotify(
            [MarshalAs(UnmanagedType.BStr)]
string message,
            int progress,
            ref bool cancel,
            ref int data)
        {
            if (m_CalcNotifyDelegate != null)
            {
                // cancel and data are handed on as out arguments, so the handler must assign both,
                // and the values it assigns are written back to the caller's by-reference slots.
                m_CalcNotifyDelegate(message, progress, out cancel, out data);
                return;
            }
            return;
        }
        public void CalcNotifyEx(
            int reserved,
            [MarshalAs(UnmanagedType.BStr)]
string fileName,
            [MarshalAs(UnmanagedType.BStr)]
string projectPath,
            [MarshalAs(UnmanagedType.BStr)]
string description,
            int progressDescription,
            int progress,
            [MarshalAs(UnmanagedType.BStr)]
string message,
            ref bool cancel,
            ref int data)
        {
            if (m_CalcNotifyExDelegate != null)
            {
                // Only cancel and data return to the source; the other seven arguments are passed
                // by value in their declared order.
                m_CalcNotifyExDelegate(reserved, fileName, projectPath, description, progressDescription, progress, message, out cancel, out data);
                return;
            }
            return;
        }
        public void CalcMessage(IRobotCalcMessageSource source, IRobotCalcMessageSeverityLevel severityLevel, int messageId, [MarshalAs(UnmanagedType.BStr)]
string message, IRobotObjectType objectType, [MarshalAs(UnmanagedType.BStr)]
string objectList)
        {
            if (m_CalcMessageDelegate != null)
            {
                // CalcMessage has no by-reference arguments, so this callback sends nothing back
                // to the source.
                m_CalcMessageDelegate(source, severityLevel, messageId, message, objectType, objectList);
                return;
            }
            return;
        }

        #region Constructor
#pragma warning disable 0219
        internal _IRobotCalcEngineEvents_SinkHelper()
        {
            // All delegates start null and the cookie starts at zero until the provider assigns
            // the one Advise returned.
            m_dwCookie = 0;
            m_CalcNotifyDelegate = null;
            m_CalcNotifyExDelegate = null;
            m_CalcMessageDelegate = null;
        }
#pragma warning restore 0219
        #endregion
    }
}
