/*
 * Pulls a string result out of asynchronous completion event args.
 */
using System.ComponentModel;

namespace Welbeza.Mobile.ORD
{
	public delegate string RetrieveResultFromArgs (AsyncCompletedEventArgs args);
}
