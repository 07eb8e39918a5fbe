/*
 * Receives _INLBaseClientEvents callbacks and forwards each one to a delegate stored in a matching
 * public field. Every callback method reads its own field. If the field is non-null, it invokes
 * the delegate with the same arguments, in the same order; otherwise it returns having done
 * nothing. The fields are the only shared state: code that holds an instance assigns or combines
 * delegates into them. The internal constructor starts every field at null and the int m_dwCookie
 * at zero.
 */
namespace NLBaseCliLib {
    using System.Runtime.InteropServices;

    
    
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
    /// only the members of _INLBaseClientEvents. FHidden marks the type as hidden in the type
    /// library, so type browsers do not list it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _INLBaseClientEvents_SinkHelper : _INLBaseClientEvents {

        /// <summary>
        /// There is one public delegate field for each event method below. Each holds null until
        /// outside code assigns a handler. A multicast delegate stored here runs all its targets in
        /// order when the event arrives.
        /// </summary>
        public _INLBaseClientEvents_OnTopNodeAddedEventHandler m_OnTopNodeAddedDelegate;

        public _INLBaseClientEvents_OnAppNodeAddedEventHandler m_OnAppNodeAddedDelegate;

        public _INLBaseClientEvents_OnInstNodeAddedEventHandler m_OnInstNodeAddedDelegate;

        public _INLBaseClientEvents_OnCnnNodeAddedEventHandler m_OnCnnNodeAddedDelegate;

        public _INLBaseClientEvents_OnFltNodeAddedEventHandler m_OnFltNodeAddedDelegate;

        public _INLBaseClientEvents_OnNodeUpdatedEventHandler m_OnNodeUpdatedDelegate;

        public _INLBaseClientEvents_OnNodeRemovedEventHandler m_OnNodeRemovedDelegate;

        public _INLBaseClientEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;

        public _INLBaseClientEvents_OnFiltersChangeEventHandler m_OnFiltersChangeDelegate;

        public _INLBaseClientEvents_OnRulesChangeEventHandler m_OnRulesChangeDelegate;

        public _INLBaseClientEvents_OnParamsChangeEventHandler m_OnParamsChangeDelegate;

        public _INLBaseClientEvents_OnZonesChangeEventHandler m_OnZonesChangeDelegate;

        public _INLBaseClientEvents_OnPermsChangeEventHandler m_OnPermsChangeDelegate;

        public _INLBaseClientEvents_OnFwRequestEventHandler m_OnFwRequestDelegate;

        public _INLBaseClientEvents_OnErrorEventHandler m_OnErrorDelegate;

        public _INLBaseClientEvents_OnChartLoadedEventHandler m_OnChartLoadedDelegate;

        public _INLBaseClientEvents_OnNodeDataParsedEventHandler m_OnNodeDataParsedDelegate;

        public _INLBaseClientEvents_OnNodeInfoEventHandler m_OnNodeInfoDelegate;

        public _INLBaseClientEvents_OnRefRateChangeEventHandler m_OnRefRateChangeDelegate;

        public _INLBaseClientEvents_OnExpirationNotifEventHandler m_OnExpirationNotifDelegate;

        public _INLBaseClientEvents_OnRegChangeEventHandler m_OnRegChangeDelegate;

        public _INLBaseClientEvents_OnStatsSelectEventHandler m_OnStatsSelectDelegate;

        public _INLBaseClientEvents_OnCleanStatsEventHandler m_OnCleanStatsDelegate;

        public _INLBaseClientEvents_OnCompactStatsEventHandler m_OnCompactStatsDelegate;

        public _INLBaseClientEvents_OnDeleteStatsEventHandler m_OnDeleteStatsDelegate;

        public _INLBaseClientEvents_OnStatsPathChangeEventHandler m_OnStatsPathChangeDelegate;

