/*
 * Callback that hands over newly arrived data as an XDocument.
 */
using System.Xml.Linq;

namespace Welbeza.Mobile.ORD
{
    public delegate void OnNewData(XDocument doc);
}
