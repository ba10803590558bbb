using System;
using System.Runtime.InteropServices;
using System.Text;


namespace REX.Bridges.Common.Extension.Revit
{
    /// <summary>
    /// User32 only
    /// </summary>
    public abstract class User32
    {
        #region User32 : constructors

        /// <summary>
        /// A private constructor on an abstract class means User32 is never instantiated. The same
        /// holds for the nested Flags, Delegates and Enums, which serve only to group declarations.
        /// </summary>
        private User32()
        {
        }

        #endregion

        #region User32 : flags

        /// <summary>
        /// Values passed as the flags argument of SetWinEventHook.
        /// </summary>
        public abstract class Flags
        {
            #region Constructors

            private Flags()
            {
            }

            #endregion

            public enum WinEvent
            {
                /// <summary>
                /// Events are ASYNC, this means the callback is called after the event was triggered.<br />
                /// This is the GENERAL case.
                /// </summary>
                InContext = 0x0000,

                /// <summary>
                /// Events are SYNC, this means the system sends notification to the client accessible object<br />
                /// when the event was triggered. That means the source thread SENDS notification and is<br />
                /// BLOCKED until the event is handled<br />
                /// (corresponds to synchronous notification of MSAA).
                /// </summary>
                OutOfContext = 0x0001,

                /// <summary>
                /// Don't call back for events on installer's process.
                /// </summary>
                SkipOwnProcess = 0x0002,

                /// <summary>
                /// Don't call back for events on installer's thread.
                /// </summary>
                SkipOwnThread = 0x0003,
            }
        }

        #endregion

        #region User32 : delegates

        public abstract class Delegates
        {
            #region Constructors

            private Delegates()
            {
            }

            #endregion

            /// <summary>
            /// The signature SetWinEventHook calls back through. Enum-typed parameters marshal as
            /// their underlying integers, so values that match no declared member still arrive
            /// unchanged. winEventTime is in milliseconds.
            /// </summary>
            public delegate void WinEvent(
                IntPtr winEventHook,
                User32.Enums.WinEvent winEventType,
                IntPtr handle,
                User32.Enums.ObjectId objectId,
                int childId,
                uint threadId,
                int winEventTime);
        }

        #endregion

        #region User32 : enums

        public abstract class Enums
        {
            #region Constructors

            private Enums()
            {
            }

            #endregion

            /// <summary>
            /// The negative object ids are written here in their unsigned two's-complement form.
            /// For example, 0xFFFFFFFC is -4 as an int. Window (0) denotes the window itself rather
            /// than a part of it.
            /// </summary>
            public enum ObjectId : uint
            {
                Alert = 0xFFFFFFF6u,
                Caret = 0xFFFFFFF8u,
                Client = 0xFFFFFFFCu,
                Cursor = 0xFFFFFFF7u,
                HScroll = 0xFFFFFFFAu,
                NativeOM = 0xFFFFFFF0u,
                Menu = 0xFFFFFFFDu,
                QueryClassNameIDX = 0xFFFFFFF4u,
                SizeGrip = 0xFFFFFFF9u,
                Sound = 0xFFFFFFF5u,
                SysMenu = 0xFFFFFFFFu,
                TitleBar = 0xFFFFFFFEu,
                VScroll = 0xFFFFFFFBu,
                Window = 0x00000000u,
            }

            /// <summary>
            /// Maximize and ShowMaximized share the value 3. ToString on that value may give either
            /// name, and the two cannot be told apart once received.
            /// </summary>
            public enum ShowWindow
            {
                /// <summary>
                /// Hides the window and activates another window.
                /// </summary>
                Hide = 0,

                /// <summary>
                /// Activates and displays a window. If the window is minimized or maximized, the system restores it to its original size and position. An application should specify this flag when displaying the window for the first time.
                /// </summary>
                Normal = 1,

                /// <summary>
                /// Activates the window and displays it as a minimized window.
                /// </summary>
                ShowMinimized = 2,

