/*
 * Connects managed handlers to the COM connection point of a calculation engine source for three
 * events: CalcNotify, CalcNotifyEx and CalcMessage. Each add_ call creates a fresh sink helper,
 * advises it on the connection point and records it, with its cookie, in one shared list, finding
 * the connection point lazily on the first add. Each remove_ call looks for the first helper whose
 * matching delegate equals the handler and unadvises it. When that helper was the last one of any
 * event kind, the call releases the connection point and drops the list, so the next add starts
 * over. All add and remove calls lock on the provider instance.
 */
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
    internal sealed partial class _IRobotCalcEngineEvents_EventProvider : _IRobotCalcEngineEvents_Event, IDisposable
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
        /// Method for finding the IConnectionPoint for the _IRobotCalcEngineEvents
        /// outgoing interface on the given connectiom point.
        /// </summary>
        private void Init()
        {
            // Init dereferences the weak reference's Target, so the source object must still be
            // alive; a collected target gives null, and the call on it then throws a
            // NullReferenceException.
            IConnectionPoint cp = null;
            // The identifier of the outgoing event interface is built from a fixed 16-byte array
            // and looked up on the container with FindConnectionPoint.
            Guid guid = new Guid(new byte[] { 0x04, 0x4A, 0x15, 0xC7, 0xB9, 0x38, 0xF1, 0x41, 0x91, 0x1F, 0xFD, 0x8B, 0xAC, 0x31, 0x51, 0xE0 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out cp);
            m_ConnectionPoint = cp;
            // The list is created together with the connection point, so after Init, and again
            // after the last removal, the two fields are either both set or both null.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region _IRobotCalcEngineEvents Members
        public void add_CalcNotify(_IRobotCalcEngineEvents_CalcNotifyEventHandler value)
        {
            try
            {
                // The lock on this instance serialises subscribe and unsubscribe calls; the
                // callbacks the source makes on the helpers do not take it.
                Monitor.Enter(this);
                // A null connection point means either that no handler was ever added or that the
                // last one was removed, and in both cases Init runs again.
                if (m_ConnectionPoint == null)
                    Init();
                // Each handler gets its own helper and its own Advise cookie. Adding the same
                // delegate twice therefore registers two sinks, and the handler then receives the
                // event twice.
                _IRobotCalcEngineEvents_SinkHelper sinkHelper = new _IRobotCalcEngineEvents_SinkHelper();
                int cookie;

                // Advise runs before the delegate is stored, so a callback arriving in between
                // finds a null delegate and does nothing. If Advise throws, nothing is added to
                // the list, and the finally block still releases the lock.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie stays on the helper because the Unadvise call in remove_ needs it.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CalcNotifyDelegate = value;
                // The list keeps each helper reachable from managed code and holds the helpers of
                // all three events together.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        public void remove_CalcNotify(_IRobotCalcEngineEvents_CalcNotifyEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                // A null list means nothing is subscribed, so a removal then does nothing at all.
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read before any removal and tells whether other helpers will remain
                    // once this one goes.
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotCalcEngineEvents_SinkHelper sinkHelper = (_IRobotCalcEngineEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // Delegate equality compares target and method, so an equivalent delegate
                        // instance also matches. Helpers created for the other events have this
                        // field null and are skipped.
                        if (sinkHelper.m_CalcNotifyDelegate != null && (sinkHelper.m_CalcNotifyDelegate.Equals(value)))
                        {
                            // Only the first match is removed, and the loop exits right after
                            // RemoveAt, so the shifted indices are never read.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with two helpers, removing one sees count 2 and stops with
                            // one helper left; removing that last one sees count 1 and falls
                            // through to the release below.
                            if ((count > 1))
                                break;
                            // Only the private connection point reference is released here, not
                            // the source container.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling both fields returns the provider to its initial state, so
                            // the next add_ calls Init again.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally { Monitor.Exit(this); }
        }

        /// <summary>
        /// Follows the same steps as add_CalcNotify, but stores the handler in the CalcNotifyEx
        /// field of a new helper.
        /// </summary>
        public void add_CalcNotifyEx(_IRobotCalcEngineEvents_CalcNotifyExEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                _IRobotCalcEngineEvents_SinkHelper sinkHelper = new _IRobotCalcEngineEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CalcNotifyExDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        public void remove_CalcNotifyEx(_IRobotCalcEngineEvents_CalcNotifyExEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotCalcEngineEvents_SinkHelper sinkHelper = (_IRobotCalcEngineEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_CalcNotifyExDelegate != null && (sinkHelper.m_CalcNotifyExDelegate.Equals(value)))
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

        public void add_CalcMessage(_IRobotCalcEngineEvents_CalcMessageEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                    Init();
                _IRobotCalcEngineEvents_SinkHelper sinkHelper = new _IRobotCalcEngineEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CalcMessageDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { Monitor.Exit(this); }
        }

        public void remove_CalcMessage(_IRobotCalcEngineEvents_CalcMessageEventHandler value)
        {
            try
            {
                Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        _IRobotCalcEngineEvents_SinkHelper sinkHelper = (_IRobotCalcEngineEvents_SinkHelper)m_aEventSinkHelpers[index];

                        if (sinkHelper.m_CalcMessageDelegate != null && (sinkHelper.m_CalcMessageDelegate.Equals(value)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The release below happens only when the whole list, across all three
                            // events, drops to empty, not when the last CalcMessage handler alone
                            // goes.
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
        public _IRobotCalcEngineEvents_EventProvider(Object connectionPointContainer)
        {
            // The constructor only casts and wraps the source, and no COM call happens until the
            // first add_. A non-null object that does not implement IConnectionPointContainer
            // makes the cast throw InvalidCastException, and the false argument makes this a short
            // weak reference that does not track resurrection.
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
