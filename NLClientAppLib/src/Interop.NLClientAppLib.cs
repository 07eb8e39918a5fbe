/*
 * Exposes a native client's COM interfaces to .NET and turns its outgoing event interface into
 * .NET delegate calls. The event provider wraps the source object's connection-point container.
 * The first time any handler is added, it looks up the connection point for the event interface.
 * Each add then creates a sink helper holding only that one delegate, advises the helper, and
 * keeps it in a shared list together with its cookie. The source calls every advised helper for
 * each event, and each helper forwards the call only to the delegate it holds. Removing the last
 * handler of any event releases the connection point, so the next add starts over.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace NLClientAppLib
{
    /// <summary>
    /// Implements the event interface for one subscription. With ClassInterfaceType.None, COM sees
    /// only the implemented interface and no generated class interface. The provider fills in just
    /// one delegate field per instance, so the methods for the other events do nothing when the
    /// source calls them on this helper.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _INLClientEvents_SinkHelper : _INLClientEvents
    {
        /// <summary>
        /// Cookie returned by Advise for this helper. The provider later passes it to Unadvise, so
        /// it must keep the value from registration. It stays 0 until Advise succeeds.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Public so the provider can assign it after Advise. A null field means this helper was
        /// not registered for this event.
        /// </summary>
        public _INLClientEvents_OnStylesUpdatedEventHandler m_OnStylesUpdatedDelegate;

        public _INLClientEvents_OnNodeSelectedEventHandler m_OnNodeSelectedDelegate;

        public _INLClientEvents_OnUnitsChangeEventHandler m_OnUnitsChangeDelegate;

        public _INLClientEvents_OnVersionInfoEventHandler m_OnVersionInfoDelegate;

        public _INLClientEvents_OnBaseClientAddedEventHandler m_OnBaseClientAddedDelegate;

        public _INLClientEvents_OnBaseClientRemovedEventHandler m_OnBaseClientRemovedDelegate;

        public _INLClientEvents_OnBaseClientStateChangeEventHandler m_OnBaseClientStateChangeDelegate;

        public _INLClientEvents_OnHostListChangeEventHandler m_OnHostListChangeDelegate;

        /// <summary>
        /// Called by the COM source for every styles-updated event. The null check makes the call a
        /// no-op on helpers that were registered for a different event.
        /// </summary>
        public void OnStylesUpdated()
        {
            if (this.m_OnStylesUpdatedDelegate != null)
            {
                this.m_OnStylesUpdatedDelegate();
            }
        }

        /// <summary>
        /// Forwards the argument unchanged, as whatever object the source marshalled for the event.
        /// </summary>
        public void OnNodeSelected(object a)
        {
            if (this.m_OnNodeSelectedDelegate != null)
            {
                this.m_OnNodeSelectedDelegate(a);
            }
        }

        public void OnUnitsChange()
        {
            if (this.m_OnUnitsChangeDelegate != null)
            {
                this.m_OnUnitsChangeDelegate();
            }
        }

        /// <summary>
        /// Passes both arguments through in the order they were received.
        /// </summary>
        public void OnVersionInfo(object a, bool b)
        {
            if (this.m_OnVersionInfoDelegate != null)
            {
                this.m_OnVersionInfoDelegate(a, b);
            }
        }

        /// <summary>
        /// Same forwarding rule as the other events: the call runs only on the helper that holds
        /// this delegate.
        /// </summary>
        public void OnBaseClientAdded(object a)
        {
            if (this.m_OnBaseClientAddedDelegate != null)
            {
                this.m_OnBaseClientAddedDelegate(a);
            }
        }

        /// <summary>
        /// Runs only on the helper registered for base-client removal. Every other advised helper
        /// ignores the call.
        /// </summary>
        public void OnBaseClientRemoved(object a)
        {
            if (this.m_OnBaseClientRemovedDelegate != null)
            {
                this.m_OnBaseClientRemovedDelegate(a);
            }
        }

        /// <summary>
        /// Forwards the argument as received. The null check filters out helpers that belong to
        /// other events.
        /// </summary>
        public void OnBaseClientStateChange(object a)
        {
            if (this.m_OnBaseClientStateChangeDelegate != null)
            {
                this.m_OnBaseClientStateChangeDelegate(a);
            }
        }

        /// <summary>
        /// Parameterless event. It reaches the delegate only on the helper created by
        /// add_OnHostListChange.
        /// </summary>
        public void OnHostListChange()
        {
            if (this.m_OnHostListChangeDelegate != null)
            {
                this.m_OnHostListChangeDelegate();
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The assignments repeat the
        /// runtime's own defaults of 0 and null.
        /// </summary>
        internal _INLClientEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStylesUpdatedDelegate = null;
            this.m_OnNodeSelectedDelegate = null;
            this.m_OnUnitsChangeDelegate = null;
            this.m_OnVersionInfoDelegate = null;
            this.m_OnBaseClientAddedDelegate = null;
            this.m_OnBaseClientRemovedDelegate = null;
            this.m_OnBaseClientStateChangeDelegate = null;
            this.m_OnHostListChangeDelegate = null;
        }
    }

    internal sealed partial class _INLClientEvents_EventProvider : _INLClientEvents_Event, IDisposable
    {

        /// <summary>
        /// Source object supplied to the constructor. It is kept for the provider's whole lifetime
        /// so Init can look up the connection point again after the last handler has been removed.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers for all events together, in the order they were added. It is null before the
        /// first add and again after a removal empties it, and the remove methods test for that
        /// before searching.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface. Null means not yet looked up or already
        /// released, and every add method calls Init in that case.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list.
        /// Callers already hold the lock. An error from FindConnectionPoint propagates out of the
        /// calling add method before any helper is advised.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint _ConnectionPoint = null;

            Guid id;
            // Identifier of the event interface, given as its 16-byte form. It must match the one
            // the source container exposes, or the lookup fails.
            id = new Guid(new byte[] {136, 86, 206, 185, 218, 218, 135, 75, 145, 176, 149, 77, 45, 99, 119, 93});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out _ConnectionPoint);

            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)_ConnectionPoint;
            // Replacing the list loses nothing, because Init runs only while the connection point
            // is null, and the remove path nulls both fields together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes h by giving it its own helper and its own connection: one Advise per handler,
        /// so two handlers mean two connections and two calls from the source per event. Adding the
        /// same handler twice creates two helpers, and it then runs twice for each event.
        /// </summary>
        public void add_OnStylesUpdated(_INLClientEvents_OnStylesUpdatedEventHandler h)
        {
            // Locking on the provider instance serialises every add and remove method, so the lazy
            // Init and the list updates never interleave across threads.
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                // Advise runs before the helper is stored or listed. If it throws, nothing is
                // recorded, and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnStylesUpdatedDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Removes the first helper whose styles delegate equals h, then unadvises its cookie.
        /// Delegate equality compares target and method, so a separate delegate instance for the
        /// same method and target still matches. If nothing matches, or nothing was ever added, the
        /// call does nothing.
        /// </summary>
        public void remove_OnStylesUpdated(_INLClientEvents_OnStylesUpdatedEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    // count is read before any removal, so it includes the helper about to go. The
                    // loop breaks right after removing, so it never indexes past the shortened
                    // list.
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (_SinkHelper.m_OnStylesUpdatedDelegate != null && (_SinkHelper.m_OnStylesUpdatedDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            // The list holds helpers for all events, so count is the total across
                            // every event. Example: with a single handler of any kind registered,
                            // count is 1. Removing it releases the connection point and nulls both
                            // fields, so the next add calls Init again. With count 3, the
                            // connection stays open for the remaining two, even if they belong to
                            // other events.
                            if (1 >= count)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            // Stops at the first match, so each call undoes exactly one add.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Same pattern as add_OnStylesUpdated, storing h in the node-selected field of a new
        /// helper.
        /// </summary>
        public void add_OnNodeSelected(_INLClientEvents_OnNodeSelectedEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnNodeSelectedDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Only the node-selected field is compared, so helpers created for other events are
        /// skipped even though they share this list.
        /// </summary>
        public void remove_OnNodeSelected(_INLClientEvents_OnNodeSelectedEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (_SinkHelper.m_OnNodeSelectedDelegate != null && (_SinkHelper.m_OnNodeSelectedDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            // count is taken before RemoveAt, so the value 1 here means the list
                            // has just become empty.
                            if (1 >= count)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// All add methods share one connection point and one helper list. Whichever event is
        /// subscribed first triggers Init.
        /// </summary>
        public void add_OnUnitsChange(_INLClientEvents_OnUnitsChangeEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnUnitsChangeDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Mirrors the other remove methods. The search compares only m_OnUnitsChangeDelegate.
        /// </summary>
        public void remove_OnUnitsChange(_INLClientEvents_OnUnitsChangeEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Equals is called on the stored delegate, so a null h matches nothing and
                        // the list is left unchanged.
                        if (_SinkHelper.m_OnUnitsChangeDelegate != null && (_SinkHelper.m_OnUnitsChangeDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            if (1 >= count)
                            {
                                // ReleaseComObject drops the wrapper's reference to the connection
                                // point. The container held in m_ConnectionPointContainer is kept
                                // for a later Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// The handler later receives the source's object and bool arguments through the helper's
        /// OnVersionInfo.
        /// </summary>
        public void add_OnVersionInfo(_INLClientEvents_OnVersionInfoEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnVersionInfoDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Removes at most one version-info subscription per call, matched by delegate equality.
        /// </summary>
        public void remove_OnVersionInfo(_INLClientEvents_OnVersionInfoEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (_SinkHelper.m_OnVersionInfoDelegate != null && (_SinkHelper.m_OnVersionInfoDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The helper leaves the list before Unadvise. If Unadvise throws, the
                            // helper is already gone, and the exception propagates after the
                            // finally block releases the lock.
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            if (1 >= count)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Creates a separate connection for this handler. The handler's delegate is stored only in
        /// the base-client-added field.
        /// </summary>
        public void add_OnBaseClientAdded(_INLClientEvents_OnBaseClientAddedEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnBaseClientAddedDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Does nothing when the list is null, which is the case before any add and after the last
        /// removal.
        /// </summary>
        public void remove_OnBaseClientAdded(_INLClientEvents_OnBaseClientAddedEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (_SinkHelper.m_OnBaseClientAddedDelegate != null && (_SinkHelper.m_OnBaseClientAddedDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            if (1 >= count)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Same lazy Init and one-helper-per-handler registration as the other add methods.
        /// </summary>
        public void add_OnBaseClientRemoved(_INLClientEvents_OnBaseClientRemovedEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnBaseClientRemovedDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Only the first helper whose base-client-removed delegate equals h is unadvised.
        /// </summary>
        public void remove_OnBaseClientRemoved(_INLClientEvents_OnBaseClientRemovedEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (_SinkHelper.m_OnBaseClientRemovedDelegate != null && (_SinkHelper.m_OnBaseClientRemovedDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            if (1 >= count)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Registers h under the base-client-state-change field of a new, separately advised
        /// helper.
        /// </summary>
        public void add_OnBaseClientStateChange(_INLClientEvents_OnBaseClientStateChangeEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnBaseClientStateChangeDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Releases the shared connection point only when this removal empties the list of every
        /// event's helpers.
        /// </summary>
        public void remove_OnBaseClientStateChange(_INLClientEvents_OnBaseClientStateChangeEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (_SinkHelper.m_OnBaseClientStateChangeDelegate != null && (_SinkHelper.m_OnBaseClientStateChangeDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            if (1 >= count)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// The last add method of the set. Like the others, it calls Init whenever the connection
        /// point is null.
        /// </summary>
        public void add_OnHostListChange(_INLClientEvents_OnHostListChangeEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _INLClientEvents_SinkHelper _SinkHelper = new _INLClientEvents_SinkHelper();
                int cookie = 0;

                this.m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_OnHostListChangeDelegate = h;
                m_aEventSinkHelpers.Add(_SinkHelper);

            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// Unadvises the matching host-list helper. Helpers for other events stay connected.
        /// </summary>
        public void remove_OnHostListChange(_INLClientEvents_OnHostListChangeEventHandler h)
        {
            Monitor.Enter((object)this);
            try
            {

                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (_SinkHelper.m_OnHostListChangeDelegate != null && (_SinkHelper.m_OnHostListChangeDelegate.Equals((object)h)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);

                            if (1 >= count)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit((object)this);
            }

        }

        /// <summary>
        /// The cast requires container to implement IConnectionPointContainer, or it throws
        /// InvalidCastException here. No connection is made until the first add.
        /// </summary>
        public _INLClientEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls Finalize directly, then suppresses finalisation so the runtime does not run it a
        /// second time when the object is collected.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Read-only indexed view over base clients. Length gives the item count, and the indexer
    /// returns each item as an IDispatch object. For a ComImport interface, declaration order sets
    /// the vtable slots, so members must not be reordered.
    /// </summary>
    [ComImport]
    [Guid("935A343C-9BD5-4A56-B6A5-8184CE1A2362")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface INLBaseClientList
    {
        [DispId(0x60020000)]
        uint Length
        {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The index is unsigned, so negative values cannot be passed. The result is marshalled as
        /// IDispatch and arrives as object.
        /// </summary>
        [DispId(0x60020001)]
        object this[[In] uint index]
        {
            [DispId(0x60020001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    /// <summary>
    /// Dual interface to the client application, covering styles, plugins, base clients, the status
    /// bar, language strings and help. Early-bound calls use vtable slots in declaration order, so
    /// inserting, removing or reordering members shifts every later slot. The DispId values serve
    /// late-bound callers.
    /// </summary>
    [ComImport]
    [Guid("B00C33FE-0CB9-40C5-B1EF-14539C5DEEAA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface INLClient
    {
        /// <summary>
        /// The value comes back through the out parameter as a VARIANT converted to object, so its
        /// runtime type depends on the property read.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetStyleProperty([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.Struct)] out object pVal);
        /// <summary>
        /// The value travels as a VARIANT, so any type convertible to one can be passed as val.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetStyleProperty([MarshalAs(UnmanagedType.BStr), In] string name, [MarshalAs(UnmanagedType.Struct), In] object val);
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UseStyles([MarshalAs(UnmanagedType.BStr), In] string name);
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UpdateStyles();
        /// <summary>
        /// The new plugin object is returned as a bare IUnknown. Callers cast it to the interface
        /// they need.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreatePlugin([MarshalAs(UnmanagedType.BStr), In] string plgId);
        /// <summary>
        /// Both arguments are marshalled as VARIANTs. whereToOpen is marked optional, so callers
        /// may leave it out.
        /// </summary>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RunPlugin([MarshalAs(UnmanagedType.Struct), In] object plgVar, [Optional, MarshalAs(UnmanagedType.Struct), In] object whereToOpen);
        /// <summary>
        /// Takes the plugin site as IUnknown, the same marshalled form CreatePlugin and
        /// FindRunningPlg return.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClosePlugin([MarshalAs(UnmanagedType.IUnknown), In] object pPlgSite);
        /// <summary>
        /// The base client is passed as IDispatch, the same marshalled form INLBaseClientList hands
        /// its items out in.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddBaseClient([MarshalAs(UnmanagedType.IDispatch), In] object pBcDisp);
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveBaseClient([MarshalAs(UnmanagedType.IDispatch), In] object pBaseClient);
        /// <summary>
        /// The node is passed as IDispatch, matching the object the OnNodeSelected event delivers
        /// as its argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6002000a)]
        void SelectNode([MarshalAs(UnmanagedType.IDispatch), In] object pNodeDisp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60020015)]
        void OpenPlgOptions([MarshalAs(UnmanagedType.IUnknown), In] object pPlgSite);
        /// <summary>
        /// Looks up a running plugin by its string id and returns it as IUnknown.
        /// </summary>
        [DispId(0x60020016)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object FindRunningPlg([MarshalAs(UnmanagedType.BStr), In] string plgId);
        /// <summary>
        /// The parent window is passed as a VARIANT rather than a typed handle.
        /// </summary>
        [DispId(0x60020017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowError([MarshalAs(UnmanagedType.Struct)] object vaParentWnd);
        /// <summary>
        /// text is sent as a BSTR. style takes a _StatusBarStyleEnum value, and timeout is
        /// unsigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60020018)]
        void SetStatusBarText([MarshalAs(UnmanagedType.BStr)] string text, _StatusBarStyleEnum style, uint timeout);
        [DispId(0x60020019)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CheckForNewVer();
        /// <summary>
        /// ppVal is passed by ref as an interface pointer, so the callee can replace it. The caller
        /// reads the result from the same variable.
        /// </summary>
        [DispId(0x6002001b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetRunningPlgByIx(uint ix, [MarshalAs(UnmanagedType.Interface)] ref INLClientPlgSite ppVal);
        [DispId(0x60020024)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnLayoutChange();
        /// <summary>
        /// Takes the base client as IUnknown, unlike AddBaseClient, which takes IDispatch.
        /// </summary>
        [DispId(0x60020025)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StoreBcInfo([MarshalAs(UnmanagedType.IUnknown)] object pBc);
        /// <summary>
        /// The key is passed as a BSTR string, not as a Guid structure.
        /// </summary>
        [DispId(0x60020026)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveBcInfo([MarshalAs(UnmanagedType.BStr)] string svcGuid);
        /// <summary>
        /// The BSTR result is converted to a .NET string on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60020029)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLangString([MarshalAs(UnmanagedType.BStr), In] string strId);
        [DispId(0x6002002a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RestartApp();
        /// <summary>
        /// The help context is passed as a VARIANT, so its form is up to the caller.
        /// </summary>
        [DispId(0x6002002b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowHelp([MarshalAs(UnmanagedType.Struct)] object vaHlpCtx);
    }

    /// <summary>
    /// Declared InterfaceIsIUnknown, so .NET calls these getters by vtable slot in declaration
    /// order, and the DispId attributes play no part in those calls. Every member is a read-only
    /// property.
    /// </summary>
    [ComImport]
    [Guid("E22AB1C1-F7CD-448E-9356-7F37DFD74E24")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INLClientPlgLoadInfo
    {
        /// <summary>
        /// BSTR results are converted to .NET strings on return.
        /// </summary>
        [DispId(0x60010000)]
        string Id
        {
            [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x60010001)]
        string HelpId
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60010001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Keeps the lower-case name as declared. Binding is by slot position, so renaming it only
        /// on the .NET side would not change which native getter is called.
        /// </summary>
        [DispId(0x60010002)]
        string name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60010002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x60010003)]
        bool PopupWindowAllowed
        {
            [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x60010004)]
        bool ModalWindowAllowed
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60010004)]
            get;
        }

        [DispId(0x60010005)]
        bool LayoutWindowAllowed
        {
            [DispId(0x60010005)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x60010006)]
        bool NativeOnly
        {
            [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
}
