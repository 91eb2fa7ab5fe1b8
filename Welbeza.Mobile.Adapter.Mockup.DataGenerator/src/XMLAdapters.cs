using System.Xml.Linq;

namespace Welbeza.Mobile.Adapter.Mockup.DataGenerator
{
	/// <summary>
	/// A demo server command: reads the request document and writes its answer into the response.
	/// </summary>
	public interface IMobileAdapterCommand {
		void Execute (IXMLDocAdapter request, IXMLDocAdapter response);
	}

	public interface IXMLDocAdapter {
		IXMLNodeAdapter Root { get; }
	}

	public interface IXMLNodeAdapter {
		IXMLAttributesAdapter Attributes { get; }
		IXMLNodeAdapter AddChild (string name);
	}

	public interface IXMLAttributesAdapter {
		/// <summary>
		/// Reads an attribute, null when absent; writing sets the attribute.
		/// </summary>
		string this [string name] { get; set; }
	}

	public class XDocAdapter : IXMLDocAdapter {
		private readonly XDocument document;

		public XDocAdapter (XDocument document)
		{
			this.document = document;
		}

		public IXMLNodeAdapter Root {
			get { return new XElementAdapter (document.Root); }
		}
	}

	public class XElementAdapter : IXMLNodeAdapter, IXMLAttributesAdapter {
		private readonly XElement element;

		public XElementAdapter (XElement element)
		{
			this.element = element;
		}

		public IXMLAttributesAdapter Attributes {
			get { return this; }
		}

		public string this [string name] {
			get { return (string)element.Attribute (name); }
			set { element.SetAttributeValue (name, value); }
		}

		public IXMLNodeAdapter AddChild (string name)
		{
			var child = new XElement (name);
			element.Add (child);
			return new XElementAdapter (child);
		}
	}
}