                /// <summary>
                /// Maximizes the specified window.
                /// </summary>
                Maximize = 3,

                /// <summary>
                /// Activates the window and displays it as a maximized window.
                /// </summary>
                ShowMaximized = 3,

                /// <summary>
                /// Displays a window in its most recent size and position. This value is similar to SHOW_NORMAL, except the window is not activated.
                /// </summary>
                ShowNoActivate = 4,

                /// <summary>
                /// Activates the window and displays it in its current size and position.
                /// </summary>
                Show = 5,

                /// <summary>
                /// Minimizes the specified window and activates the next top-level window in the Z order.
                /// </summary>
                Minimize = 6,

                /// <summary>
                /// Displays the window as a minimized window. This value is similar to SHOW_MINIMIZED, except the window is not activated.
                /// </summary>
                ShowMinNoActive = 7,

                /// <summary>
                /// Displays the window in its current size and position. This value is similar to SHOW_NORMAL, except the window is not activated.
                /// </summary>
                ShowNA = 8,

                /// <summary>
                /// Activates and displays the window. If the window is minimized or maximized, the system restores it to its original size and position. An application should specify this flag when restoring a minimized window.
                /// </summary>
                Restore = 9,

                /// <summary>
                /// Sets the show state based on the SW_* value specified in the STARTUPINFO structure passed to the CreateProcess function by the program that started the application.
                /// </summary>
                ShowDefault = 10,

                /// <summary>
                ///  Minimizes a window, even if the thread that owns the window is not responding. This flag should only be used when minimizing windows from a different thread.
                ///  </summary>
                ForceMinimize = 11
            }

            /// <summary>
            /// Min, Max and the SystemMin/Max, ConsoleMin/Max and ObjectMin/Max members are range
            /// bounds for SetWinEventHook, not events. Several share a value with a real event:
            /// SystemMin and SystemSound are both 1, so ToString of a received type may give either
            /// name.
            /// </summary>
            public enum WinEvent : uint
            {
                Min = 0x00000001,
                Max = 0x7FFFFFFF,
                SystemMin = 0x00000001,
                SystemMax = 0x00003FFF,
                ConsoleMin = 0x00004000,
                ConsoleMax = 0x00007FFF,
                ObjectMin = 0x00008000,
                ObjectMax = 0x0000FFFF,
                SystemSound = 0x00000001,
                SystemAlert = 0x00000002,
                SystemForeground = 0x00000003,
                SystemMenuStart = 0x00000004,
                SystemMenuEnd = 0x00000005,
                SystemMenuPopupStart = 0x00000006,
                SystemMenuPopupEnd = 0x00000007,
                SystemCaptureStart = 0x00000008,
                SystemCaptureEnd = 0x00000009,
                SystemMoveSizeStart = 0x0000000A,
                SystemMoveSizeEnd = 0x0000000B,
                SystemContextHelpStart = 0x0000000C,
                SystemContextHelpEnd = 0x0000000D,
                SystemDragDropStart = 0x0000000E,
                SystemDragDropEnd = 0x0000000F,
                SystemDialogStart = 0x00000010,
                SystemDialogEnd = 0x00000011,
                SystemScrollingStart = 0x00000012,
                SystemScrollingEnd = 0x00000013,
                SystemSwitchStart = 0x00000014,
                SystemSwitchEnd = 0x00000015,
                SystemMinimizeStart = 0x00000016,
                SystemMinimizeEnd = 0x00000017,
                SystemDesktopSwitch = 0x00000020,
                ConsoleCaret = 0x00004001,
                ConsoleUpdateRergion = 0x00004002,
                ConsoleUpdateSimple = 0x00004003,
                ConsoleUpdateScroll = 0x00004004,
                ConsoleLayout = 0x00004005,
                ConsoleStartApplication = 0x00004006,
                ConsoleEndApplication = 0x00004007,

