// Stand-in for the phone's network activity: the app's HTTP requests in flight, which the phone's
// wait for an idle app waits for.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.OS;

namespace Android.Host
{
    internal class NetworkRequests : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        private readonly Looper looper;

        private NetworkRequests(Looper looper)
        {
            this.looper = looper;
        }

        internal static void Follow(Looper looper)
        {
            DiagnosticListener.AllListeners.Subscribe(new NetworkRequests(looper));
        }

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
                listener.Subscribe(this, name => name == "System.Net.Http.Request" || name == "System.Net.Http.Response");
        }

        /// <summary>Every request event is followed by its response event, also when it fails.</summary>
        public void OnNext(KeyValuePair<string, object> value)
        {
            if (value.Key == "System.Net.Http.Request")
                looper.OperationStarted();
            else if (value.Key == "System.Net.Http.Response")
                looper.OperationCompleted();
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }
    }
}
