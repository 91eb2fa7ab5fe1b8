/*
 * Shows a form with a title and a message body and handles the send button. It checks that both
 * fields hold text, hands them to a view model as a message record, clears the form and confirms
 * with a dialog. The view model is created anew on each view inflation and kept in a static field.
 * The inflated view is kept so the click handler can find the fields.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.ViewModels;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
	[Activity(Label = "MessagesFragment", WindowSoftInputMode = SoftInput.AdjustPan)]
	public class MessagesFragment : FragmentBase
	{
        public static MessagesViewModel viewModel = null;
	    public static int position;
	    private View view;

        public static MessagesFragment NewInstance(int position)
        {
			// The position travels in the arguments bundle under "position", which Android keeps
			// when it recreates the fragment.
			MessagesFragment fragment = new MessagesFragment() { Arguments = new Bundle() };
			fragment.Arguments.PutInt("position", position);
            return fragment;
        }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            view = inflater.Inflate(Resource.Layout.Messages, container, false);

            viewModel = new MessagesViewModel(Activity);

			var btnSendMessage = view.FindViewById<Button>(Resource.Id.btnSendMessage);
			btnSendMessage.Click += SendMessage;

			return view;
		}

		private void SendMessage (object s, EventArgs e)
		{
			EditText txtTitle = view.FindViewById<EditText> (Resource.Id.txtTitle);
			EditText txtMessage = view.FindViewById<EditText> (Resource.Id.txtMessage);

			// Whitespace-only text counts as empty, so a warning is shown and nothing is sent.
			if (string.IsNullOrWhiteSpace (txtTitle.Text) || (string.IsNullOrWhiteSpace (txtMessage.Text)))
			{
				ServiceLocator.MessageDialog.ShowMessage(Activity, Resources.GetString(Resource.String.ErrorTitle), Resources.GetString(Resource.String.RequiredDataError), Generic.MessageType.Warning, null);
				return;
			}

			var msgInfo = new MessageInfo ();
			msgInfo.Title = txtTitle.Text;
			msgInfo.Description = txtMessage.Text;

			viewModel.SendMessage (msgInfo);

			txtTitle.Text = "";
			txtMessage.Text = "";

			ServiceLocator.MessageDialog.ShowMessage(Activity, "", Resources.GetString(Resource.String.MessageSendOK), Generic.MessageType.Information, null);
		}
	}
}
