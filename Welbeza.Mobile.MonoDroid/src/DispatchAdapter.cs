/*
 * Runs actions for shared code: Invoke posts them to an Activity's UI thread, and
 * InvokeOnBackgroundThread starts a new thread for each call.
 */
using System;
using System.Threading;
using Android.App;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.MonoDroid
{
    public class DispatchAdapter : IDispatchOnUIThread
    {
        public void Invoke(object context, Action action)
        {
            // A null action is ignored; context must be an Activity.
            if (null == action)
                return;

            ((Activity)context).RunOnUiThread(action);
        }

        public void InvokeOnBackgroundThread(object context, Action action)
        {
            new System.Threading.Thread(new ThreadStart(action)).Start();
        }
    }
}
