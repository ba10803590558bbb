/*
 * Receives the parameterless OnDialogOK callback for _IRobotPreferencesEvents and invokes the
 * handler delegate stored in m_OnDialogOKDelegate. The event provider creates one such helper per
 * handler and records its Advise cookie in m_dwCookie.
 */
namespace KernelOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class containing the IDispatch method for sinking events for _IRobotPreferencesEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRobotPreferencesEvents_SinkHelper : _IRobotPreferencesEvents
    {
        public _IRobotPreferencesEvents_OnDialogOKEventHandler m_OnDialogOKDelegate;
        public int m_dwCookie;

        public void OnDialogOK()
        {
            if (m_OnDialogOKDelegate != null)
            {
                // With no delegate assigned the callback does nothing, and an exception thrown by
                // the handler is not caught here.
                m_OnDialogOKDelegate();
                return;
            }
            return;
        }

        #region Constructor
#pragma warning disable 0219
        internal _IRobotPreferencesEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnDialogOKDelegate = null;
        }
#pragma warning restore 0219
        #endregion
    }
}
