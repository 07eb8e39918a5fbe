#pragma warning disable CS1591

namespace NLClientAppLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// This interface is IUnknown-only, so calls go through the vtable in declaration order.
    /// Members must keep the same order as the native interface, because inserting or reordering
    /// one would call the wrong slot without any error.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8FF659ED-8A22-49FD-AF2A-9084026CE93F")]
    public interface INLMainPlg
    {
        /// <summary>
        /// InternalCall leaves the method without a managed body, and the runtime forwards the call
        /// to the COM object. UnmanagedType.Struct on an object parameter marshals whatToOpen as a
        /// VARIANT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OpenNewLayoutWindow([In] [MarshalAs(UnmanagedType.Struct)] object whatToOpen);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTitleBarText([In] [MarshalAs(UnmanagedType.IUnknown)] object pPlgSiteUnk, [In] [MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// The out parameter comes back as an IDispatch pointer wrapped by the runtime. The caller
        /// receives a plain object and must late-bind to it or cast it to use it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetPlgSettingsXml([In] [MarshalAs(UnmanagedType.IUnknown)] object pPlgSiteUnk, [MarshalAs(UnmanagedType.IDispatch)] out object ppDOMNode);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetPlgNode([In] [MarshalAs(UnmanagedType.IUnknown)] object pPlgSiteUnk, [MarshalAs(UnmanagedType.IDispatch)] out object ppDOMNode);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Split([In] int pos);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ShowAbout();
        
        [DispId(1610678278)]
        bool ShowLeftBar { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In] set; }
        
        [DispId(1610678280)]
        string LayoutName { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LayoutCount([In] ref uint pVal);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLayoutName(uint layoutIx);
    }
    
    /// <summary>
    /// There is no InterfaceType attribute, so the runtime treats this interface as dual, which is
    /// the default and matches the FDual flag. Callers can reach Length and the indexer either
    /// through the vtable or through IDispatch.
    /// </summary>
    [ComImport()]
    [Guid("BD3438FC-5330-4F22-B950-15A4858DF31D")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface INLClientPlgLoadInfoList
    {
        [DispId(1610743808)]
        uint Length { [DispId(1610743808)] [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// The indexer takes a uint index and returns the element as a COM interface pointer typed
        /// as INLClientPlgLoadInfo. Length gives the element count to bound a loop over it.
        /// </summary>
        [DispId(1610743809)]
        INLClientPlgLoadInfo this[[In] uint index] { [DispId(1610743809)] [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// ComConversionLoss marks that type library import could not represent part of this interface
    /// exactly in managed terms. Like INLMainPlg, it is bound through the vtable, so member order
    /// must match the native layout.
    /// </summary>
    [ComImport()]
    [Guid("5E1A1795-1B31-4275-B2D1-57215776053F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComConversionLoss()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible)]
    public interface INLClientPlgSite
    {
        [DispId(1610678272)]
        object Plugin { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        
        /// <summary>
        /// The HWND is exposed as a raw IntPtr. ComAliasName only records the native type name and
        /// does not change how the value is marshaled.
        /// </summary>
        [DispId(1610678273)]
        [ComAliasName("NLClientAppLib.wireHWND")]
        System.IntPtr Window { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: ComAliasName("NLClientAppLib.wireHWND")] get; }
        
        [DispId(1610678274)]
        object NLClient { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        
        [DispId(1610678275)]
        object HtmlNode { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CloseWindow();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GenerateUniqueId([In] [MarshalAs(UnmanagedType.BStr)] string prefix);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetElementById([In] [MarshalAs(UnmanagedType.BStr)] string Id);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTitleBarText([MarshalAs(UnmanagedType.BStr)] string text);

        [DispId(1610678280)]
        object SettingsXmlNode { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        
        [DispId(1610678281)]
        INLClientPlgLoadInfo PlgLoadInfo { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ShowWindow([In] bool show);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AdjustSizeToContent();

        /// <summary>
        /// Unlike Window, which returns an IntPtr, this method takes the wire form of a window
        /// handle by reference. Callers must therefore fill in a _RemotableHandle struct instead of
        /// passing an IntPtr.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetChild([ComAliasName("NLClientAppLib.wireHWND")] ref _RemotableHandle hwnd);
    }
    
    /// <summary>
    /// This is a pure IDispatch interface, so the host invokes each event by its DispId rather than
    /// by position. The DispIdAttribute values must match what the host fires, while the order of
    /// members does not matter.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("B9CE5688-DADA-4B87-91B0-954D2D63775D")]
    public interface _INLClientEvents
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, so no HRESULT-to-exception
        /// translation is added on the managed side.
        /// </summary>
        [DispIdAttribute(2010)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStylesUpdated();

        [DispIdAttribute(2020)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnNodeSelected([MarshalAs(UnmanagedType.IDispatch)] object node);

        [DispIdAttribute(2030)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnUnitsChange();

        /// <summary>
        /// pXmlDoc arrives as a late-bound IDispatch object, and the bool travels as a separate
        /// second argument.
        /// </summary>
        [DispIdAttribute(2040)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnVersionInfo([MarshalAs(UnmanagedType.IDispatch)] object pXmlDoc, bool firedOnStartup);

        [DispIdAttribute(2050)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnBaseClientAdded([MarshalAs(UnmanagedType.IDispatch)] object pBc);

        [DispIdAttribute(2060)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnBaseClientRemoved([MarshalAs(UnmanagedType.IDispatch)] object pBc);

        [DispIdAttribute(2070)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnBaseClientStateChange([MarshalAs(UnmanagedType.IDispatch)] object pBc);

        [DispIdAttribute(2080)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnHostListChange();
    }
    
    /// <summary>
    /// Each delegate copies the parameters of one _INLClientEvents method, so a handler can be
    /// written for each event separately. ComVisible(false) keeps these types out of any exported
    /// type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnStylesUpdatedEventHandler();
    
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnNodeSelectedEventHandler([MarshalAs(UnmanagedType.IDispatch)] object node);
    
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnUnitsChangeEventHandler();
    
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnVersionInfoEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pXmlDoc, bool firedOnStartup);
    
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnBaseClientAddedEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pBc);
    
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnBaseClientRemovedEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pBc);
    
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnBaseClientStateChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pBc);
    
    [ComVisible(false)]
    public delegate void _INLClientEvents_OnHostListChangeEventHandler();

    /// <summary>
    /// The layout is sequential with Pack=4. fContext sits at offset 0 and the 4-byte union u at
    /// offset 4, for 8 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _RemotableHandle
    {
        public int fContext;
        
        public __MIDL_IWinTypes_0009 u;
    }

    /// <summary>
    /// Explicit layout puts both fields at offset 0, so they share the same 4 bytes. Writing
    /// hRemote overwrites hInproc, and writing hInproc overwrites hRemote.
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
    /// The values are fixed explicitly as 0, 1 and 2, so they keep the same numbers when cast to
    /// int and passed across the interop boundary.
    /// </summary>
    public enum _StatusBarStyleEnum
    {
        StatusBarStyleNormal = 0,
        StatusBarStyleInfo = 1,
        StatusBarStyleError = 2,
    }
}
