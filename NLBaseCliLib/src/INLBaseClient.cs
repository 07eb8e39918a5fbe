/*
 * Imports the COM interface of a client that connects to a local or remote service and can then
 * report its State. Connection, node lookup, traffic charts, filter removal, settings and
 * statistics database upkeep all go through this one interface. The runtime forwards each call to
 * the native object, and a failing HRESULT is raised as an exception. Strings cross as BSTRs, so a
 * null string reaches the native side as a null BSTR.
 */
namespace NLBaseCliLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members bind by vtable slot in declaration order and the Guid must match the native
    /// interface, so adding, removing or reordering members misroutes calls.
    /// </summary>
    [TypeLibType((short) 0x10c0), Guid("2019ec1a-2f2d-4125-8f5e-d1d27aef60bc"), ComImport]
    public interface INLBaseClient
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect();
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConnectRemote([MarshalAs(UnmanagedType.BStr), In] string bsHost);
        /// <summary>
        /// The parent window handle is passed by reference as a _RemotableHandle under the wireHWND
        /// alias rather than as a plain IntPtr, so callers must fill that structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        void ConnectRemoteUI([ComAliasName("NLBaseCliLib.wireHWND"), In] ref _RemotableHandle hWndParent, [MarshalAs(UnmanagedType.BStr), In] string hostName, [MarshalAs(UnmanagedType.BStr), In] string userName);
        /// <summary>
        /// timeoutms is unsigned, so a negative wait cannot be expressed and the largest value is
        /// 4294967295.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitConnected([In] uint timeoutms);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void ConnectRemoteAuth([MarshalAs(UnmanagedType.BStr), In] string bsHost, [MarshalAs(UnmanagedType.BStr), In] string bsUsername, [MarshalAs(UnmanagedType.BStr), In] string bsPassword, [MarshalAs(UnmanagedType.BStr), In] string bsDomain);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reconnect();
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnect();
        [DispId(0x60020007)]
        _NLBaseClientStateEnum State { [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load();
        /// <summary>
        /// Takes the same 64-bit identifier INLAppNode exposes as nodeId and ParentId, and returns
        /// an INLNode interface pointer that callers cast to a more specific interface such as
        /// INLAppNode when needed.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        NLBaseCliLib.INLNode GetNodeById([In] ulong nodeId);
        [DispId(0x6002000a)]
        bool ConnectedLocally { [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x6002000b)]
        string LocalUsersAndGroups { [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The service's settings as an MSXML2 DOM document, handed out through IDispatch.
        /// </summary>
        [DispId(0x6002000c)]
        object SettingsXmlDocument { [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetZoneIdFromZoneIndex([In] uint zoneIx);
        /// <summary>
        /// Another member with a low fixed DispId; it takes the same types as GetTransferRate's
        /// node id and six argument, and the chart comes back as a SAFEARRAY surfaced as
        /// System.Array.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Array GetNodeTrafficChart([In] ulong ullNodeId, [In] uint ulSix);
        /// <summary>
        /// Sends query as a BSTR and returns the answer as one string; ExecuteStatsSelectAsyn takes
        /// the same query but returns nothing.
        /// </summary>
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string ExecuteStatsSelect([MarshalAs(UnmanagedType.BStr), In] string query);
        [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExecuteStatsSelectAsyn([MarshalAs(UnmanagedType.BStr), In] string query);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001d)]
        void RemoveFilter([MarshalAs(UnmanagedType.BStr), In] string fltName);
        [DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadChartDataAsyn([In] ulong modeId, [In] uint six);
        [DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PauseAutoLoad([In] bool pause);
        /// <summary>
        /// The result is a VARIANT unpacked into object, so its runtime type depends on what the
        /// native side holds for name, and the caller must check it before casting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)][DispId(0x60020023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetSettingsParam([MarshalAs(UnmanagedType.BStr), In] string name);
        /// <summary>
        /// Takes any INLNode, such as one from GetNodeById, marshalled as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020028)]
        void GetNodeInfoAsyn([MarshalAs(UnmanagedType.Interface)] NLBaseCliLib.INLNode pNode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002a)]
        void StartRegExpirationNotif(uint minuteInt);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002002e)]
        void CleanStatsDbAsyn();
        /// <summary>
        /// RefreshStats and WipeOutStats keep the fixed DispIds 2 and 3, which late-bound callers
        /// rely on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void RefreshStats();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void WipeOutStats();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020031)]
        void CompactStats([In] uint time);
        [return: MarshalAs(UnmanagedType.BStr)][DispId(0x60020032), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetStatsFileLocation();
        [DispId(0x60020033), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetStatsFileLocation([MarshalAs(UnmanagedType.BStr), In] string path);
        /// <summary>
        /// GetStatsRefreshTime and SetStatsRefreshTime use the same uint, so a value read here can
        /// be written back unchanged.
        /// </summary>
        [DispId(0x60020034), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint GetStatsRefreshTime();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020035)]
        void SetStatsRefreshTime([In] uint time);
        [DispId(0x60020036), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopStatsCompacting();
        /// <summary>
        /// Returns a signed int, while the other statistics members use uint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020037)]
        int GetStatsCompactInfo();
        /// <summary>
        /// Both bounds are unsigned 32-bit values, and nothing in this declaration requires
        /// startTime to precede endTime.
        /// </summary>
        [DispId(0x60020038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteStatsTranfers([In] uint startTime, [In] uint endTime);
    }
}
