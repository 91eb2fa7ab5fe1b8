/*
 * Shows and hides a modal ProgressDialog. The object returned by ShowProgress is the token that
 * HideProgress later takes.
 */
using Welbeza.Mobile.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Welbeza.Mobile.MonoDroid
{
    public class ProgressReportAdapter : IProgressReport
    {
        #region Public Methods

        public object ShowProgress(object context, string title, string message)
        {
            // Returns a null token for a null context or a finishing Activity; HideProgress
            // ignores a null token.
            if (context == null)
                return null;
            if (((Activity)context).IsFinishing == true)
                return null;

            return ProgressDialog.Show((Context)context, title, message);
        }

        public void HideProgress(object progressToken)
        {
            // A non-null token must be the ProgressDialog from ShowProgress.
            if (progressToken == null)
                return;

            ((Android.App.ProgressDialog)(progressToken)).Dismiss();
            ((Android.App.ProgressDialog)(progressToken)).Dispose();
        }

        #endregion Public Methods
    }
}
