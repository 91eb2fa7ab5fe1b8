/*
 * Callback taking an error message and a flag saying logon is needed.
 */
namespace Welbeza.Mobile.ORD
{
	public delegate void HandleErrorEvent(string errorMessage, bool needLogOn);
}
