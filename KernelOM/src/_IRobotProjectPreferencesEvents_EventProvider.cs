using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace KernelOM
{
    /// <summary>
    /// Class that provides the event sinking mechanism
    /// </summary>
    internal sealed partial class _IRobotProjectPreferencesEvents_EventProvider : _IRobotProjectPreferencesEvents_Event, IDisposable
    {
        // WeakReference to the source's IConnectionPointContainer.  
        // Holding a strong ref can cause problems for things like Word / Excel 
        // which use RCWCleaner and CLR hosting.
        WeakReference m_wkConnectionPointContainer;

        // ArrayList of SinkHelper objects that hold the helper objects and cookies
        ArrayList m_aEventSinkHelpers;

        // holding on to a private copy so we don't have to QI each time
        // and this is the private copy that we must call ReleaseCOMObject on for the
        // CP.  we should not be releasing the source in the ConnectionPointContainer
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Method for finding the IConnectionPoint for the _IRobotProjectPreferencesEvents
        /// outgoing interface on the given connectiom point.
        /// </summary>
        private void Init()
        {
            // The source must still be reachable through the weak reference, or Target is null.
            IConnectionPoint cp = null;
            // Interface ID of the _IRobotProjectPreferencesEvents outgoing interface.
            // FindConnectionPoint fails if the engine does not expose it.
            Guid guid = new Guid(new byte[] { 0x2A, 0x61, 0x84, 0x17, 0xB7, 0xD3, 0x6C, 0x42, 0xBF, 0x87, 0x7D, 0x97, 0xC3, 0x30, 0x0B, 0xA8 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            // The list lives exactly as long as the connection point. Both are cleared on the last
            // removal.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region _IRobotProjectPreferencesEvents Members
        public void add_OnDialogOK(_IRobotProjectPreferencesEvents_OnDialogOKEventHandler value)
        {
            try
            {
                // The lock on the provider serialises subscription changes across threads.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                // Each add creates its own helper. A duplicate add means duplicate calls per
                // event.
                _IRobotProjectPreferencesEvents_SinkHelper sinkHelper = new _IRobotProjectPreferencesEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnDialogOKDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        public void remove_OnDialogOK(_IRobotProjectPreferencesEvents_OnDialogOKEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // count is the size before RemoveAt. The loop breaks immediately after
                    // removing, so the old bound is never reused.
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotProjectPreferencesEvents_SinkHelper sinkHelper = (_IRobotProjectPreferencesEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // Removes the first helper whose delegate equals value, comparing target
                        // and method.
                        if (sinkHelper.m_OnDialogOKDelegate != null && (sinkHelper.m_OnDialogOKDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                                break;
                            // This was the last helper. Release the connection point and reset
                            // both fields so a later add runs Init.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally { Monitor.Exit(this); }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs an instance by passing in the reference to the source.
        /// </summary>
        public _IRobotProjectPreferencesEvents_EventProvider(Object connectionPointContainer)
        {
            // The weak reference leaves the source's lifetime to its owner. A non-container object
            // makes the cast throw.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer, false);
        }
        #endregion

        public void Dispose()
        {
            // The class declares no finalizer, so there is no teardown to run: each sink is unadvised
            // by its remove_ call.
            GC.SuppressFinalize(this);
        }
    }
}
