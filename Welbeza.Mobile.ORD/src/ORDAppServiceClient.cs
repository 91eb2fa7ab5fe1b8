using System;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

/// <summary>
/// Client for IORDAppService with the event-based calls the app uses. The server's certificate is
/// checked by ServicePointManager.ServerCertificateValidationCallback, as on the phone.
/// </summary>
public partial class ORDAppServiceClient : ClientBase<IORDAppService>
{
    public ORDAppServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
        // Added in the constructor, before any call opens the channel, so the HTTP handler of
        // every request carries the certificate check below.
        Endpoint.EndpointBehaviors.Add(new ServerCertificateValidationBehavior());
    }

    public event EventHandler<ValidateUserCompletedEventArgs> ValidateUserCompleted;
    public event EventHandler<ApplyDataCompletedEventArgs> ApplyDataCompleted;
    public event EventHandler<RetrieveDataCompletedEventArgs> RetrieveDataCompleted;
    public event EventHandler<ValidateVersionCompletedEventArgs> ValidateVersionCompleted;

    /// <summary>
    /// Completion is raised on the context ClientBase captured when the call started, and every
    /// completion carries a null UserState.
    /// </summary>
    public void ValidateUserAsync(string userName, string encryptedPassword, bool createACSession, string languageCode)
    {
        // inValues arrive in the order of the array below, so index i here must match position i
        // there; the End result goes to index 0, which Result reads back.
        InvokeAsync((inValues, callback, state) => Channel.BeginValidateUser((string)inValues[0], (string)inValues[1], (bool)inValues[2], (string)inValues[3], callback, state),
            new object[] { userName, encryptedPassword, createACSession, languageCode },
            result => new object[] { Channel.EndValidateUser(result) },
            state => Raise(ValidateUserCompleted, (InvokeAsyncCompletedEventArgs)state, e => new ValidateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)),
            null);
    }

    public void ApplyDataAsync(string command)
    {
        InvokeAsync((inValues, callback, state) => Channel.BeginApplyData((string)inValues[0], callback, state),
            new object[] { command },
            result => new object[] { Channel.EndApplyData(result) },
            state => Raise(ApplyDataCompleted, (InvokeAsyncCompletedEventArgs)state, e => new ApplyDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)),
            null);
    }

    public void RetrieveDataAsync(string command)
    {
        InvokeAsync((inValues, callback, state) => Channel.BeginRetrieveData((string)inValues[0], callback, state),
            new object[] { command },
            result => new object[] { Channel.EndRetrieveData(result) },
            state => Raise(RetrieveDataCompleted, (InvokeAsyncCompletedEventArgs)state, e => new RetrieveDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)),
            null);
    }

    public void ValidateVersionAsync(string command)
    {
        InvokeAsync((inValues, callback, state) => Channel.BeginValidateVersion((string)inValues[0], callback, state),
            new object[] { command },
            result => new object[] { Channel.EndValidateVersion(result) },
            state => Raise(ValidateVersionCompleted, (InvokeAsyncCompletedEventArgs)state, e => new ValidateVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)),
            null);
    }

    /// <summary>
    /// The event field is read when the call completes, not when it starts, so a handler attached
    /// meanwhile still gets the result; with no handler the result is dropped.
    /// </summary>
    private void Raise<T>(EventHandler<T> handler, InvokeAsyncCompletedEventArgs e, Func<InvokeAsyncCompletedEventArgs, T> args)
    {
        if (handler != null)
            handler(this, args(e));
    }

    /// <summary>
    /// Hands ServicePointManager's certificate callback on to the HTTP handler of the channel.
    /// </summary>
    private class ServerCertificateValidationBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            bindingParameters.Add(new Func<HttpClientHandler, HttpMessageHandler>(handler =>
            {
                handler.ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                {
                    // Read on each handshake, so callbacks added or removed after this client was
                    // built still count. When several are chained with +=, invoking the delegate
                    // returns only the last one's answer.
                    var callback = ServicePointManager.ServerCertificateValidationCallback;
                    // With no callback registered, only a certificate without policy errors
                    // passes.
                    return callback == null ? errors == SslPolicyErrors.None : callback(request, certificate, chain, errors);
                };
                return handler;
            }));
        }

        /// <summary>
        /// The other hooks need nothing; the check is wired through the binding parameters alone.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}

/// <summary>
/// The string a completed call returned.
/// </summary>
public class ORDAppServiceCompletedEventArgs : AsyncCompletedEventArgs
{
    private readonly object[] results;

    public ORDAppServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public string Result
    {
        get
        {
            // Throws first: InvalidOperationException if cancelled, otherwise a
            // TargetInvocationException wrapping the call's error, so results is read only after a
            // successful call.
            RaiseExceptionIfNecessary();
            // Every service call returns one string.
            return (string)results[0];
        }
    }
}

public class ValidateUserCompletedEventArgs : ORDAppServiceCompletedEventArgs
{
    public ValidateUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState)
    {
    }
}

public class ApplyDataCompletedEventArgs : ORDAppServiceCompletedEventArgs
{
    public ApplyDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState)
    {
    }
}

public class RetrieveDataCompletedEventArgs : ORDAppServiceCompletedEventArgs
{
    public RetrieveDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState)
    {
    }
}

public class ValidateVersionCompletedEventArgs : ORDAppServiceCompletedEventArgs
{
    public ValidateVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState)
    {
    }
}
