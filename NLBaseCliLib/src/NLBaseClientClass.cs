/*
 * Wraps the service's COM object as a .NET class: constructing it creates the object, and every
 * method, property and event forwards to it with no managed state or logic of its own. Connection
 * members (Connect, the three ConnectRemote variants, WaitConnected, Reconnect, Disconnect) sit
 * beside node, chart, filter, settings and statistics members. The members whose names end in Asyn
 * return nothing to the caller. Events are extern, so the runtime handles subscription through the
 * event provider named on _INLBaseClientEvents_Event. Arguments and results are converted by the
 * interop marshaler as the MarshalAs attributes say, so strings cross as BSTR and object results
 * as interface pointers or VARIANTs.
 */
namespace NLBaseCliLib {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// TypeLibType 2 marks the coclass as creatable, so constructing this class creates the COM
    /// object through its Guid. ClassInterface 0 is None, so no extra class interface is generated;
    /// members resolve through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("08C39525-C27B-4FC1-A968-6E16C4380BAA")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(NLBaseCliLib._INLBaseClientEvents))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class NLBaseClientClass : NLBaseCliLib.INLBaseClient, NLBaseCliLib.NLBaseClient, _INLBaseClientEvents_Event {
        /// <summary>
        /// Every member is extern with InternalCall: the runtime forwards the call to the COM
        /// object. A failing HRESULT surfaces as an exception, because no member uses PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect();
        
        /// <summary>
        /// The managed string is copied into a newly allocated BSTR for the call and freed
        /// afterwards. A null bsHost is passed as a null BSTR rather than being rejected on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectRemote([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsHost);
        
        /// <summary>
        /// hWndParent goes by reference as a _RemotableHandle, the remotable form named by the
        /// wireHWND alias. A plain IntPtr window handle cannot be passed here directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectRemoteUI([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("NLBaseCliLib.wireHWND")] ref _RemotableHandle hWndParent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string hostName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string userName);
        
        /// <summary>
        /// timeoutms is a 32-bit unsigned count in milliseconds, as its name states.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitConnected([System.Runtime.InteropServices.InAttribute()] uint timeoutms);
        
        /// <summary>
        /// All four credential strings are marshaled as BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ConnectRemoteAuth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsHost, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsUsername, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsDomain);
        
        /// <summary>
        /// No host or credentials are passed, so any details the reconnect uses come from the
        /// object's own state rather than from this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reconnect();
        
        /// <summary>
        /// Disconnect does not release the COM object. The reference held by this wrapper lives
        /// until Marshal.ReleaseComObject is called or the wrapper is collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// State has a getter only, so .NET callers can read it but cannot assign it. The dispatch
        /// id on the property and on its getter must stay equal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern _NLBaseClientStateEnum State {
            // Only the getter carries InternalCall, because it is the accessor the runtime
            // forwards to the COM object.
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Load has no parameter and returns nothing, so what it loads is decided entirely by the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load();
        
        /// <summary>
        /// nodeId is a 64-bit id, the same width as INLNode.nodeId and ParentId, so it must not be
        /// narrowed when stored or passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern NLBaseCliLib.INLNode GetNodeById([System.Runtime.InteropServices.InAttribute()] ulong nodeId);
        
        /// <summary>
        /// Without MarshalAs, this bool result is read as a VARIANT_BOOL, and any nonzero value
        /// becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern bool ConnectedLocally {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The result arrives as one BSTR, which the marshaler copies into a managed string and
        /// then frees. Any structure inside the string is left for the caller to parse.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        public virtual extern string LocalUsersAndGroups {
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The result is typed object because it is marshaled as IDispatch. Its members are reached
        /// by late binding or by casting to an interface the object implements, and a null
        /// interface pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        public virtual extern object SettingsXmlDocument {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Dispatch ids in this class are not contiguous, and 1, 2 and 3 sit among the large
        /// values. Keep each id exactly as declared when moving members; late-bound callers match
        /// by number, not by order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetZoneIdFromZoneIndex([System.Runtime.InteropServices.InAttribute()] uint zoneIx);
        
        /// <summary>
        /// No MarshalAs is given, so the System.Array return is marshaled from a SAFEARRAY. Its
        /// element type and rank are set by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Array GetNodeTrafficChart([System.Runtime.InteropServices.InAttribute()] ulong ullNodeId, [System.Runtime.InteropServices.InAttribute()] uint ulSix);
        
        /// <summary>
        /// query and the result both cross as BSTR. The marshaler allocates and frees them, so
        /// callers handle only managed strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ExecuteStatsSelect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string query);
        
        /// <summary>
        /// This returns nothing, so no query result is available from the call itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExecuteStatsSelectAsyn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string query);
        
        /// <summary>
        /// fltName is passed through unchanged, with no managed check first. A rejection the server
        /// reports as a failing HRESULT comes back as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveFilter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fltName);
        
        /// <summary>
        /// This parameter is named modeId while the matching parameter of GetNodeTrafficChart is
        /// ullNodeId. Both are 64-bit values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadChartDataAsyn([System.Runtime.InteropServices.InAttribute()] ulong modeId, [System.Runtime.InteropServices.InAttribute()] uint six);
        
        /// <summary>
        /// Without MarshalAs, a bool parameter on a COM interop method is marshaled as
        /// VARIANT_BOOL, not as a 4-byte BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PauseAutoLoad([System.Runtime.InteropServices.InAttribute()] bool pause);
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT. The runtime type of the result
        /// depends on the value the server stores under name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetSettingsParam([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        
        /// <summary>
        /// pNode is marshaled as an interface pointer. It needs to be a node object obtained from
        /// this server, not a managed implementation of INLNode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetNodeInfoAsyn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] NLBaseCliLib.INLNode pNode);
        
