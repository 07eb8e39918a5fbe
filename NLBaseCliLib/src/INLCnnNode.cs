/*
 * Declares the managed view of a native COM node object so .NET code can call it through runtime
 * interop. There is no managed implementation: each call goes to the native object through the
 * vtable slot fixed by the order of declaration. A failing HRESULT is thrown as an exception, and
 * the declared return type is the native out value. Shared node members come first, followed by
 * address, zone, protocol and state members with DispIds from 1610809344.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NLBaseCliLib
{
	/// <summary>
	/// Guid is the interface id the runtime asks the native object for when casting, so changing it
	/// makes casts to this interface fail.
	/// </summary>
	[Guid("17A55FB2-3554-4DEF-B319-9710482BAF97")]
	[TypeLibType(4288)]
	[ComImport]
	public interface INLCnnNode : INLNode
	{
		/// <summary>
		/// The members from here through GetInfoAsyn appear in the same order, with the same
		/// DispIds, in the other node interfaces. Keep that order, because moving or removing one
		/// shifts later vtable slots and calls the wrong native method.
		/// </summary>
		[DispId(1610743808)]
		NLBaseClient BaseClient
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743808)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743809)]
		ulong BaseClientNodeId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743809)]
			get;
		}

		[DispId(1610743810)]
		ulong nodeId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743810)]
			get;
		}

		[DispId(1610743811)]
		ulong ParentId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743811)]
			get;
		}

		[DispId(1610743812)]
		INLNode ParentNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743812)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743813)]
		INLNodeList ChildNodes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743813)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743814)]
		INLNodeList RelatedFilters
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743814)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		uint GetTransferRate([In] uint six);

		[DispId(1610743816)]
		uint InTransferRate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743816)]
			get;
		}

		[DispId(1610743817)]
		uint OutTransferRate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743817)]
			get;
		}

		[DispId(1610743818)]
		_NLNodeChangeInfo ChangeInfo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743818)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743819)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CreateRelatedFilter();

		/// <summary>
		/// This member uses DispId 1, unlike its neighbours, so late-bound callers reach it by that
		/// id while early-bound calls still use its vtable position.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		uint GetLastUpdateDelay([In] uint six);

		/// <summary>
		/// The value is marshaled as IUnknown, so callers get a plain object and must cast it,
		/// which makes the runtime query the native object for the target interface.
		/// </summary>
		[DispId(1610743821)]
		object FirstAllZoneRelatedFilter
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743821)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610743822)]
		INLTopNode TopNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743822)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610743823)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void KillCnns();

		/// <summary>
		/// An Array with no MarshalAs is marshaled as a SAFEARRAY, so its element type and rank
		/// come from the native side.
		/// </summary>
		[DispId(1610743824)]
		Array info
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743824)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		void GetInfoAsyn();

		/// <summary>
		/// This indexed property is exposed to COM under the name address; C# reaches it with
		/// indexer syntax on a uint.
		/// </summary>
		[IndexerName("address")]
		[DispId(1610809344)]
		INLAddress this[[In] uint six]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809345)]
		INLAddress LocalAddress
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809345)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809346)]
		INLAddress RemoteAddress
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// These get_ methods with SpecialName are parameterized property getters, which C# cannot
		/// declare as named indexed properties, so each is called as a method with the uint
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MacAddressAsString([In] uint six);

		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		uint get_ZoneIndex([In] uint six);

		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ZoneId([In] uint six);

		[DispId(1610809350)]
		string State
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809350)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610809351)]
		string Protocol
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809351)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// These bool values have no MarshalAs, so they use the COM interop default, a 2-byte
		/// VARIANT_BOOL.
		/// </summary>
		[DispId(1610809352)]
		bool IsIncoming
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809352)]
			get;
		}

		[DispId(1610809353)]
		bool IsOutgoing
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809353)]
			get;
		}

		[DispId(1610809354)]
		bool IsListening
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809354)]
			get;
		}

		[DispId(1610809355)]
		bool IsClosing
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809355)]
			get;
		}

		[DispId(1610809356)]
		bool IsClosed
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809356)]
			get;
		}

		[DispId(1610809357)]
		uint StateCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809357)]
			get;
		}
	}
}
