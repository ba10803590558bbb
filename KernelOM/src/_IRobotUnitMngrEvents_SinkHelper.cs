/*
 * Receives the parameterless UnitsChanged callback for _IRobotUnitMngrEvents and invokes the
 * handler delegate held in m_UnitsChangedDelegate. The event provider sets that delegate and the
 * Advise cookie on each helper it creates.
 */
namespace KernelOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class containing the IDispatch method for sinking events for _IRobotUnitMngrEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRobotUnitMngrEvents_SinkHelper : _IRobotUnitMngrEvents
    {
        public _IRobotUnitMngrEvents_UnitsChangedEventHandler m_UnitsChangedDelegate;
        public int m_dwCookie;

        public void UnitsChanged()
        {
            if (m_UnitsChangedDelegate != null)
            {
                // A null delegate makes the callback a no-op, and any exception thrown by the
                // handler is not caught inside this method.
                m_UnitsChangedDelegate();
                return;
            }
            return;
        }

        #region Constructor
#pragma warning disable 0219
        internal _IRobotUnitMngrEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_UnitsChangedDelegate = null;
        }
#pragma warning restore 0219
        #endregion
    }
}
