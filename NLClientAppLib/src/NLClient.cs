using System.Runtime.InteropServices;

namespace NLClientAppLib
{
    /// <summary>
    /// The coclass interface: the host's methods and its events under one name, created through
    /// NLClientClass.
    /// </summary>
    [ComImport]
    [Guid("B00C33FE-0CB9-40C5-B1EF-14539C5DEEAA")]
    [CoClass(typeof(NLClientClass))]
    public interface NLClient : INLClient, _INLClientEvents_Event
    {
    }

    /// <summary>
    /// The events of _INLClientEvents as .NET events; _INLClientEvents_EventProvider advises one
    /// sink helper per handler on the host's connection point.
    /// </summary>
    [ComEventInterface(typeof(_INLClientEvents), typeof(_INLClientEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _INLClientEvents_Event
    {
        event _INLClientEvents_OnStylesUpdatedEventHandler OnStylesUpdated;
        event _INLClientEvents_OnNodeSelectedEventHandler OnNodeSelected;
        event _INLClientEvents_OnUnitsChangeEventHandler OnUnitsChange;
        event _INLClientEvents_OnVersionInfoEventHandler OnVersionInfo;
        event _INLClientEvents_OnBaseClientAddedEventHandler OnBaseClientAdded;
        event _INLClientEvents_OnBaseClientRemovedEventHandler OnBaseClientRemoved;
        event _INLClientEvents_OnBaseClientStateChangeEventHandler OnBaseClientStateChange;
        event _INLClientEvents_OnHostListChangeEventHandler OnHostListChange;
    }
}
