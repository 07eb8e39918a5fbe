/*
 * Imports the COM interface for a node that extends INLNode with application details: its
 * executable path, whether it runs as a Windows service, and its service, product and version
 * texts. The earlier members carry node tree and traffic data: identifiers, parent and child
 * links, related filters, transfer rates and change info. The runtime forwards every member to the
 * native object, and a failing HRESULT comes back as an exception. Node identifiers are 64-bit,
 * the same type INLBaseClient.GetNodeById takes, so a nodeId or ParentId read here can be passed
 * there.
 */
namespace NLBaseCliLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface identifier the native object answers to, and members bind
    /// by vtable slot in declaration order, so reordering, inserting or removing members here
    /// shifts later calls onto the wrong native method.
    /// </summary>
    [TypeLibType((short) 0x10c0), Guid("3ea2ec69-4f10-4d4b-a320-cbda1205d6de"), ComImport]
    public interface INLAppNode : INLNode
    {
        /// <summary>
        /// Typed as the NLBaseClient coclass interface and marshalled as a COM interface pointer,
        /// so a node leads back to a client object without a separate lookup.
        /// </summary>
        [DispId(0x60020000)]
        NLBaseClient BaseClient { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020001)]
        ulong BaseClientNodeId { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] get; }
        [DispId(0x60020002)]
        ulong nodeId { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; }
        [DispId(0x60020003)]
        ulong ParentId { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)] get; }
        [DispId(0x60020004)]
        NLBaseCliLib.INLNode ParentNode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020005)]
        NLBaseCliLib.INLNodeList ChildNodes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(0x60020005)] get; }
        [DispId(0x60020006)]
        NLBaseCliLib.INLNodeList RelatedFilters { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// six is passed by value as an unsigned number; InTransferRate and OutTransferRate take no
        /// such argument.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint GetTransferRate([In] uint six);
        [DispId(0x60020008)]
        uint InTransferRate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)] get; }
        [DispId(0x60020009)]
        uint OutTransferRate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)] get; }
        [DispId(0x6002000a)]
        NLBaseCliLib._NLNodeChangeInfo ChangeInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)] get; }
        [DispId(0x6002000b)][return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string CreateRelatedFilter();
        /// <summary>
        /// This member keeps DispId 1, outside the series the other members use; late-bound callers
        /// find it by that number, so changing it breaks them.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint GetLastUpdateDelay([In] uint six);

        /// <summary>
        /// Marshalled as a bare IUnknown, so callers receive an untyped object and must cast it to
        /// the interface they need.
        /// </summary>
        [DispId(0x6002000d)]
        object FirstAllZoneRelatedFilter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x6002000e)]
        NLBaseCliLib.INLTopNode TopNode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000e)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KillCnns();

        /// <summary>
        /// A COM SAFEARRAY surfaced as System.Array; its element type and bounds come from the
        /// native side.
        /// </summary>
        [DispId(0x60020010)]
        Array info { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020010)] get; }
        /// <summary>
        /// Returns nothing, so whatever it gathers is not available from this call's result.
        /// </summary>
        [DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetInfoAsyn();

        [DispId(0x60030000)]
        string path { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60030001)]
        string FilePath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60030002)]
        bool IsWinNTService { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)] get; }
        [DispId(0x60030003)]
        string ServiceName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60030004)]
        string ServiceDesc { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60030005)]
        string ProductDesc { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60030006)]
        string ProductVersion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60030007)]
        string CompanyName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)][return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
