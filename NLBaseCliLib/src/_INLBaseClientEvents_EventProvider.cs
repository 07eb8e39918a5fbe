/*
 * Bridges COM connection-point events to .NET delegates for the _INLBaseClientEvents_Event
 * interface. The constructor keeps the connection-point container. The first add_ call runs Init,
 * which looks up one connection point by a fixed interface identifier and creates the helper list.
 * Every add_ call creates a new _INLBaseClientEvents_SinkHelper, advises it on that connection
 * point, stores the cookie and that event's delegate in it, and appends it to the list. Each
 * remove_ call unadvises the first helper whose field for that event equals the handler, and
 * releases the connection point once the list is empty, so the next add_ goes through Init again.
 * All add and remove calls share one lock taken on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Threading;

namespace NLBaseCliLib
{
	/// <summary>
	///		_INLBaseClientEvents_Event のイベント ソース方式インターフェイスの実装。
	/// </summary>
	internal sealed partial class _INLBaseClientEvents_EventProvider :
		_INLBaseClientEvents_Event, IDisposable
	{
		/// <summary>
		/// Cast from the object passed to the constructor and read only by Init to look up the
		/// connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer = null;
		/// <summary>
		/// Holds one entry per successful add_ call, each a sink helper with one cookie and one
		/// delegate, kept in insertion order, which decides which duplicate a remove_ call finds
		/// first. It is null before the first add_ and again after the last helper is removed, and
		/// Init recreates it.
		/// </summary>
		private ArrayList m_aEventSinkHelpers = null;
		/// <summary>
		/// The single connection point shared by every event in this class. Null means it has not
		/// been looked up yet, or it was released after the last removal; add_ methods test it to
		/// decide whether Init must run.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint = null;

		/// <summary>
		/// Looks up the connection point and starts a fresh helper list. Callers hold the instance
		/// lock and call it only while m_ConnectionPoint is null, so the list it replaces holds no
		/// advised helpers.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pcp = null;
			Guid g;
			// Interface identifier of the outgoing event interface, built from raw bytes; the
			// Guid(byte[]) constructor requires exactly 16 of them. It is a local only because
			// FindConnectionPoint takes it by ref.
			g = new Guid(new byte[] {
				195,
				 29,
				 31,
				186,
				212,
				101,
				102,
				 65,
				152,
				 86,
				161,
				  5,
				 43,
				 96,
				 99,
				 54	});
			// Asks the container for the connection point that serves that identifier. If the
			// lookup throws, lines below are skipped and both fields stay unchanged, so the
			// calling add_ exits through its finally and a later add_ tries Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pcp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pcp;
			// The fresh list pairs with the fresh connection point, so every cookie stored in it
			// was issued by the current m_ConnectionPoint.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes handler by giving it its own sink helper and its own advise connection. N
		/// subscriptions across all events therefore mean N cookies on the one connection point.
		/// </summary>
		public void add_OnTopNodeAdded(_INLBaseClientEvents_OnTopNodeAddedEventHandler handler)
		{
			// Locks on the provider instance itself. Every add_ and remove_ takes the same lock,
			// so these methods never change Init state, the list or the connection point from two
			// threads at once.
			Monitor.Enter(this);
			try {
				// Lazy start: the first add_ performs the lookup, and so does the first add_ after
				// the last remove_ released everything.
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				// Advise registers the helper as a sink and returns the cookie that Unadvise later
				// needs. If Advise throws, the helper is never added to the list.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnTopNodeAddedDelegate = handler;
				// A handler that is already present is added again as a separate helper. Adding
				// one handler twice gives two advised helpers and needs two remove_ calls.
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Unsubscribes handler for this event. Only helpers whose OnTopNodeAdded field is set are
		/// candidates, because each add_ sets just one delegate field on its helper.
		/// </summary>
		public void remove_OnTopNodeAdded(_INLBaseClientEvents_OnTopNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				// Removing before any add_, or after the list was released, does nothing.
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					// cnt is the count before removal, and the cnt <= 1 test below relies on that.
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method list, so a delegate built
						// anew from the same method and object still matches the stored one.
						if ( helper.m_OnTopNodeAddedDelegate != null && helper.m_OnTopNodeAddedDelegate.Equals(handler) ) {
							// RemoveAt shifts later entries down. The shift does not disturb the
							// scan because the loop breaks right after.
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise uses the cookie saved at add time, on the same connection
							// point that issued it.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Worked case: with one helper, cnt is 1, entry 0 is removed, the list
							// is now empty, and the connection point is released. With three
							// helpers, cnt is 3 and the connection stays for the remaining two.
							if ( cnt <= 1 ) {
								// Releasing the runtime wrapper and nulling the field makes the
								// next add_ call Init and look the connection point up again.
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first match in insertion order is removed. A handler added
							// twice needs two remove_ calls.
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Follows the same subscription steps as the other add_ methods, storing the handler in
		/// the helper's OnAppNodeAdded field. That field is the only thing remove_OnAppNodeAdded
		/// searches.
		/// </summary>
		public void add_OnAppNodeAdded(_INLBaseClientEvents_OnAppNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnAppNodeAddedDelegate = handler;
				// The helper is appended only after Advise succeeded, so every list entry is
				// paired with a cookie from the current connection point.
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Searches helpers in insertion order for one whose OnAppNodeAdded delegate equals
		/// handler. A handler that was never added, or a null handler, matches nothing, and the
		/// call returns without change.
		/// </summary>
		public void remove_OnAppNodeAdded(_INLBaseClientEvents_OnAppNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnAppNodeAddedDelegate != null && helper.m_OnAppNodeAddedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// cnt counts helpers for all events, so the connection point survives
							// while any other event still has a subscriber.
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds a helper for OnInstNodeAdded. A null handler is not rejected and is stored as
		/// given. The matching remove_ skips helpers whose field is null, so it will not match that
		/// entry.
		/// </summary>
		public void add_OnInstNodeAdded(_INLBaseClientEvents_OnInstNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnInstNodeAddedDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Mirror of add_OnInstNodeAdded: one match is unadvised and dropped, and emptying the list
		/// also releases the connection point.
		/// </summary>
		public void remove_OnInstNodeAdded(_INLBaseClientEvents_OnInstNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnInstNodeAddedDelegate != null && helper.m_OnInstNodeAddedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Example: with one helper for OnInstNodeAdded and one for OnError,
							// cnt is 2. Removing this one keeps the connection point for OnError.
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers handler for OnCnnNodeAdded through a dedicated helper. The cookie returned by
		/// Advise is what later identifies this exact subscription to the connection point.
		/// </summary>
		public void add_OnCnnNodeAdded(_INLBaseClientEvents_OnCnnNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnCnnNodeAddedDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes the first OnCnnNodeAdded helper equal to handler and unadvises its cookie. Other
		/// helpers keep their cookies and connections.
		/// </summary>
		public void remove_OnCnnNodeAdded(_INLBaseClientEvents_OnCnnNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnCnnNodeAddedDelegate != null && helper.m_OnCnnNodeAddedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Each call, even for the same handler, costs one Advise on the shared connection point
		/// and one list entry.
		/// </summary>
		public void add_OnFltNodeAdded(_INLBaseClientEvents_OnFltNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnFltNodeAddedDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Returns without effect when the list is null. Otherwise it scans at most cnt entries and
		/// stops at the first match.
		/// </summary>
		public void remove_OnFltNodeAdded(_INLBaseClientEvents_OnFltNodeAddedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnFltNodeAddedDelegate != null && helper.m_OnFltNodeAddedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// If Unadvise above throws, this check is never reached: the helper is
							// already out of the list, the connection point is still held, and the
							// finally releases the lock.
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes to OnNodeUpdated. It runs Init first when no connection point is held, so
		/// this may be the call that performs the lookup.
		/// </summary>
		public void add_OnNodeUpdated(_INLBaseClientEvents_OnNodeUpdatedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnNodeUpdatedDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Unsubscribes one OnNodeUpdated handler. When it was the last helper of any kind, the
		/// connection point is freed as well.
		/// </summary>
		public void remove_OnNodeUpdated(_INLBaseClientEvents_OnNodeUpdatedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnNodeUpdatedDelegate != null && helper.m_OnNodeUpdatedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Builds a helper for OnNodeRemoved. The helper, not this provider, is the sink object
		/// passed to Advise.
		/// </summary>
		public void add_OnNodeRemoved(_INLBaseClientEvents_OnNodeRemovedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnNodeRemovedDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Drops one OnNodeRemoved subscription. Both the list and the connection point are null
		/// afterward only when it was the sole remaining helper.
		/// </summary>
		public void remove_OnNodeRemoved(_INLBaseClientEvents_OnNodeRemovedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnNodeRemovedDelegate != null && helper.m_OnNodeRemovedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Uses the same lazy-init, advise and append steps as every add_ here, keeping the handler
		/// in the OnStateChange field.
		/// </summary>
		public void add_OnStateChange(_INLBaseClientEvents_OnStateChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnStateChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// If the list exists but holds no matching OnStateChange helper, the loop finishes without
		/// changes and nothing is released.
		/// </summary>
		public void remove_OnStateChange(_INLBaseClientEvents_OnStateChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnStateChangeDelegate != null && helper.m_OnStateChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers an OnFiltersChange handler. The lock is released in finally even when Init or
		/// Advise throws.
		/// </summary>
		public void add_OnFiltersChange(_INLBaseClientEvents_OnFiltersChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnFiltersChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes one OnFiltersChange subscription under the instance lock.
		/// </summary>
		public void remove_OnFiltersChange(_INLBaseClientEvents_OnFiltersChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnFiltersChangeDelegate != null && helper.m_OnFiltersChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Testing cnt <= 1 gives the same answer as checking for an empty list
							// after RemoveAt, since cnt was read before this single removal.
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an OnRulesChange helper and records its cookie and delegate before the helper is
		/// appended to the list.
		/// </summary>
		public void add_OnRulesChange(_INLBaseClientEvents_OnRulesChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnRulesChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Picks the OnRulesChange helper to drop by delegate equality and unadvises it by its
		/// stored cookie.
		/// </summary>
		public void remove_OnRulesChange(_INLBaseClientEvents_OnRulesChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnRulesChangeDelegate != null && helper.m_OnRulesChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an OnParamsChange handler with its own advise cookie.
		/// </summary>
		public void add_OnParamsChange(_INLBaseClientEvents_OnParamsChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnParamsChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Unsubscribes one OnParamsChange handler. Further helpers for the same event with equal
		/// delegates stay until later calls remove them.
		/// </summary>
		public void remove_OnParamsChange(_INLBaseClientEvents_OnParamsChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnParamsChangeDelegate != null && helper.m_OnParamsChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The list grows by exactly one entry per successful OnZonesChange subscription.
		/// </summary>
		public void add_OnZonesChange(_INLBaseClientEvents_OnZonesChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnZonesChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes at most one OnZonesChange helper per call.
		/// </summary>
		public void remove_OnZonesChange(_INLBaseClientEvents_OnZonesChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnZonesChangeDelegate != null && helper.m_OnZonesChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an OnPermsChange handler through its own helper and cookie, starting the
		/// connection point first when none is held.
		/// </summary>
		public void add_OnPermsChange(_INLBaseClientEvents_OnPermsChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnPermsChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Unsubscribes one OnPermsChange handler. The connection point is released only when no
		/// helper for any event remains.
		/// </summary>
		public void remove_OnPermsChange(_INLBaseClientEvents_OnPermsChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnPermsChangeDelegate != null && helper.m_OnPermsChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an OnFwRequest subscription. The cookie local starts at 0 and is overwritten by the
		/// out argument of Advise.
		/// </summary>
		public void add_OnFwRequest(_INLBaseClientEvents_OnFwRequestEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnFwRequestDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Drops the first OnFwRequest helper equal to handler. Helpers for other events are passed
		/// over because their OnFwRequest field is not set by their add_ call.
		/// </summary>
		public void remove_OnFwRequest(_INLBaseClientEvents_OnFwRequestEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnFwRequestDelegate != null && helper.m_OnFwRequestDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers an OnError handler. Like every add_, this can be the call that creates the
		/// connection point and list.
		/// </summary>
		public void add_OnError(_INLBaseClientEvents_OnErrorEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes one OnError subscription and unadvises it on the connection point.
		/// </summary>
		public void remove_OnError(_INLBaseClientEvents_OnErrorEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnErrorDelegate != null && helper.m_OnErrorDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an OnChartLoaded handler through a new helper that is advised on the shared
		/// connection point.
		/// </summary>
		public void add_OnChartLoaded(_INLBaseClientEvents_OnChartLoadedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnChartLoadedDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes the first OnChartLoaded helper equal to handler. A second call is needed for a
		/// second equal subscription.
		/// </summary>
		public void remove_OnChartLoaded(_INLBaseClientEvents_OnChartLoadedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnChartLoadedDelegate != null && helper.m_OnChartLoadedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an OnNodeDataParsed subscription with its own cookie.
		/// </summary>
		public void add_OnNodeDataParsed(_INLBaseClientEvents_OnNodeDataParsedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnNodeDataParsedDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Unsubscribes one OnNodeDataParsed handler. When it was the last helper, both the list
		/// and the connection point are cleared.
		/// </summary>
		public void remove_OnNodeDataParsed(_INLBaseClientEvents_OnNodeDataParsedEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnNodeDataParsedDelegate != null && helper.m_OnNodeDataParsedDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers an OnNodeInfo handler under the instance lock.
		/// </summary>
		public void add_OnNodeInfo(_INLBaseClientEvents_OnNodeInfoEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnNodeInfoDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Searches for an OnNodeInfo helper whose delegate equals handler and removes the first
		/// one found.
		/// </summary>
		public void remove_OnNodeInfo(_INLBaseClientEvents_OnNodeInfoEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnNodeInfoDelegate != null && helper.m_OnNodeInfoDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an OnRefRateChange subscription through its own helper and advise cookie.
		/// </summary>
		public void add_OnRefRateChange(_INLBaseClientEvents_OnRefRateChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnRefRateChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes one OnRefRateChange subscription. Nothing happens when no helper matches.
		/// </summary>
		public void remove_OnRefRateChange(_INLBaseClientEvents_OnRefRateChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnRefRateChangeDelegate != null && helper.m_OnRefRateChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an OnExpirationNotif handler, starting the connection point first when none
		/// is held.
		/// </summary>
		public void add_OnExpirationNotif(_INLBaseClientEvents_OnExpirationNotifEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnExpirationNotifDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Drops the first matching OnExpirationNotif helper and unadvises its cookie.
		/// </summary>
		public void remove_OnExpirationNotif(_INLBaseClientEvents_OnExpirationNotifEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnExpirationNotifDelegate != null && helper.m_OnExpirationNotifDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an OnRegChange subscription as one more advised helper in the list.
		/// </summary>
		public void add_OnRegChange(_INLBaseClientEvents_OnRegChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnRegChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Unsubscribes one OnRegChange handler. An empty list afterward also releases the
		/// connection point.
		/// </summary>
		public void remove_OnRegChange(_INLBaseClientEvents_OnRegChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnRegChangeDelegate != null && helper.m_OnRegChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers an OnStatsSelect handler with its own helper and cookie.
		/// </summary>
		public void add_OnStatsSelect(_INLBaseClientEvents_OnStatsSelectEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnStatsSelectDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes the first OnStatsSelect helper whose delegate equals handler.
		/// </summary>
		public void remove_OnStatsSelect(_INLBaseClientEvents_OnStatsSelectEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnStatsSelectDelegate != null && helper.m_OnStatsSelectDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an OnCleanStats subscription. Adding the same handler again creates a second,
		/// separately advised helper.
		/// </summary>
		public void add_OnCleanStats(_INLBaseClientEvents_OnCleanStatsEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnCleanStatsDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes one OnCleanStats subscription, with the same release rule as the other remove_
		/// methods.
		/// </summary>
		public void remove_OnCleanStats(_INLBaseClientEvents_OnCleanStatsEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnCleanStatsDelegate != null && helper.m_OnCleanStatsDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an OnCompactStats handler through a new advised helper.
		/// </summary>
		public void add_OnCompactStats(_INLBaseClientEvents_OnCompactStatsEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnCompactStatsDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Unsubscribes the first matching OnCompactStats helper. When the list was already null,
		/// the call does nothing.
		/// </summary>
		public void remove_OnCompactStats(_INLBaseClientEvents_OnCompactStatsEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnCompactStatsDelegate != null && helper.m_OnCompactStatsDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Registers an OnDeleteStats handler with its own cookie on the shared connection point.
		/// </summary>
		public void add_OnDeleteStats(_INLBaseClientEvents_OnDeleteStatsEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnDeleteStatsDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Removes one OnDeleteStats subscription and releases the connection point if it was the
		/// last helper.
		/// </summary>
		public void remove_OnDeleteStats(_INLBaseClientEvents_OnDeleteStatsEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnDeleteStatsDelegate != null && helper.m_OnDeleteStatsDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adds an OnStatsPathChange subscription, the last of the event pairs sharing this
		/// pattern.
		/// </summary>
		public void add_OnStatsPathChange(_INLBaseClientEvents_OnStatsPathChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_ConnectionPoint == null ) { Init(); }
				_INLBaseClientEvents_SinkHelper helper = new _INLBaseClientEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnStatsPathChangeDelegate = handler;
				m_aEventSinkHelpers.Add( helper );
			} finally {
				Monitor.Exit(this);
			}

		}

		/// <summary>
		/// Drops the first OnStatsPathChange helper equal to handler and unadvises it.
		/// </summary>
		public void remove_OnStatsPathChange(_INLBaseClientEvents_OnStatsPathChangeEventHandler handler)
		{
			Monitor.Enter(this);
			try {
				if ( m_aEventSinkHelpers != null ) { // イベントハンドラが1個も設定されていない場合 m_aEventSinkHelpers = null
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						if ( helper.m_OnStatsPathChangeDelegate != null && helper.m_OnStatsPathChangeDelegate.Equals(handler) ) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if ( cnt <= 1 ) {
								Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			} finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only stores the container; no COM call happens until the first add_. If the object does
		/// not implement IConnectionPointContainer, the cast throws InvalidCastException and no
		/// provider is created.
		/// </summary>
		public _INLBaseClientEvents_EventProvider(object ConnectionPointContainer)
		{
			m_ConnectionPointContainer =
				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer;
		}

		/// <summary>
		/// Runs the finalization logic immediately instead of waiting for the garbage collector.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			// Called after Finalize so the garbage collector does not finalize this instance a
			// second time.
			GC.SuppressFinalize(this);
		}
	}
}