                /// <summary>
                /// An object has been created.
                /// The system triggers this event when the container or the object is created<br />
                /// after the object notified its container or the object is made visible in some other way.<br />
                /// The system defers the event, if necessary, so that the container receives this event first.
                /// </summary>
                ObjectCreate = 0x00008000,

                /// <summary>
                /// An object has been destroyed.<br />
                /// The system sends this event for a container after it send the end notifications for all of the container's children<br />
                /// and just before it notifies the parent container.
                /// </summary>
                ObjectDestroy = 0x00008001,

                /// <summary>
                /// An object has been shown. Send by framework only, if the implementation does not do this.<br />
                /// For HWND use EVENT_OBJECT_CREATE instead!
                /// </summary>
                ObjectShow = 0x00008002,

                /// <summary>
                /// An object has been hidden. Send by framework only, if the implementation does not do this.<br />
                /// For HWND use EVENT_OBJECT_DESTROY instead!
                /// </summary>
                ObjectHide = 0x00008003,

                /// <summary>
                /// A container object has added, removed or reordered its children.
                /// </summary>
                ObjectReorder = 0x00008004,

                /// <summary>
                /// An object has received the keyboard focus.<br />
                /// The system sends this event to the object that receives the focus, not to the object that loses the focus.<br />
                /// It is not sent for every get focus action on the same object!
                /// </summary>
                ObjectFocus = 0x00008005,

                /// <summary>
                /// An object's selection changed within the container.<br />
                /// The system sends this event only for single selected child elements.
                /// </summary>
                ObjectSelection = 0x00008006,

                /// <summary>
                /// An item has been added.<br />
                /// To be send by MSAA proxies (e.g. list view's handler for LVN_INSERTITEM) only!
                /// </summary>
                ObjectSelectionAdd = 0x00008007,

                /// <summary>
                /// An item has been removed.<br />
                /// To be send by MSAA proxies (e.g. list view's handler for LVN_DELETEITEM) only!
                /// </summary>
                ObjectSelectionRemove = 0x00008008,

                /// <summary>
                /// Several selection have changed within a container.<br />
                /// To be send by MSAA proxies (e.g. after ListView_SetItemState()) only!
                /// </summary>
                ObjectSelectionWithin = 0x00008009,

                /// <summary>
                /// An object's state has been changed.<br />
                /// The system sends this event when any property of the object changes.
                /// </summary>
                ObjectStateChange = 0x0000800A,

                /// <summary>
                /// An object has changed its location, size or visibility.<br />
                /// The system triggers this event when the top-level object moved or resized - no matter if this<br />
                /// is done by the system or by the user (one event only in this case however, no distinction<br />
                /// between moved or resized!). It is also sent for other objects independent if it is top-level or child.
                /// </summary>
                ObjectLocationChange = 0x0000800B,

                /// <summary>
                /// An object's Name property has changed.
                /// </summary>
                ObjectNameChange = 0x0000800C,

                /// <summary>
                /// An object's Description property has changed.
                /// </summary>
                ObjectDescriptionChange = 0x0000800D,

                /// <summary>
                /// An object's Value property has changed.
                /// </summary>
                ObjectValueChange = 0x0000800E,

                /// <summary>
                /// An object has a new parent object.
                /// </summary>
                ObjectParentChange = 0x0000800F,

                /// <summary>
                /// An object's Help property has changed.
                /// </summary>
                ObjectHelpChange = 0x00008010,

                /// <summary>
                /// An object's DefaultAction property has changed.
                /// </summary>
                ObjectDefActionChange = 0x00008011,

                /// <summary>
                /// An object's KeyboardShortcut property has changed.
                /// </summary>
                ObjectAcceleratorChange = 0x00008012,

                /// <summary>
                /// An effective invocation of the default action has occurred.
                /// </summary>
                ObjectInvoked = 0x00008013,