        /// <summary>
        /// minuteInt is unsigned, so a negative interval cannot be expressed, and a C# int must be
        /// cast to uint before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartRegExpirationNotif([System.Runtime.InteropServices.InAttribute()] uint minuteInt);
        
        /// <summary>
        /// Like the other members ending in Asyn, this returns nothing, so the call gives no result
        /// or completion signal of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CleanStatsDbAsyn();
        
        /// <summary>
        /// RefreshStats and WipeOutStats use the small dispatch ids 2 and 3, beside
        /// GetNodeTrafficChart's 1. A late-bound caller invoking id 3 reaches WipeOutStats, so
        /// these numbers must not be swapped.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RefreshStats();
        
        /// <summary>
        /// Takes no range or filter, unlike DeleteStatsTranfers, which passes a start time and an
        /// end time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WipeOutStats();
        
        /// <summary>
        /// time is an unsigned 32-bit value, and the signature does not give its unit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CompactStats([System.Runtime.InteropServices.InAttribute()] uint time);
        
        /// <summary>
        /// The location is read and written through a method pair instead of a property. Each read
        /// is a separate call to the server and returns a freshly marshaled string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetStatsFileLocation();
        
        /// <summary>
        /// path is copied into a BSTR for the call, and the caller's managed string is not changed
        /// by it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStatsFileLocation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        
        /// <summary>
        /// Returns uint directly, matching the uint taken by SetStatsRefreshTime, so a value read
        /// here can be passed back without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint GetStatsRefreshTime();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStatsRefreshTime([System.Runtime.InteropServices.InAttribute()] uint time);
        
        /// <summary>
        /// Takes no argument, so it does not name a particular compaction, unlike CompactStats,
        /// which takes a time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopStatsCompacting();
        
        /// <summary>
        /// The result is a signed int, unlike the unsigned getters beside it. A server value of
        /// 0x80000000 or above therefore reads here as a negative number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetStatsCompactInfo();
        
        /// <summary>
        /// startTime and endTime are both 32-bit unsigned values passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743864)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteStatsTranfers([System.Runtime.InteropServices.InAttribute()] uint startTime, [System.Runtime.InteropServices.InAttribute()] uint endTime);
        
        /// <summary>
        /// Each event keeps the delegate type declared for the same event in
        /// _INLBaseClientEvents_Event, because this class implements that interface. Subscribing
        /// and unsubscribing run in the runtime, not in any code of this class.
        /// </summary>
        public virtual extern event _INLBaseClientEvents_OnTopNodeAddedEventHandler OnTopNodeAdded;

        public virtual extern event _INLBaseClientEvents_OnAppNodeAddedEventHandler OnAppNodeAdded;

        public virtual extern event _INLBaseClientEvents_OnInstNodeAddedEventHandler OnInstNodeAdded;

        public virtual extern event _INLBaseClientEvents_OnCnnNodeAddedEventHandler OnCnnNodeAdded;

        public virtual extern event _INLBaseClientEvents_OnFltNodeAddedEventHandler OnFltNodeAdded;

        public virtual extern event _INLBaseClientEvents_OnNodeUpdatedEventHandler OnNodeUpdated;

        public virtual extern event _INLBaseClientEvents_OnNodeRemovedEventHandler OnNodeRemoved;

        public virtual extern event _INLBaseClientEvents_OnStateChangeEventHandler OnStateChange;

        public virtual extern event _INLBaseClientEvents_OnFiltersChangeEventHandler OnFiltersChange;

        public virtual extern event _INLBaseClientEvents_OnRulesChangeEventHandler OnRulesChange;

        public virtual extern event _INLBaseClientEvents_OnParamsChangeEventHandler OnParamsChange;

        public virtual extern event _INLBaseClientEvents_OnZonesChangeEventHandler OnZonesChange;

        public virtual extern event _INLBaseClientEvents_OnPermsChangeEventHandler OnPermsChange;

        public virtual extern event _INLBaseClientEvents_OnFwRequestEventHandler OnFwRequest;

        public virtual extern event _INLBaseClientEvents_OnErrorEventHandler OnError;

        public virtual extern event _INLBaseClientEvents_OnChartLoadedEventHandler OnChartLoaded;

        public virtual extern event _INLBaseClientEvents_OnNodeDataParsedEventHandler OnNodeDataParsed;

        public virtual extern event _INLBaseClientEvents_OnNodeInfoEventHandler OnNodeInfo;

        public virtual extern event _INLBaseClientEvents_OnRefRateChangeEventHandler OnRefRateChange;

        public virtual extern event _INLBaseClientEvents_OnExpirationNotifEventHandler OnExpirationNotif;

        public virtual extern event _INLBaseClientEvents_OnRegChangeEventHandler OnRegChange;

        public virtual extern event _INLBaseClientEvents_OnStatsSelectEventHandler OnStatsSelect;

        public virtual extern event _INLBaseClientEvents_OnCleanStatsEventHandler OnCleanStats;

        public virtual extern event _INLBaseClientEvents_OnCompactStatsEventHandler OnCompactStats;

        public virtual extern event _INLBaseClientEvents_OnDeleteStatsEventHandler OnDeleteStats;

        /// <summary>
        /// The 26 events here follow the same order as _INLBaseClientEvents_Event, so the two lists
        /// can be compared line by line when one is edited.
        /// </summary>
        public virtual extern event _INLBaseClientEvents_OnStatsPathChangeEventHandler OnStatsPathChange;
    }
}
