/*
 * Stand-ins for the host's tree nodes (application, instance and connection), made by whoever
 * selects one: each knows its base client and its parent, an application node its file path. The
 * rest of a node's live data comes from the host and is not rebuilt: it throws NotSupportedException.
 */
using System;

namespace NLBaseCliLib
{
	public class NLNode : INLNode
	{
		public NLNode(NLBaseClient baseClient, INLNode parentNode)
		{
			BaseClient = baseClient;
			ParentNode = parentNode;
		}

		public NLBaseClient BaseClient { get; private set; }
		public INLNode ParentNode { get; private set; }

		public ulong BaseClientNodeId { get { throw new NotSupportedException(); } }
		public ulong nodeId { get { throw new NotSupportedException(); } }
		public ulong ParentId { get { throw new NotSupportedException(); } }
		public INLNodeList ChildNodes { get { throw new NotSupportedException(); } }
		public INLNodeList RelatedFilters { get { throw new NotSupportedException(); } }
		public uint GetTransferRate(uint six) { throw new NotSupportedException(); }
		public uint InTransferRate { get { throw new NotSupportedException(); } }
		public uint OutTransferRate { get { throw new NotSupportedException(); } }
		public _NLNodeChangeInfo ChangeInfo { get { throw new NotSupportedException(); } }
		public string CreateRelatedFilter() { throw new NotSupportedException(); }
		public uint GetLastUpdateDelay(uint six) { throw new NotSupportedException(); }
		public object FirstAllZoneRelatedFilter { get { throw new NotSupportedException(); } }
		public INLTopNode TopNode { get { throw new NotSupportedException(); } }
		public void KillCnns() { throw new NotSupportedException(); }
		public Array info { get { throw new NotSupportedException(); } }
		public void GetInfoAsyn() { throw new NotSupportedException(); }
		public bool IsClosed { get { throw new NotSupportedException(); } }
	}

	public class NLAppNode : NLNode, INLAppNode
	{
		public NLAppNode(NLBaseClient baseClient, string filePath) : base(baseClient, null)
		{
			FilePath = filePath;
		}

		public string FilePath { get; private set; }

		public string path { get { return FilePath; } }
		public bool IsWinNTService { get { throw new NotSupportedException(); } }
		public string ServiceName { get { throw new NotSupportedException(); } }
		public string ServiceDesc { get { throw new NotSupportedException(); } }
		public string ProductDesc { get { throw new NotSupportedException(); } }
		public string ProductVersion { get { throw new NotSupportedException(); } }
		public string CompanyName { get { throw new NotSupportedException(); } }
	}

	public class NLInstNode : NLNode, INLInstNode
	{
		public NLInstNode(INLNode parentNode) : base(parentNode.BaseClient, parentNode)
		{
		}

		public uint ProcessId { get { throw new NotSupportedException(); } }
	}

	public class NLCnnNode : NLNode, INLCnnNode
	{
		public NLCnnNode(INLNode parentNode) : base(parentNode.BaseClient, parentNode)
		{
		}

		public INLAddress this[uint six] { get { throw new NotSupportedException(); } }
		public INLAddress LocalAddress { get { throw new NotSupportedException(); } }
		public INLAddress RemoteAddress { get { throw new NotSupportedException(); } }
		public string get_MacAddressAsString(uint six) { throw new NotSupportedException(); }
		public uint get_ZoneIndex(uint six) { throw new NotSupportedException(); }
		public string get_ZoneId(uint six) { throw new NotSupportedException(); }
		public string State { get { throw new NotSupportedException(); } }
		public string Protocol { get { throw new NotSupportedException(); } }
		public bool IsIncoming { get { throw new NotSupportedException(); } }
		public bool IsOutgoing { get { throw new NotSupportedException(); } }
		public bool IsListening { get { throw new NotSupportedException(); } }
		public bool IsClosing { get { throw new NotSupportedException(); } }
		public uint StateCode { get { throw new NotSupportedException(); } }
	}
}