                /// <summary>
                /// A text object's selection has been changed.
                /// </summary>
                ObjectTextSelectionChanged = 0x00008014,

                /// <summary>
                /// An content of a scrollable control has scrolled.<br />
                /// Clients will be interested in the scroll status.<br />
                /// It's not sent for scrollable controls if the parent's window has a scroll bar, for smooth scrolling.
                /// </summary>
                ObjectContentScrolled = 0x00008015,
            }
        }
        #endregion

        #region User32 : native methods

        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(String className, String windowName);

        /// <summary>
        /// Copies at most classNameLength characters, terminator included, into className, whose
        /// capacity should be at least that. Returns the number of characters copied, or 0 on
        /// failure.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr handle, StringBuilder className, int classNameLength);

        /// <summary>
        /// GetParent has no separate ANSI and Unicode entry points, so ExactSpelling still finds
        /// it. Returns IntPtr.Zero when there is no parent.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetParent(IntPtr handle);

        /// <summary>
        /// Size the buffer from GetWindowTextLength plus one for the terminator. Otherwise the
        /// title is cut short.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr handle, StringBuilder windowText, int windowTextLength);

        /// <summary>
        /// A return of 0 means either an empty title or a failure. Because SetLastError is set,
        /// Marshal.GetLastWin32Error tells the two apart.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetWindowTextLength(IntPtr handle);

        /// <summary>
        /// Returns IntPtr.Zero on failure. The native side keeps only a function pointer, so the
        /// delegate passed must stay referenced until UnhookWinEvent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWinEventHook")]
        public static extern IntPtr SetWinEventHook(
            User32.Enums.WinEvent minEvent,
            User32.Enums.WinEvent maxEvent,
            IntPtr hmodWinEventProc,
            User32.Delegates.WinEvent lpfnWinEventProc,
            uint processId,
            uint threadId,
            User32.Flags.WinEvent flags);

        /// <summary>
        /// The return value reports whether the window was visible before the call, not whether the
        /// call succeeded.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr handle, User32.Enums.ShowWindow showWindow);

        [DllImport("user32.dll", EntryPoint = "UnhookWinEvent")]
        public static extern bool UnhookWinEvent(IntPtr winEventHook);

        #endregion

        #region User32 : win event class

