/*
 * Shows a one-button message dialog for shared code. When no usable Activity is given, it falls
 * back to the application context and shows the dialog as a system error window. Pressing OK runs
 * the optional callback.
 */
using System.Text;
using Android.App;
using Welbeza.Mobile.Generic;
using Android.Content;

namespace Welbeza.Mobile.MonoDroid
{
    public class MessageDialogAdapter : IMessageDialog
    {
        /// <summary>
        /// Indexed by the numeric value of the MessageType, so that value must be 0, 1 or 2.
        /// </summary>
        public static string[] DefaultTitle = new string[] { "Information", "Warning", "Error" };
        public static string OKBtnText = "OK";

        public void ShowMessage(object context, string title, string message, MessageType type, OnFinishShowingMessage onFinishShowingMessage = null)
        {
            // A null context or a finishing Activity is replaced by the application context.
            if (context == null)
                context = Android.App.Application.Context;
            else if (context is Activity && ((Activity)context).IsFinishing == true)
                context = Android.App.Application.Context;
            
            AlertDialog.Builder alert = new AlertDialog.Builder((Context)context);
            if (!string.IsNullOrEmpty(title))
                alert.SetTitle(title);
            else
                alert.SetTitle(ServiceLocator.Translation.GetString(context, DefaultTitle[(int)type]));
            alert.SetMessage(message);
            alert.SetNeutralButton(OKBtnText, (sender, e) =>
            {
                if(onFinishShowingMessage != null)
                    onFinishShowingMessage();
            });

            // Only a live Activity gets an ordinary dialog. Otherwise the window is typed as a
            // system error window so it can be shown without an activity.
            if (context is Activity && ((Activity)context).IsFinishing == false)
                alert.Create().Show();
            else
            {
                var dialog = alert.Create();
                dialog.Window.SetType(Android.Views.WindowManagerTypes.SystemError);
                dialog.Show();
            }               
        }
        
    }
}
