/*
 * Declares, for .NET COM interop, a dispatch-based callback interface whose methods are reached by
 * dispatch ID, one delegate per callback with the same parameter list, three fixed-layout structs
 * and a three-value enum. The callbacks report node additions, updates and removals by passing a
 * node interface, and report client-wide changes by passing the client object itself, sometimes
 * with a VARIANT, a BSTR or a number. Nothing here holds state or runs logic, so the GUID, the
 * dispatch IDs and the marshaling attributes are the whole contract and must match the native type
 * library.
 */
namespace NLBaseCliLib
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// InterfaceIsIDispatch routes every call through IDispatch by DispId rather than by vtable
    /// slot, so member order in this declaration does not matter but each DispId and the GUID must
    /// match the native side exactly.
    /// </summary>
    [TypeLibType((short) TypeLibTypeFlags.FOleAutomation)]
    [Guid(@"BA1F1DC3-65D4-4166-9856-A1052B606336")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _INLBaseClientEvents
    {
        /// <summary>
        /// Each member carries the same two MethodImpl flags and differs only in its DispId and
        /// parameters; a new member needs a DispId the native source really raises, or it is never
        /// called.
        /// </summary>
        [DispId(0x3f2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTopNodeAdded([In][MarshalAs(UnmanagedType.Interface)] INLTopNode pNode);

        [DispId(0x410)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAppNodeAdded([In][MarshalAs(UnmanagedType.Interface)] INLAppNode pNode);

        [DispId(0x42e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnInstNodeAdded([In][MarshalAs(UnmanagedType.Interface)] INLInstNode pNode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x438)]
        void OnCnnNodeAdded([In][MarshalAs(UnmanagedType.Interface)] INLCnnNode pNode);

        [DispId(0x442)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFltNodeAdded([In][MarshalAs(UnmanagedType.Interface)] INLFilterNode pNode);

        /// <summary>
        /// Update and removal pass the base INLNode, so a handler that needs a specific node kind
        /// must cast and handle a failed cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x456)]
        void OnNodeUpdated([In][MarshalAs(UnmanagedType.Interface)] INLNode pNode);

        [DispId(0x44c)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnNodeRemoved([In][MarshalAs(UnmanagedType.Interface)] INLNode pNode);

        /// <summary>
        /// Only the client object is passed, not the new state, so a receiver has to query the
        /// client to learn what changed; the change events after this one share that shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x465)]
        void OnStateChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        [DispId(0x47e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFiltersChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        [DispId(0x488)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnRulesChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x492)]
        void OnParamsChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x49c)]
        void OnZonesChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        [DispId(0x4a6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPermsChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        [DispId(0x4b0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFwRequest([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        [DispId(0x4ba)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnError([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        /// <summary>
        /// nodeId is a full 64-bit unsigned value, and both chart payloads arrive as VARIANTs
        /// mapped to object, so their runtime type is not fixed by this signature and must be
        /// checked before casting.
        /// </summary>
        [DispId(0x4c4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnChartLoaded(
            [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient,
            [In] ulong nodeId,
            [In][MarshalAs(UnmanagedType.Struct)] object vaChart0,
            [In][MarshalAs(UnmanagedType.Struct)] object vaChart1);

        [DispId(0x4ce)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnNodeDataParsed([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        /// <summary>
        /// The info argument is a VARIANT as well; its contents are not described by this
        /// declaration.
        /// </summary>
        [DispId(0x4d8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnNodeInfo(
            [In][MarshalAs(UnmanagedType.Interface)] INLNode pNode,
            [In][MarshalAs(UnmanagedType.Struct)] object info);

        [DispId(0x4e2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnRefRateChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        /// <summary>
        /// daysLeft is unsigned, so zero is its lowest value and subtracting from it in unsigned
        /// arithmetic wraps around instead of going negative.
        /// </summary>
        [DispId(0x4ec)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnExpirationNotif(
            [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient,
            [In] uint daysLeft);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x4f6)]
        void OnRegChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

        /// <summary>
        /// The DispId is written in decimal; 1280 is 0x500, which sits between its neighbours 0x4f6
        /// and 0x50a like the other IDs. The xml argument is marshaled from a BSTR to a managed
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1280)]
        void OnStatsSelect(
            [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient,
            [MarshalAs(UnmanagedType.BStr), In] string xml);

        /// <summary>
        /// State is a plain 32-bit signed value with no enum attached here, so its meaning has to
        /// come from the native side; OnDeleteStats below has the same shape.
        /// </summary>
        [DispId(0x50a)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnCleanStats(
            [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient,
            [In] int State);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x514)]
        void OnCompactStats([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient);

        [DispId(0x51e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnDeleteStats(
            [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient,
            [In] int State);

        [DispId(0x528)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnStatsPathChange([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient);
    }

    /// <summary>
    /// Each delegate below repeats the parameter list and marshaling of the callback with the same
    /// name, and ComVisible(false) keeps it out of any exported type library; keep both in step if
    /// a callback signature changes.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnAppNodeAddedEventHandler([In][MarshalAs(UnmanagedType.Interface)] INLAppNode pNode);

    /// <summary>
    /// Mirrors OnChartLoaded, including the two VARIANT payloads received as object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnChartLoadedEventHandler(
        [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient,
        [In] ulong nodeId,
        [In][MarshalAs(UnmanagedType.Struct)] object vaChart0,
        [In][MarshalAs(UnmanagedType.Struct)] object vaChart1);
    
    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnCleanStatsEventHandler(
        [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient,
        [In] int State);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnCnnNodeAddedEventHandler([In][MarshalAs(UnmanagedType.Interface)] INLCnnNode pNode);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnCompactStatsEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnDeleteStatsEventHandler(
        [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient,
        [In] int State);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnExpirationNotifEventHandler(
        [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient,
        [In] uint daysLeft);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnFiltersChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnFltNodeAddedEventHandler([In][MarshalAs(UnmanagedType.Interface)] INLFilterNode pNode);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnFwRequestEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnInstNodeAddedEventHandler([In][MarshalAs(UnmanagedType.Interface)] INLInstNode pNode);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnNodeDataParsedEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnNodeInfoEventHandler(
        [In][MarshalAs(UnmanagedType.Interface)] INLNode pNode,
        [In][MarshalAs(UnmanagedType.Struct)] object info);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnNodeRemovedEventHandler([In][MarshalAs(UnmanagedType.Interface)] INLNode pNode);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnNodeUpdatedEventHandler([In][MarshalAs(UnmanagedType.Interface)] INLNode pNode);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnParamsChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnPermsChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnRefRateChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnRegChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnRulesChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnStateChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnStatsPathChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient);

    /// <summary>
    /// Mirrors OnStatsSelect; the string is the BSTR argument after marshaling.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnStatsSelectEventHandler(
        [In][MarshalAs(UnmanagedType.Interface)] NLBaseClient BaseClient,
        [MarshalAs(UnmanagedType.BStr), In] string xml);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnTopNodeAddedEventHandler([In][MarshalAs(UnmanagedType.Interface)] INLTopNode pNode);

    [ComVisible(false)]
    public delegate void _INLBaseClientEvents_OnZonesChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] NLBaseClient pBaseClient);

    /// <summary>
    /// Sequential layout with Pack=4 over four 4-byte ints gives exactly 16 bytes with no padding;
    /// the field order is the native layout, so reordering or resizing a field shifts every later
    /// one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _NLNodeChangeInfo
    {
        public int transferRateIn;
        
        public int transferRateOut;
        
        public int address;
        
        public int State;
    }

    /// <summary>
    /// A 4-byte fContext followed by the 4-byte union makes this struct 8 bytes; in the standard
    /// Windows remotable-handle layout fContext tells which union member is meaningful.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _RemotableHandle
    {
        public int fContext;
        public __MIDL_IWinTypes_0009 u;
    }

    /// <summary>
    /// Both fields sit at offset 0, so they share the same 4 bytes: writing hInproc changes hRemote
    /// and the reverse, and the struct is 4 bytes long.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack=4)]
    public struct __MIDL_IWinTypes_0009
    {
        [FieldOffset(0)]
        public int hInproc;
        [FieldOffset(0)]
        public int hRemote;
    }

    /// <summary>
    /// The members take the implicit values 0, 1 and 2 in declaration order, so inserting or
    /// reordering a member changes the numbers that native code exchanges for these states.
    /// </summary>
    public enum _NLBaseClientStateEnum
    {
        StateDisconnected,
        StateConnecting,
        StateConnected
    }
}