        /// <summary>
        /// Public int that the constructor sets to zero; none of the event methods read or change
        /// it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check matters because invoking a null delegate throws NullReferenceException,
        /// so an event with no handler is simply dropped. An exception from a handler is not caught
        /// here and goes back to whatever called this method. With several combined handlers, those
        /// after a throwing handler do not run.
        /// </summary>
        public void OnTopNodeAdded(INLTopNode node) {
            if ((m_OnTopNodeAddedDelegate != null)) {
                m_OnTopNodeAddedDelegate(node);
            }
            return;
        }

        public void OnAppNodeAdded(INLAppNode node) {
            if ((m_OnAppNodeAddedDelegate != null)) {
                m_OnAppNodeAddedDelegate(node);
            }
            return;
        }

        public void OnInstNodeAdded(INLInstNode node) {
            if ((m_OnInstNodeAddedDelegate != null)) {
                m_OnInstNodeAddedDelegate(node);
            }
            return;
        }

        public void OnCnnNodeAdded(INLCnnNode node) {
            if ((m_OnCnnNodeAddedDelegate != null)) {
                m_OnCnnNodeAddedDelegate(node);
            }
            return;
        }

        public void OnFltNodeAdded(INLFilterNode node) {
            if ((m_OnFltNodeAddedDelegate != null)) {
                m_OnFltNodeAddedDelegate(node);
            }
            return;
        }

        /// <summary>
        /// OnNodeUpdated and OnNodeRemoved take the general INLNode, while the five add methods
        /// above each take a more specific node interface. All of them pass the node reference on
        /// unchanged.
        /// </summary>
        public void OnNodeUpdated(INLNode node) {
            if ((m_OnNodeUpdatedDelegate != null)) {
                m_OnNodeUpdatedDelegate(node);
            }
            return;
        }

        public void OnNodeRemoved(INLNode node) {
            if ((m_OnNodeRemovedDelegate != null)) {
                m_OnNodeRemovedDelegate(node);
            }
            return;
        }

        /// <summary>
        /// From here on, most methods carry only the NLBaseClient, so a handler gets no detail
        /// beyond the client reference it is given.
        /// </summary>
        public void OnStateChange(NLBaseClient client) {
            if ((m_OnStateChangeDelegate != null)) {
                m_OnStateChangeDelegate(client);
            }
            return;
        }

        public void OnFiltersChange(NLBaseClient client) {
            if ((m_OnFiltersChangeDelegate != null)) {
                m_OnFiltersChangeDelegate(client);
            }
            return;
        }

        public void OnRulesChange(NLBaseClient client) {
            if ((m_OnRulesChangeDelegate != null)) {
                m_OnRulesChangeDelegate(client);
            }
            return;
        }

        public void OnParamsChange(NLBaseClient client) {
            if ((m_OnParamsChangeDelegate != null)) {
                m_OnParamsChangeDelegate(client);
            }
            return;
        }

        public void OnZonesChange(NLBaseClient client) {
            if ((m_OnZonesChangeDelegate != null)) {
                m_OnZonesChangeDelegate(client);
            }
            return;
        }

        public void OnPermsChange(NLBaseClient client) {
            if ((m_OnPermsChangeDelegate != null)) {
                m_OnPermsChangeDelegate(client);
            }
            return;
        }

        public void OnFwRequest(NLBaseClient client) {
            if ((m_OnFwRequestDelegate != null)) {
                m_OnFwRequestDelegate(client);
            }
            return;
        }

        public void OnError(NLBaseClient client) {
            if ((m_OnErrorDelegate != null)) {
                m_OnErrorDelegate(client);
            }
            return;
        }

        /// <summary>
        /// Passes all four arguments through in the same order. The ulong id is copied as a value,
        /// while data and info arrive as object and are handed on with no conversion or check.
        /// </summary>
        public void OnChartLoaded(NLBaseClient client, ulong id, object data, 
                object info) {
            if ((m_OnChartLoadedDelegate != null)) {
                m_OnChartLoadedDelegate(client, id, data, info);
            }
            return;
        }

        public void OnNodeDataParsed(NLBaseClient client) {
            if ((m_OnNodeDataParsedDelegate != null)) {
                m_OnNodeDataParsedDelegate(client);
            }
            return;
        }

