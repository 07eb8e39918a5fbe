/*
 * Implements the event accessors of _INLBaseClientEvents_Event for the provider and tears down its
 * event connection. Every explicit add and remove forwards the handler to the matching add_ or
 * remove_ method, so subscriptions made through the interface and direct calls to those methods
 * share one set of sink helpers and one connection point. Finalize, under a lock on the provider
 * object, walks m_aEventSinkHelpers, unadvises each helper by its cookie, releases
 * m_ConnectionPoint and clears both fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NLBaseCliLib
{
	internal sealed partial class _INLBaseClientEvents_EventProvider
	{
		// The event interface is implemented through the add_ and remove_ methods beside this file.
		event _INLBaseClientEvents_OnTopNodeAddedEventHandler _INLBaseClientEvents_Event.OnTopNodeAdded
		{
			// The accessor does no work of its own: any handling of null or duplicate handlers
			// happens only in add_OnTopNodeAdded, and every pair below follows the same pattern.
			add { add_OnTopNodeAdded(value); }
			remove { remove_OnTopNodeAdded(value); }
		}

		event _INLBaseClientEvents_OnAppNodeAddedEventHandler _INLBaseClientEvents_Event.OnAppNodeAdded
		{
			add { add_OnAppNodeAdded(value); }
			remove { remove_OnAppNodeAdded(value); }
		}

		event _INLBaseClientEvents_OnInstNodeAddedEventHandler _INLBaseClientEvents_Event.OnInstNodeAdded
		{
			add { add_OnInstNodeAdded(value); }
			remove { remove_OnInstNodeAdded(value); }
		}

		event _INLBaseClientEvents_OnCnnNodeAddedEventHandler _INLBaseClientEvents_Event.OnCnnNodeAdded
		{
			add { add_OnCnnNodeAdded(value); }
			remove { remove_OnCnnNodeAdded(value); }
		}

		event _INLBaseClientEvents_OnFltNodeAddedEventHandler _INLBaseClientEvents_Event.OnFltNodeAdded
		{
			add { add_OnFltNodeAdded(value); }
			remove { remove_OnFltNodeAdded(value); }
		}

		event _INLBaseClientEvents_OnNodeUpdatedEventHandler _INLBaseClientEvents_Event.OnNodeUpdated
		{
			add { add_OnNodeUpdated(value); }
			remove { remove_OnNodeUpdated(value); }
		}

		event _INLBaseClientEvents_OnNodeRemovedEventHandler _INLBaseClientEvents_Event.OnNodeRemoved
		{
			add { add_OnNodeRemoved(value); }
			remove { remove_OnNodeRemoved(value); }
		}

		event _INLBaseClientEvents_OnStateChangeEventHandler _INLBaseClientEvents_Event.OnStateChange
		{
			add { add_OnStateChange(value); }
			remove { remove_OnStateChange(value); }
		}

		event _INLBaseClientEvents_OnFiltersChangeEventHandler _INLBaseClientEvents_Event.OnFiltersChange
		{
			add { add_OnFiltersChange(value); }
			remove { remove_OnFiltersChange(value); }
		}

		event _INLBaseClientEvents_OnRulesChangeEventHandler _INLBaseClientEvents_Event.OnRulesChange
		{
			add { add_OnRulesChange(value); }
			remove { remove_OnRulesChange(value); }
		}

		event _INLBaseClientEvents_OnParamsChangeEventHandler _INLBaseClientEvents_Event.OnParamsChange
		{
			add { add_OnParamsChange(value); }
			remove { remove_OnParamsChange(value); }
		}

		event _INLBaseClientEvents_OnZonesChangeEventHandler _INLBaseClientEvents_Event.OnZonesChange
		{
			add { add_OnZonesChange(value); }
			remove { remove_OnZonesChange(value); }
		}

		event _INLBaseClientEvents_OnPermsChangeEventHandler _INLBaseClientEvents_Event.OnPermsChange
		{
			add { add_OnPermsChange(value); }
			remove { remove_OnPermsChange(value); }
		}

		event _INLBaseClientEvents_OnFwRequestEventHandler _INLBaseClientEvents_Event.OnFwRequest
		{
			add { add_OnFwRequest(value); }
			remove { remove_OnFwRequest(value); }
		}

		event _INLBaseClientEvents_OnErrorEventHandler _INLBaseClientEvents_Event.OnError
		{
			add { add_OnError(value); }
			remove { remove_OnError(value); }
		}

		event _INLBaseClientEvents_OnChartLoadedEventHandler _INLBaseClientEvents_Event.OnChartLoaded
		{
			add { add_OnChartLoaded(value); }
			remove { remove_OnChartLoaded(value); }
		}

		event _INLBaseClientEvents_OnNodeDataParsedEventHandler _INLBaseClientEvents_Event.OnNodeDataParsed
		{
			add { add_OnNodeDataParsed(value); }
			remove { remove_OnNodeDataParsed(value); }
		}

		event _INLBaseClientEvents_OnNodeInfoEventHandler _INLBaseClientEvents_Event.OnNodeInfo
		{
			add { add_OnNodeInfo(value); }
			remove { remove_OnNodeInfo(value); }
		}

		event _INLBaseClientEvents_OnRefRateChangeEventHandler _INLBaseClientEvents_Event.OnRefRateChange
		{
			add { add_OnRefRateChange(value); }
			remove { remove_OnRefRateChange(value); }
		}

		event _INLBaseClientEvents_OnExpirationNotifEventHandler _INLBaseClientEvents_Event.OnExpirationNotif
		{
			add { add_OnExpirationNotif(value); }
			remove { remove_OnExpirationNotif(value); }
		}

		event _INLBaseClientEvents_OnRegChangeEventHandler _INLBaseClientEvents_Event.OnRegChange
		{
			add { add_OnRegChange(value); }
			remove { remove_OnRegChange(value); }
		}

		event _INLBaseClientEvents_OnStatsSelectEventHandler _INLBaseClientEvents_Event.OnStatsSelect
		{
			add { add_OnStatsSelect(value); }
			remove { remove_OnStatsSelect(value); }
		}

		event _INLBaseClientEvents_OnCleanStatsEventHandler _INLBaseClientEvents_Event.OnCleanStats
		{
			add { add_OnCleanStats(value); }
			remove { remove_OnCleanStats(value); }
		}

		event _INLBaseClientEvents_OnCompactStatsEventHandler _INLBaseClientEvents_Event.OnCompactStats
		{
			add { add_OnCompactStats(value); }
			remove { remove_OnCompactStats(value); }
		}

		event _INLBaseClientEvents_OnDeleteStatsEventHandler _INLBaseClientEvents_Event.OnDeleteStats
		{
			add { add_OnDeleteStats(value); }
			remove { remove_OnDeleteStats(value); }
		}

		event _INLBaseClientEvents_OnStatsPathChangeEventHandler _INLBaseClientEvents_Event.OnStatsPathChange
		{
			add { add_OnStatsPathChange(value); }
			remove { remove_OnStatsPathChange(value); }
		}

		/// <summary>
		/// Unadvises every sink helper still listed and releases the connection point, so the
		/// service stops calling into this provider.
		/// </summary>
		public void Finalize()
		{
			// The lock on this object keeps the helper walk and the release from running twice at
			// once. Other code that takes the same lock waits until Exit.
			Monitor.Enter(this);
			// Any exception from here on is caught and dropped, so Finalize does not throw. If
			// Unadvise fails at entry i, the later helpers stay advised and m_ConnectionPoint
			// stays set.
			try {
				// A null connection point means teardown already ran, so a second call to Finalize
				// does nothing.
				if ( m_ConnectionPoint != null ) {
					// The count is read once. With three helpers, i runs 0, 1 and 2, and each
					// cookie is unadvised in list order.
					int cnt = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < cnt; i++ ) {
						// Entries are cast one by one. An entry of another type throws
						// InvalidCastException, which the catch below swallows.
						_INLBaseClientEvents_SinkHelper helper = (_INLBaseClientEvents_SinkHelper) m_aEventSinkHelpers[i];
						// m_dwCookie is the value Unadvise uses to find this helper's advise on
						// the connection point.
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					// Release comes after every Unadvise, because Unadvise needs the live
					// connection point. Setting the field to null marks teardown as done.
					Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} catch ( Exception ) {
			} finally {
				// Exit sits in finally, so the lock is released even after a caught exception.
				Monitor.Exit(this);
			}
		}
	}
}
