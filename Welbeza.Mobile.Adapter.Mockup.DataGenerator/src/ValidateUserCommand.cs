using System;
using System.Globalization;

namespace Welbeza.Mobile.Adapter.Mockup.DataGenerator
{
	/// <summary>
	/// Signs the demo user in: success with the demo resource and a new session.
	/// </summary>
	public class ValidateUserCommand : IMobileAdapterCommand {
		public const int DemoUserId = 1;
		public const int DemoResourceId = 1;

		public void Execute (IXMLDocAdapter request, IXMLDocAdapter response)
		{
			string resourceId = DemoResourceId.ToString (CultureInfo.InvariantCulture);
			response.Root.Attributes ["success"] = true.ToString (CultureInfo.InvariantCulture);
			response.Root.Attributes ["resource-id"] = resourceId;

			IXMLNodeAdapter sessionInfo = response.Root.AddChild ("session-info");
			sessionInfo.Attributes ["session-id"] = Guid.NewGuid ().ToString ();
			sessionInfo.Attributes ["user-id"] = DemoUserId.ToString (CultureInfo.InvariantCulture);
			sessionInfo.Attributes ["resource-id"] = resourceId;
		}
	}

	/// <summary>
	/// The demo server accepts every app version.
	/// </summary>
	public class GetVersionCommand : IMobileAdapterCommand {
		public void Execute (IXMLDocAdapter request, IXMLDocAdapter response)
		{
			response.Root.Attributes ["success"] = true.ToString (CultureInfo.InvariantCulture);
		}
	}
}