        /// <summary>
        /// Owns one hook for the lifetime of the instance, and Dispose removes it. Each callback is
        /// raised through Handler on the thread where the system delivers it.
        /// </summary>
        public sealed class WinEvent
            : IDisposable
        {
            #region User32.WinEvent : constructors

            /// <summary>
            /// A single event type is passed as a range whose lower and upper bounds are equal.
            /// </summary>
            public WinEvent(User32.Enums.WinEvent eventType)
                : this(eventType, eventType)
            {
            }

            /// <summary>
            /// Throws Win32Exception when the hook cannot be set, so a constructed instance always
            /// starts with a nonzero hook.
            /// </summary>
            public WinEvent(
                User32.Enums.WinEvent minEvent,
                User32.Enums.WinEvent maxEvent)
            {
                // Kept in a field rather than a local because the native hook calls through this
                // delegate until it is unhooked. A collected delegate would fail when the callback
                // fires.
                _WinEventDelegate = new User32.Delegates.WinEvent(OnWinEvent);
                // Process and thread id 0 ask for events from every process and thread. No module
                // handle is passed because the callback is a managed delegate in this assembly.
                _WinEventHook = SetWinEventHook(
                    minEvent,
                    maxEvent,
                    IntPtr.Zero,
                    _WinEventDelegate,
                    0,
                    0,
                    Flags.WinEvent.InContext);

                if (IntPtr.Zero.Equals(_WinEventHook))
                {
                    throw new System.ComponentModel.Win32Exception();
                }

                // Only keeps the delegate alive up to this point; the field is what keeps it
                // reachable afterwards.
                GC.KeepAlive(_WinEventDelegate);
            }

            #endregion

            #region User32.WinEvent : public properties

            public bool IsDisposed
            {
                get
                {
                    return (_IsDisposed);
                }
            }

            #endregion

            #region User32.WinEvent : events

            /// <summary>
            /// Inside this class EventArgs refers to the nested User32.WinEvent.EventArgs, so
            /// subscribers receive that type, not System.EventArgs.
            /// </summary>
            public event EventHandler<EventArgs> Handler;

            #endregion

            #region User32.WinEvent : public methods

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion

            #region User32.WinEvent : non-public methods

            /// <summary>
            /// The body runs once, and later calls do nothing. The hook is removed before the
            /// delegate is released, so the native side never calls a dropped delegate. Clearing
            /// Handler drops the references to subscribers.
            /// </summary>
            private void Dispose(Boolean disposing)
            {
                if (IsDisposed == false)
                {
                    if (IntPtr.Zero.Equals(_WinEventHook) == false)
                    {
                        UnhookWinEvent(_WinEventHook);
                    }

                    _WinEventHook = IntPtr.Zero;
                    _WinEventDelegate = null;
                    Handler = null;
                    _IsDisposed = true;
                }
            }

            private void OnWinEvent(
                IntPtr winEventHook,
                User32.Enums.WinEvent eventType,
                IntPtr handle,
                User32.Enums.ObjectId objectId,
                int childId,
                uint eventThread,
                int eventTime)
            {
                // eventTime is in milliseconds, so 1500 becomes a TimeSpan of 1.5 seconds.
                TimeSpan eventTimeSpan = new TimeSpan(0, 0, 0, 0, eventTime);
                // Copied first so that an unsubscribe or Dispose on another thread, between the
                // null check and the call, cannot leave a null to invoke.
                EventHandler<EventArgs> uiEventHandler = Handler;
                if (uiEventHandler != null)
                {
                    uiEventHandler(this, new User32.WinEvent.EventArgs(eventType, handle, objectId, childId, eventTimeSpan));
                }
            }

            #endregion

            #region User32.WinEvent : event argument class

            /// <summary>
            /// Immutable snapshot of one callback's arguments. The hook handle and thread id are
            /// not kept.
            /// </summary>
            public class EventArgs
                : System.EventArgs
            {
                #region User32.WinEvent.EventArgs : constructors

                public EventArgs(User32.Enums.WinEvent eventType, IntPtr handle, User32.Enums.ObjectId objectId, int childId, TimeSpan eventTime)
                {
                    _EventType = eventType;
                    _Handle = handle;
                    _ObjectId = objectId;
                    _ChildId = childId;
                    _EventTime = eventTime;
                }

                #endregion

                #region User32.WinEvent.EventArgs : public properties

                public virtual TimeSpan EventTime
                {
                    get
                    {
                        return (_EventTime);
                    }
                }

                public virtual User32.Enums.WinEvent EventType
                {
                    get
                    {
                        return (_EventType);
                    }
                }

                public virtual IntPtr Handle
                {
                    get
                    {
                        return (_Handle);
                    }
                }

                public virtual User32.Enums.ObjectId ObjectId
                {
                    get
                    {
                        return (_ObjectId);
                    }
                }

                public virtual int ChildId
                {
                    get
                    {
                        return (_ChildId);
                    }
                }

                #endregion

                #region User32.WinEvent.EventArgs : fields

                private TimeSpan _EventTime;
                private User32.Enums.WinEvent _EventType;
                private IntPtr _Handle;
                private User32.Enums.ObjectId _ObjectId;
                private int _ChildId;

                #endregion
            }

            #endregion

            #region User32.WinEvent : fields

            private const UInt32 WINEVENT_OUTOFCONTEXT = 0x0000;

            private User32.Delegates.WinEvent _WinEventDelegate;
            private IntPtr _WinEventHook;
            private Boolean _IsDisposed;

            #endregion
        }
        #endregion
    }
}
