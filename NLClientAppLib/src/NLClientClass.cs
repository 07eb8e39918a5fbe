/*
 * Declares the COM-created class behind the NLClient interface, so C# code that writes new
 * NLClient() gets an instance of this class through its CoClass link. No method has a managed
 * body. Each extern method marked InternalCall is forwarded by the runtime to the COM object, with
 * its arguments converted as their MarshalAs attributes say. The events are routed the same way,
 * so adding a handler subscribes to the host's _INLClientEvents outgoing interface. The form's
 * calls, such as GetLangString, reach the host only through this layer.
 */
namespace NLClientAppLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The source interface is named by its full name in a null-separated list ended by a double
    /// null. ClassInterfaceType.None exposes only the implemented interfaces, and FCanCreate marks
    /// the class as creatable.
    /// </summary>
    [ComSourceInterfaces("NLClientAppLib._INLClientEvents\0\0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("81CC7711-080C-497B-BB4D-437BD7999326")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class NLClientClass : INLClient, NLClient, _INLClientEvents_Event
    {
        /// <summary>
        /// pVal comes back as a VARIANT, so the caller receives a plain object and must check its
        /// runtime type before using it.
        /// </summary>
        [DispIdAttribute(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetStyleProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string name, [MarshalAs(UnmanagedType.Struct)] out object pVal);

        /// <summary>
        /// val is sent as a VARIANT, so any value a VARIANT can hold may be passed.
        /// </summary>
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetStyleProperty([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string name, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object val);

        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void UseStyles([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string name);

        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateStyles();

        /// <summary>
        /// The plugin is returned as a bare IUnknown, so the object must be cast to a specific COM
        /// interface before its members can be called.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object CreatePlugin([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string plgId);

        /// <summary>
        /// whereToOpen is Optional and may be left out. Both arguments travel as VARIANTs, so
        /// plgVar is not limited to a single type.
        /// </summary>
        [DispIdAttribute(1610743813)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RunPlugin([InAttribute()] [MarshalAs(UnmanagedType.Struct)] object plgVar, [Optional()] [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object whereToOpen);

        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ClosePlugin([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pPlgSite);

        /// <summary>
        /// The argument is marshaled as IDispatch, so the object passed must expose IDispatch.
        /// </summary>
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void AddBaseClient([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pBcDisp);

        [DispIdAttribute(1610743816)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveBaseClient([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pBaseClient);

        [DispIdAttribute(1610743818)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SelectNode([InAttribute()] [MarshalAs(UnmanagedType.IDispatch)] object pNodeDisp);

        [DispIdAttribute(1610743829)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OpenPlgOptions([InAttribute()] [MarshalAs(UnmanagedType.IUnknown)] object pPlgSite);

        [DispIdAttribute(1610743830)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object FindRunningPlg([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string plgId);

        [DispIdAttribute(1610743831)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ShowError([MarshalAs(UnmanagedType.Struct)] object vaParentWnd);

        [DispIdAttribute(1610743832)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetStatusBarText([MarshalAs(UnmanagedType.BStr)] string text, _StatusBarStyleEnum style, uint timeout);

        [DispIdAttribute(1610743833)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CheckForNewVer();

        /// <summary>
        /// ppVal is passed by ref, so the site for index ix comes back in the caller's variable
        /// rather than as a return value.
        /// </summary>
        [DispIdAttribute(1610743835)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetRunningPlgByIx(uint ix, [MarshalAs(UnmanagedType.Interface)] ref INLClientPlgSite ppVal);

        [DispIdAttribute(1610743844)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnLayoutChange();

        [DispIdAttribute(1610743845)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void StoreBcInfo([MarshalAs(UnmanagedType.IUnknown)] object pBc);

        [DispIdAttribute(1610743846)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveBcInfo([MarshalAs(UnmanagedType.BStr)] string svcGuid);

        /// <summary>
        /// The BSTR result becomes a managed string. The form's GetLangString wrapper substitutes
        /// its default text when this returns null.
        /// </summary>
        [DispIdAttribute(1610743849)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLangString([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string strId);

        [DispIdAttribute(1610743850)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RestartApp();

        [DispIdAttribute(1610743851)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ShowHelp([MarshalAs(UnmanagedType.Struct)] object vaHlpCtx);

        /// <summary>
        /// Events are extern as well, so add and remove go through the COM event plumbing instead
        /// of a managed delegate field. A handler fires only once its add has connected to the
        /// host.
        /// </summary>
        public virtual extern event _INLClientEvents_OnStylesUpdatedEventHandler OnStylesUpdated;

        public virtual extern event _INLClientEvents_OnNodeSelectedEventHandler OnNodeSelected;

        public virtual extern event _INLClientEvents_OnUnitsChangeEventHandler OnUnitsChange;

        public virtual extern event _INLClientEvents_OnVersionInfoEventHandler OnVersionInfo;

        public virtual extern event _INLClientEvents_OnBaseClientAddedEventHandler OnBaseClientAdded;

        public virtual extern event _INLClientEvents_OnBaseClientRemovedEventHandler OnBaseClientRemoved;

        public virtual extern event _INLClientEvents_OnBaseClientStateChangeEventHandler OnBaseClientStateChange;

        public virtual extern event _INLClientEvents_OnHostListChangeEventHandler OnHostListChange;
    }
}
