/*
 * Receives the OnDialogOK callback for _IRobotProjectPreferencesEvents and runs the single handler
 * delegate it holds. The cookie field carries the value returned by Advise, so that the matching
 * Unadvise can later detach this particular helper.
 */
namespace KernelOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class containing the IDispatch method for sinking events for _IRobotProjectPreferencesEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRobotProjectPreferencesEvents_SinkHelper : _IRobotProjectPreferencesEvents
    {
        public _IRobotProjectPreferencesEvents_OnDialogOKEventHandler m_OnDialogOKDelegate;
        public int m_dwCookie;

        public void OnDialogOK()
        {
            if (m_OnDialogOKDelegate != null)
            {
                // The callback takes no arguments and returns nothing to the source, so the
                // handler can only react; when no handler is set the call simply returns.
                m_OnDialogOKDelegate();
                return;
            }
            return;
        }

        #region Constructor
#pragma warning disable 0219
        internal _IRobotProjectPreferencesEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnDialogOKDelegate = null;
        }
#pragma warning restore 0219
        #endregion
    }
}
