/*
 * Declares the managed view of a native COM node that adds a process id and a closed flag to the
 * shared node members. Calls go through runtime interop in vtable order. A failing HRESULT is
 * thrown as an exception, and each getter's return is the native out value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NLBaseCliLib
{
	/// <summary>
	/// This Guid is the interface id requested from the native object when a node is cast to this
	/// interface.
	/// </summary>
	[Guid("C598D94E-281F-4278-85B1-C93B8D9955C4")]
	[TypeLibType(4288)]
	[ComImport]
	public interface INLInstNode : INLNode
	{
		/// <summary>
		/// The block from here through GetInfoAsyn copies the shared node members in the same order
		/// with the same DispIds as the other node interfaces. Inserting anything before or between
		/// them shifts every later vtable slot.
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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		void GetInfoAsyn();

		/// <summary>
		/// ProcessId and IsClosed are the only members beyond the shared block. IsClosed here has
		/// DispId 1610809345 rather than the 1610809356 it has in INLCnnNode, so DispIds past the
		/// shared block hold only within their own interface.
		/// </summary>
		[DispId(1610809344)]
		uint ProcessId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809344)]
			get;
		}

		[DispId(1610809345)]
		bool IsClosed
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610809345)]
			get;
		}
	}
}
