/*
 * Stand-in for the COM XML library's interop (MSXML2), which no package registry serves: the DOM
 * interfaces with only the members that the statistics window calls, and one document class over
 * System.Xml that answers them (selectNodes takes XPath; a missing attribute gives null).
 */
using System.Xml;

namespace MSXML2
{
	public interface IXMLDOMNode
	{
		string text { get; }
		IXMLDOMNamedNodeMap attributes { get; }
		IXMLDOMNodeList selectNodes(string queryString);
	}

	public interface IXMLDOMNodeList
	{
		int length { get; }
		IXMLDOMNode this[int index] { get; }
		IXMLDOMNode get_item(int index);
	}

	public interface IXMLDOMNamedNodeMap
	{
		IXMLDOMNode getNamedItem(string name);
	}

	public interface IXMLDOMDocument : IXMLDOMNode
	{
	}

	public interface IXMLDOMDocument2 : IXMLDOMDocument
	{
	}

	public class DOMDocument : XMLDOMNode, IXMLDOMDocument2
	{
		public DOMDocument() : base(new XmlDocument())
		{
		}

		public bool load(string path)
		{
			((XmlDocument)node).Load(path);
			return true;
		}
	}

	public class XMLDOMNode : IXMLDOMNode, IXMLDOMNodeList, IXMLDOMNamedNodeMap
	{
		protected readonly XmlNode node;
		private readonly XmlNodeList list;

		public XMLDOMNode(XmlNode node)
		{
			this.node = node;
		}

		private XMLDOMNode(XmlNodeList list)
		{
			this.list = list;
		}

		public string text
		{
			get { return node.InnerText; }
		}

		public IXMLDOMNamedNodeMap attributes
		{
			get { return this; }
		}

		public IXMLDOMNodeList selectNodes(string queryString)
		{
			return new XMLDOMNode(node.SelectNodes(queryString));
		}

		public int length
		{
			get { return list.Count; }
		}

		public IXMLDOMNode this[int index]
		{
			get { return get_item(index); }
		}

		public IXMLDOMNode get_item(int index)
		{
			return index < list.Count ? new XMLDOMNode(list[index]) : null;
		}

		public IXMLDOMNode getNamedItem(string name)
		{
			XmlAttribute a = node.Attributes == null ? null : node.Attributes[name];
			return a == null ? null : new XMLDOMNode(a);
		}
	}
}
