/*
 * Callback with the validation outcome, user and resource ids, and session XML.
 */
using System.Xml.Linq;

namespace Welbeza.Mobile.ORD
{
    public delegate void OnValidateUserFinished(bool success, string errorMessage, long userId, long resourceId, XElement sessionInfo);
}
