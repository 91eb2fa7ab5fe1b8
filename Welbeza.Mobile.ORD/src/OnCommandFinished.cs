/*
 * Callback reporting whether a command succeeded, plus an error message.
 */
namespace Welbeza.Mobile.ORD
{
	public delegate void OnCommandFinished (bool success, string errorMessage);
}
