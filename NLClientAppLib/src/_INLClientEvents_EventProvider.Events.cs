/*
 * Maps each event of _INLClientEvents_Event onto the provider's matching add_ and remove_ pair,
 * and tears the host connection down in Finalize. Finalize takes a lock on the provider, unadvises
 * the cookie of every listed sink helper and releases the connection point. It then clears both
 * fields, so a repeated call finds m_ConnectionPoint null and does nothing.
 */
using System;
using System.Threading;

namespace NLClientAppLib
{
    internal sealed partial class _INLClientEvents_EventProvider
    {
        // The event interface is implemented through the add_ and remove_ methods beside this file.
        event _INLClientEvents_OnStylesUpdatedEventHandler _INLClientEvents_Event.OnStylesUpdated
        {
            add { add_OnStylesUpdated(value); }
            remove { remove_OnStylesUpdated(value); }
        }

        event _INLClientEvents_OnNodeSelectedEventHandler _INLClientEvents_Event.OnNodeSelected
        {
            add { add_OnNodeSelected(value); }
            remove { remove_OnNodeSelected(value); }
        }

        event _INLClientEvents_OnUnitsChangeEventHandler _INLClientEvents_Event.OnUnitsChange
        {
            add { add_OnUnitsChange(value); }
            remove { remove_OnUnitsChange(value); }
        }

        event _INLClientEvents_OnVersionInfoEventHandler _INLClientEvents_Event.OnVersionInfo
        {
            add { add_OnVersionInfo(value); }
            remove { remove_OnVersionInfo(value); }
        }

        event _INLClientEvents_OnBaseClientAddedEventHandler _INLClientEvents_Event.OnBaseClientAdded
        {
            add { add_OnBaseClientAdded(value); }
            remove { remove_OnBaseClientAdded(value); }
        }

        event _INLClientEvents_OnBaseClientRemovedEventHandler _INLClientEvents_Event.OnBaseClientRemoved
        {
            add { add_OnBaseClientRemoved(value); }
            remove { remove_OnBaseClientRemoved(value); }
        }

        event _INLClientEvents_OnBaseClientStateChangeEventHandler _INLClientEvents_Event.OnBaseClientStateChange
        {
            add { add_OnBaseClientStateChange(value); }
            remove { remove_OnBaseClientStateChange(value); }
        }

        event _INLClientEvents_OnHostListChangeEventHandler _INLClientEvents_Event.OnHostListChange
        {
            add { add_OnHostListChange(value); }
            remove { remove_OnHostListChange(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and releases the connection point, so the host
        /// stops calling into this provider.
        /// </summary>
        public void Finalize()
        {
            // Locking on this keeps teardown from running alongside other code that locks the
            // provider. Exit sits in the finally block, so the lock is released even when Unadvise
            // throws and the catch swallows the error.
            Monitor.Enter((object)this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // The count is read once, before the loop starts. Each sink helper's
                    // m_dwCookie identifies the advise it made, so passing it to Unadvise detaches
                    // exactly that handler.
                    int count = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < count; i++)
                    {
                        _INLClientEvents_SinkHelper _SinkHelper = (_INLClientEvents_SinkHelper)m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                    }

                    // ReleaseComObject drops the runtime's reference to the connection point.
                    // Nulling both fields afterwards leaves the provider holding no reference to
                    // the released object or its helper list.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit((object)this);
            }
        }
    }
}