        /// <summary>
        /// Unlike the other node methods, this one carries a second argument, info, which is passed
        /// on as object without change.
        /// </summary>
        public void OnNodeInfo(INLNode node, object info) {
            if ((m_OnNodeInfoDelegate != null)) {
                m_OnNodeInfoDelegate(node, info);
            }
            return;
        }

        public void OnRefRateChange(NLBaseClient client) {
            if ((m_OnRefRateChangeDelegate != null)) {
                m_OnRefRateChangeDelegate(client);
            }
            return;
        }

        /// <summary>
        /// remaining is a uint handed over as is: a value of 5 reaches the handler as 5, and since
        /// it is unsigned it cannot be negative here.
        /// </summary>
        public void OnExpirationNotif(NLBaseClient client, uint remaining) {
            if ((m_OnExpirationNotifDelegate != null)) {
                m_OnExpirationNotifDelegate(client, remaining);
            }
            return;
        }

        public void OnRegChange(NLBaseClient client) {
            if ((m_OnRegChangeDelegate != null)) {
                m_OnRegChangeDelegate(client);
            }
            return;
        }

        /// <summary>
        /// selection is forwarded without any null or empty check, so the handler sees exactly the
        /// string the caller sent, null included.
        /// </summary>
        public void OnStatsSelect(NLBaseClient client, string selection) {
            if ((m_OnStatsSelectDelegate != null)) {
                m_OnStatsSelectDelegate(client, selection);
            }
            return;
        }

        /// <summary>
        /// OnCleanStats and OnDeleteStats pass an int result next to the client, while
        /// OnCompactStats between them does not. The result value is not inspected here.
        /// </summary>
        public void OnCleanStats(NLBaseClient client, int result) {
            if ((m_OnCleanStatsDelegate != null)) {
                m_OnCleanStatsDelegate(client, result);
            }
            return;
        }

        public void OnCompactStats(NLBaseClient client) {
            if ((m_OnCompactStatsDelegate != null)) {
                m_OnCompactStatsDelegate(client);
            }
            return;
        }

        public void OnDeleteStats(NLBaseClient client, int result) {
            if ((m_OnDeleteStatsDelegate != null)) {
                m_OnDeleteStatsDelegate(client, result);
            }
            return;
        }

        /// <summary>
        /// Like every method in this class it returns void, so nothing a handler computes is
        /// reported back to the caller.
        /// </summary>
        public void OnStatsPathChange(NLBaseClient client) {
            if ((m_OnStatsPathChangeDelegate != null)) {
                m_OnStatsPathChangeDelegate(client);
            }
            return;
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the sink. It writes a zero cookie and
        /// a null into every delegate field, which matches the defaults the runtime already gives
        /// new fields.
        /// </summary>
        internal _INLBaseClientEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnTopNodeAddedDelegate = null;
            m_OnAppNodeAddedDelegate = null;
            m_OnInstNodeAddedDelegate = null;
            m_OnCnnNodeAddedDelegate = null;
            m_OnFltNodeAddedDelegate = null;
            m_OnNodeUpdatedDelegate = null;
            m_OnNodeRemovedDelegate = null;
            m_OnStateChangeDelegate = null;
            m_OnFiltersChangeDelegate = null;
            m_OnRulesChangeDelegate = null;
            m_OnParamsChangeDelegate = null;
            m_OnZonesChangeDelegate = null;
            m_OnPermsChangeDelegate = null;
            m_OnFwRequestDelegate = null;
            m_OnErrorDelegate = null;
            m_OnChartLoadedDelegate = null;
            m_OnNodeDataParsedDelegate = null;
            m_OnNodeInfoDelegate = null;
            m_OnRefRateChangeDelegate = null;
            m_OnExpirationNotifDelegate = null;
            m_OnRegChangeDelegate = null;
            m_OnStatsSelectDelegate = null;
            m_OnCleanStatsDelegate = null;
            m_OnCompactStatsDelegate = null;
            m_OnDeleteStatsDelegate = null;
            m_OnStatsPathChangeDelegate = null;
        }
    }
}
