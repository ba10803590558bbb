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
    internal sealed partial class _IRobotUnitMngrEvents_EventProvider : _IRobotUnitMngrEvents_Event, IDisposable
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
        /// Method for finding the IConnectionPoint for the _IRobotUnitMngrEvents
        /// outgoing interface on the given connectiom point.
        /// </summary>
        private void Init()
        {
            // Target is null if the unit manager object has been collected. It must be alive for
            // the first add.
            IConnectionPoint cp = null;
            // Interface ID of the _IRobotUnitMngrEvents outgoing interface. FindConnectionPoint
            // fails if the object does not expose it.
            Guid guid = new Guid(new byte[] { 0x6C, 0xB9, 0x0B, 0xBD, 0xBE, 0x36, 0x3D, 0x47, 0x9B, 0xA4, 0x0B, 0xF9, 0xA1, 0xA6, 0xE0, 0xE1 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            // The list and the connection point are created together and set to null together on
            // the last removal.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region _IRobotUnitMngrEvents Members
        public void add_UnitsChanged(_IRobotUnitMngrEvents_UnitsChangedEventHandler value)
        {
            try
            {
                // The lock on the provider keeps the list and connection point consistent across
                // threads.
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                // One helper per add. Adding the same handler twice calls it twice per change.
                _IRobotUnitMngrEvents_SinkHelper sinkHelper = new _IRobotUnitMngrEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_UnitsChangedDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        public void remove_UnitsChanged(_IRobotUnitMngrEvents_UnitsChangedEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The count before removal tells whether other helpers remain. The loop stops
                    // right after RemoveAt.
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotUnitMngrEvents_SinkHelper sinkHelper = (_IRobotUnitMngrEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // Only the first match is removed. Equality compares target and method.
                        if (sinkHelper.m_UnitsChangedDelegate != null && (sinkHelper.m_UnitsChangedDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                                break;
                            // The last helper has been removed. Release the connection point, and
                            // the next add looks it up again.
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
        public _IRobotUnitMngrEvents_EventProvider(Object connectionPointContainer)
        {
            // The provider holds the source weakly and never keeps it alive. The cast throws if
            // the object is not a connection point container.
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
