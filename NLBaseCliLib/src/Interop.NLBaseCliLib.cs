/*
 * Declares managed views of three COM interfaces so that .NET code can call native node objects
 * through runtime callable wrappers. INLNode exposes read-only identifiers, links to a parent and
 * a top node, child and filter lists, rate and delay queries, and a few actions that take no
 * arguments. INLNodeList gives a count and an indexed getter that returns INLNode pointers, which
 * is how callers walk from a node to its children or related filters. INLTopNode extends INLNode
 * and adds one string property. The declarations carry no logic, only the contract: member order,
 * DispIds, GUIDs and marshaling must match the native type library exactly.
 */
namespace NLBaseCliLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID that the runtime passes to QueryInterface when a COM object is
    /// cast to INLNode, and the cast throws InvalidCastException if the native object does not
    /// answer to it. Declaration order below fixes each member's vtable slot, so members must not
    /// be reordered, inserted or removed.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("5D554EDB-8145-4D18-B556-DF30C5231536")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface INLNode {
        /// <summary>
        /// Returned as a COM interface pointer and wrapped as NLBaseClient; a null pointer from the
        /// native side surfaces as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        NLBaseCliLib.NLBaseClient BaseClient {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Node identifiers are 64-bit unsigned values read straight from the native getter, with
        /// no conversion or check on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        ulong BaseClientNodeId {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The lowercase name does not matter to COM: early-bound calls go by vtable slot and
        /// late-bound calls go by this DispId, so changing the DispId or the position breaks
        /// callers while the managed spelling alone does not.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        ulong nodeId {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        ulong ParentId {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as an interface pointer typed INLNode, so the parent can be queried with the
        /// same members as this node.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        NLBaseCliLib.INLNode ParentNode {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ChildNodes and RelatedFilters both return INLNodeList, so the same Length-and-indexer
        /// loop walks either collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        NLBaseCliLib.INLNodeList ChildNodes {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        NLBaseCliLib.INLNodeList RelatedFilters {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The uint argument, named six here, is passed by value. Because PreserveSig is not
        /// applied, the native HRESULT is checked by the marshaler: a failure is thrown as an
        /// exception and the declared uint comes from the native out value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint GetTransferRate([System.Runtime.InteropServices.InAttribute()] uint six);
        
        /// <summary>
        /// InTransferRate and OutTransferRate are parameterless uint getters, distinct from
        /// GetTransferRate, which needs an argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        uint InTransferRate {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        uint OutTransferRate {
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        _NLNodeChangeInfo ChangeInfo {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The string comes back as a BSTR; the marshaler copies it into a managed string and frees
        /// the native buffer, so the caller owns nothing native afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string CreateRelatedFilter();
        
        /// <summary>
        /// Dispatched by DispId 1 rather than by the next number in the series its neighbours use,
        /// so late-bound callers must ask for 1; its vtable slot still follows declaration order
        /// between CreateRelatedFilter and FirstAllZoneRelatedFilter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint GetLastUpdateDelay([System.Runtime.InteropServices.InAttribute()] uint six);
        
        /// <summary>
        /// Typed only as object and marshaled as IUnknown, so callers must cast the result to a
        /// concrete interface; that cast performs a QueryInterface and can throw
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        object FirstAllZoneRelatedFilter {
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns INLTopNode, which also implements INLNode, so the result can be used wherever a
        /// node is expected as well as for NetBiosCompName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        NLBaseCliLib.INLTopNode TopNode {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes and returns nothing; its whole effect is native, and only a failing HRESULT
        /// reaches managed code, as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KillCnns();
        
        /// <summary>
        /// System.Array with default marshaling means the native getter returns a SAFEARRAY, which
        /// is copied into a managed array whose element type and rank come from that SAFEARRAY, so
        /// callers must check them before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        System.Array info {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Like KillCnns, it has no parameters and no return value; managed code sees only a
        /// failure, raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetInfoAsyn();
    }
    
    /// <summary>
    /// A separate COM interface with its own GUID; Length and the indexer are its entire contract.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("66101A21-1528-44D9-AA11-13128A5D3DFF")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface INLNodeList {
        /// <summary>
        /// The count is a uint, so loop counters compared against it should also be unsigned to
        /// avoid signed-to-unsigned casts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        uint Length {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// C# exposes this as an indexer, which maps to a parameterized COM property getter with
        /// this DispId. The index goes in by value as a uint, so negative values cannot be passed
        /// without an explicit cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        NLBaseCliLib.INLNode this[[System.Runtime.InteropServices.InAttribute()] uint index] {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// A ComImport interface does not gain its base interface's vtable slots through C#
    /// inheritance, so INLTopNode repeats every INLNode member in the same order with the same
    /// DispIds before adding its own. The two lists must be kept in step, or calls through
    /// INLTopNode reach the wrong native function.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("13BC9278-5E6C-4D53-BBA0-DCE4CB6F65E1")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface INLTopNode : NLBaseCliLib.INLNode {
        /// <summary>
        /// These redeclarations hide the INLNode ones: a call through an INLTopNode reference uses
        /// this interface's slots, and a call through an INLNode reference uses the base
        /// interface's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        NLBaseCliLib.NLBaseClient BaseClient {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        ulong BaseClientNodeId {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        ulong nodeId {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        ulong ParentId {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        NLBaseCliLib.INLNode ParentNode {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        NLBaseCliLib.INLNodeList ChildNodes {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        NLBaseCliLib.INLNodeList RelatedFilters {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same by-value uint argument and exception-on-failure behaviour as the INLNode
        /// declaration it repeats.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint GetTransferRate([System.Runtime.InteropServices.InAttribute()] uint six);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        uint InTransferRate {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        uint OutTransferRate {
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        _NLNodeChangeInfo ChangeInfo {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string CreateRelatedFilter();
        
        /// <summary>
        /// Keeps DispId 1 here as well, matching the base declaration, so late binding resolves the
        /// same way on either interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint GetLastUpdateDelay([System.Runtime.InteropServices.InAttribute()] uint six);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        object FirstAllZoneRelatedFilter {
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        NLBaseCliLib.INLTopNode TopNode {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KillCnns();
        
        /// <summary>
        /// Same SAFEARRAY marshaling as in INLNode, so the element type and rank must again be
        /// checked by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        System.Array info {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetInfoAsyn();
        
        /// <summary>
        /// The only member INLTopNode adds. Its DispId begins a new series after the inherited
        /// ones, and it must stay last so that it occupies the slot after GetInfoAsyn. The value
        /// comes back as a BSTR that is copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        string NetBiosCompName {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
