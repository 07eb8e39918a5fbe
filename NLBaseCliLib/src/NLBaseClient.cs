/*
 * Gives callers one .NET type, NLBaseClient, that carries both the INLBaseClient methods and the
 * 26 events of the service, and defines those events as ordinary .NET events. Because of the
 * CoClass attribute, writing new NLBaseClient() constructs NLBaseClientClass, which creates the
 * COM object. Adding or removing a handler on any of these events is routed by the
 * ComEventInterface attribute to _INLBaseClientEvents_EventProvider, which holds the connection
 * point.
 */
namespace NLBaseCliLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: the service's methods and its events under one name, created through
    /// NLBaseClientClass.
    /// </summary>
    [ComImport, Guid("2019EC1A-2F2D-4125-8F5E-D1D27AEF60BC"), CoClass(typeof(NLBaseClientClass))]
    public interface NLBaseClient : INLBaseClient, _INLBaseClientEvents_Event
    {
    }

    /// <summary>
    /// The events of _INLBaseClientEvents as .NET events; _INLBaseClientEvents_EventProvider
    /// advises one sink helper per handler on the service's connection point.
    /// </summary>
    [ComEventInterface(typeof(_INLBaseClientEvents), typeof(_INLBaseClientEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _INLBaseClientEvents_Event
    {
        /// <summary>
        /// Each event listed here needs a matching extern event in NLBaseClientClass and an
        /// explicit add and remove pair in _INLBaseClientEvents_EventProvider, because both types
        /// implement this interface. Adding or renaming one here without the other two does not
        /// compile.
        /// </summary>
        event _INLBaseClientEvents_OnTopNodeAddedEventHandler OnTopNodeAdded;
        event _INLBaseClientEvents_OnAppNodeAddedEventHandler OnAppNodeAdded;
        event _INLBaseClientEvents_OnInstNodeAddedEventHandler OnInstNodeAdded;
        event _INLBaseClientEvents_OnCnnNodeAddedEventHandler OnCnnNodeAdded;
        event _INLBaseClientEvents_OnFltNodeAddedEventHandler OnFltNodeAdded;
        event _INLBaseClientEvents_OnNodeUpdatedEventHandler OnNodeUpdated;
        event _INLBaseClientEvents_OnNodeRemovedEventHandler OnNodeRemoved;
        event _INLBaseClientEvents_OnStateChangeEventHandler OnStateChange;
        event _INLBaseClientEvents_OnFiltersChangeEventHandler OnFiltersChange;
        event _INLBaseClientEvents_OnRulesChangeEventHandler OnRulesChange;
        event _INLBaseClientEvents_OnParamsChangeEventHandler OnParamsChange;
        event _INLBaseClientEvents_OnZonesChangeEventHandler OnZonesChange;
        event _INLBaseClientEvents_OnPermsChangeEventHandler OnPermsChange;
        event _INLBaseClientEvents_OnFwRequestEventHandler OnFwRequest;
        event _INLBaseClientEvents_OnErrorEventHandler OnError;
        event _INLBaseClientEvents_OnChartLoadedEventHandler OnChartLoaded;
        event _INLBaseClientEvents_OnNodeDataParsedEventHandler OnNodeDataParsed;
        event _INLBaseClientEvents_OnNodeInfoEventHandler OnNodeInfo;
        event _INLBaseClientEvents_OnRefRateChangeEventHandler OnRefRateChange;
        event _INLBaseClientEvents_OnExpirationNotifEventHandler OnExpirationNotif;
        event _INLBaseClientEvents_OnRegChangeEventHandler OnRegChange;
        event _INLBaseClientEvents_OnStatsSelectEventHandler OnStatsSelect;
        event _INLBaseClientEvents_OnCleanStatsEventHandler OnCleanStats;
        event _INLBaseClientEvents_OnCompactStatsEventHandler OnCompactStats;
        event _INLBaseClientEvents_OnDeleteStatsEventHandler OnDeleteStats;
        event _INLBaseClientEvents_OnStatsPathChangeEventHandler OnStatsPathChange;
    }
}
