/*
 * Shows a two-button confirmation dialog for shared code. Each button runs its optional action. As
 * in MessageDialogAdapter, a null context or finishing Activity falls back to the application
 * context and a system alert window.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Welbeza.Mobile.Generic;
using Android.Runtime;

namespace Welbeza.Mobile.MonoDroid
{
    public class UserInputDialogAdapter : IUserInputDialog
    {
        public void RequestUserInput(object context, string title, string message, string positiveActionText, Action positiveAction, string negativeActionText, Action negativeAction)
        {
            // The fallback context cannot show a normal dialog; see the window type set below.
            if (context == null)
                context = Android.App.Application.Context;
            else if (context is Activity && ((Activity)context).IsFinishing == true)
                context = Android.App.Application.Context;
            
            //Make sure a title is set
            if (title == null)
                title = string.Empty;

            AlertDialog.Builder alert = new AlertDialog.Builder((Context)context);
            alert.SetTitle(title);
            alert.SetMessage(message);
            
            // A null action makes its button simply close the dialog.
            alert.SetPositiveButton(positiveActionText, (object o, DialogClickEventArgs args) =>
            {
                if (positiveAction != null)
                    positiveAction();
            });

            alert.SetNegativeButton(negativeActionText, (object o, DialogClickEventArgs args) =>
            {
                if (negativeAction != null)
                    negativeAction();
            });

            // Only a live Activity gets an ordinary dialog.
            if (context is Activity && ((Activity)context).IsFinishing == false)
                alert.Create().Show();
            else
            {
                var dialog = alert.Create();
                // Without an Activity, the dialog is shown as a system alert window.
                dialog.Window.SetType(Android.Views.WindowManagerTypes.SystemAlert);
                dialog.Show();
            }
        }
    }
}
