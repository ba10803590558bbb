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
    internal sealed partial class _IRobotPreferencesEvents_EventProvider : _IRobotPreferencesEvents_Event, IDisposable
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
        /// Method for finding the IConnectionPoint for the _IRobotPreferencesEvents
        /// outgoing interface on the given connectiom point.
        /// </summary>
        private void Init()
        {
            // Target is null if the source has been collected. The source must stay alive until
            // the first add.
            IConnectionPoint cp = null;
            // Interface ID of the _IRobotPreferencesEvents outgoing interface. A mismatch makes
            // FindConnectionPoint fail.
            Guid guid = new Guid(new byte[] { 0x74, 0x10, 0x96, 0x91, 0xE7, 0xD5, 0xEA, 0x4F, 0x86, 0x6F, 0xEB, 0x69, 0xD4, 0xF5, 0x35, 0x11 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            // The list is created together with the connection point and cleared together with it
            // on the last removal.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region _IRobotPreferencesEvents Members
        public void add_OnDialogOK(_IRobotPreferencesEvents_OnDialogOKEventHandler value)
        {
            try
            {
                // The lock on the provider keeps concurrent adds and removes from interleaving.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                // A new helper per add, so the same handler added twice is called twice.
                _IRobotPreferencesEvents_SinkHelper sinkHelper = new _IRobotPreferencesEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnDialogOKDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        public void remove_OnDialogOK(_IRobotPreferencesEvents_OnDialogOKEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The count before removal decides whether this is the last helper. The loop
                    // breaks right after RemoveAt.
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotPreferencesEvents_SinkHelper sinkHelper = (_IRobotPreferencesEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // The first match is removed. Delegate equality compares target and
                        // method.
                        if (sinkHelper.m_OnDialogOKDelegate != null && (sinkHelper.m_OnDialogOKDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                                break;
                            // The last helper is gone, so release the connection point. The next
                            // add will find it again through Init.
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
        public _IRobotPreferencesEvents_EventProvider(Object connectionPointContainer)
        {
            // The weakly held source is not kept alive by the provider. The cast fails if the
            // object lacks IConnectionPointContainer.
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
