/*
 * Callback that receives a reply already parsed into an XDocument.
 */
using System.Xml.Linq;

namespace Welbeza.Mobile.ORD
{
	public delegate void HandleReplyEvent(XDocument document);
}
