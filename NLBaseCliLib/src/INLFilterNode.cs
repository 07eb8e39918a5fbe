/*
 * Declares the managed view of a native COM filter node. It repeats the shared node members in the
 * same vtable order, then adds filter members. These give the filter's id string and the id of a
 * related node along with that node, an all-zones test, and two late-bound outputs. The last
 * member is a Remove call. All calls go through runtime interop, and a failing HRESULT is thrown
 * as an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NLBaseCliLib
{
	/// <summary>
	/// The runtime looks up this interface on the native object by this Guid; ComImport means it
	/// has no managed body.
	/// </summary>
	[Guid("DC87677E-710E-422D-96E4-5C4B069EC468")]
	[TypeLibType(4288)]
	[ComImport]
	public interface INLFilterNode : INLNode
	{
		/// <summary>
		/// The shared members run from here through GetInfoAsyn, matching the other node interfaces
		/// slot for slot and id for id. Reordering them would misroute every later call.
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
			[DispId(1610743817)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610743818)]
		_NLNodeChangeInfo ChangeInfo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743818)]
			get;
		}

		[DispId(1610743819)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CreateRelatedFilter();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		uint GetLastUpdateDelay([In] uint six);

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

		[DispId(1610743824)]
		Array info
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743824)]
			get;
		}

		[DispId(1610743825)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetInfoAsyn();

		/// <summary>
		/// Filter-specific members begin here at DispId 1610809344. The BStr return is converted
		/// into a .NET string.
		/// </summary>
		[DispId(1610809344)]
		string FilterId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610809345)]
		ulong RelatedNodeId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809345)]
			get;
		}

		[DispId(1610809346)]
		INLNode RelatedNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809346)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The bool result with no MarshalAs arrives as a VARIANT_BOOL under COM interop defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool IsAllZonesFilter();

		/// <summary>
		/// The result comes back through the ref parameter as an IDispatch object, so callers use
		/// late binding on it. Whatever the caller passes in is also marshaled in as IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		void XmlNode([MarshalAs(UnmanagedType.IDispatch)] ref object ppVal);

		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Rules([MarshalAs(UnmanagedType.IDispatch)] ref object ppVal);

		/// <summary>
		/// Remove returns void, so the only sign of failure is the exception raised from a failing
		/// HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		void Remove();
	}
}
