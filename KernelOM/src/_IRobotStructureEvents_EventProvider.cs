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
    internal sealed partial class _IRobotStructureEvents_EventProvider : _IRobotStructureEvents_Event, IDisposable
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
        /// Method for finding the IConnectionPoint for the _IRobotStructureEvents
        /// outgoing interface on the given connectiom point.
        /// </summary>
        private void Init()
        {
            // Target is null once the source object has been collected. The source must still be
            // alive when the first handler is added.
            IConnectionPoint cp = null;
            // Interface ID of the _IRobotStructureEvents outgoing interface. If it does not match
            // the engine's type library, FindConnectionPoint fails.
            Guid guid = new Guid(new byte[] { 0xED, 0x09, 0x88, 0x4C, 0x79, 0xA2, 0x2F, 0x49, 0xB0, 0x07, 0x3A, 0x9B, 0x9A, 0xE0, 0xA5, 0x93 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            // A new list is created with each new connection point, and the remove methods set
            // both back to null together.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region _IRobotStructureEvents Members
        public void add_ProgressNotify(_IRobotStructureEvents_ProgressNotifyEventHandler value)
        {
            try
            {
                // The lock on the provider keeps the list and the connection point consistent when
                // adds and removes come from several threads.
                Monitor.Enter(this);
                // The connection point is looked up lazily: on the first add, and again after the
                // last handler has been removed.
                if (m_ConnectionPoint == null)
                    Init();
                // Every add gets its own helper and cookie. Adding the same handler twice
                // registers it twice, and it is called twice per event.
                _IRobotStructureEvents_SinkHelper sinkHelper = new _IRobotStructureEvents_SinkHelper();
                int cookie;

                // If Advise throws, the helper is never stored, so the list never holds a helper
                // without a cookie.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ProgressNotifyDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Only the first helper whose delegate equals value is removed. An unknown handler, or a
        /// provider with no handlers, is a no-op.
        /// </summary>
        public void remove_ProgressNotify(_IRobotStructureEvents_ProgressNotifyEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // count is taken before removal. The loop always breaks right after RemoveAt,
                    // so the stale bound is never used.
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotStructureEvents_SinkHelper sinkHelper = (_IRobotStructureEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // Delegate equality compares target and method, so a separately created
                        // delegate over the same method still matches.
                        if (sinkHelper.m_ProgressNotifyDelegate != null && (sinkHelper.m_ProgressNotifyDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Other helpers are still advised on this connection point, so it
                            // stays open.
                            if ((count > 1))
                                break;
                            // The last helper is gone. Release this provider's own reference to
                            // the connection point. The container is only weakly held and is not
                            // released here.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // With both fields null, the next add runs Init again.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally { Monitor.Exit(this); }
        }

        public void add_ResultStatusChanged(_IRobotStructureEvents_ResultStatusChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                _IRobotStructureEvents_SinkHelper sinkHelper = new _IRobotStructureEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ResultStatusChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        public void remove_ResultStatusChanged(_IRobotStructureEvents_ResultStatusChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotStructureEvents_SinkHelper sinkHelper = (_IRobotStructureEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_ResultStatusChangedDelegate != null && (sinkHelper.m_ResultStatusChangedDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                                break;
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
        public _IRobotStructureEvents_EventProvider(Object connectionPointContainer)
        {
            // The weak reference does not track resurrection and does not keep the engine object
            // alive. The cast throws InvalidCastException if the object lacks
            // IConnectionPointContainer.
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
