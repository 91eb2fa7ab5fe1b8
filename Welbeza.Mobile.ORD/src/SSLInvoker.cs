/*
 * Runs a SOAP call over HTTPS and turns the XML reply into either a result callback or an error
 * callback. Invoke registers a certificate check on the process-wide ServicePointManager, builds a
 * client, and hands it to the caller's invoke delegate. HandleReply removes that check when the
 * reply arrives. When a certificate fails, its SHA-256 hash is recorded and the user is asked
 * whether to continue. On "Yes" the hash is kept in a static field and the call runs again, with
 * the lenient check that lets exactly that certificate through. Because each instance holds
 * per-call state (client, callback, progress token, last SSL error), the factory at the end
 * creates a new invoker for every call.
 */
using Android.Content;
using Welbeza.Mobile.ORD.DataServices;
using Welbeza.Mobile.ORD.SQLiteDatabase;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Linq;
using Welbeza.Mobile.Generic;
using System.Security.Authentication;
using System.Security.Cryptography;
using Android.OS;

namespace Welbeza.Mobile.ORD
{
    class SSLInvoker : IWebServiceInvoker
    {
        /// <summary>
        /// Handed to the caller's invoke delegate as the error context; HandleReply reads it back
        /// so it can retry the same call.
        /// </summary>
        private class ErrorContext
        {
            public InvokeWebMethodEvent invokeMethod;
            public bool ignoreSSLError;
        }

        /// <summary>
        /// Set by the strict certificate callback when validation fails; cleared at the start of
        /// every Invoke.
        /// </summary>
        private string sslError = null;
        // The certificate the user accepted after its warning; no other one passes with errors.
        private static string acceptedCertificate;
        /// <summary>
        /// SHA-256 hash of the last rejected certificate; it is copied into acceptedCertificate
        /// only if the user answers "Yes".
        /// </summary>
        private string offeredCertificate;
        private readonly object context;
        private readonly string domain;
        private readonly string progressTitle;
        private readonly EndpointAddress endpoint;
        private ORDAppServiceClient client;
        private RemoteCertificateValidationCallback callback;
        private object progressToken;

        public SSLInvoker(object context, EndpointAddress endpoint, string progressTitle)
        {
            this.context = context;
            this.endpoint = endpoint;
            this.progressTitle = progressTitle;
            // Only the host part of the endpoint URI is kept; it is filled into the certificate
            // warning text.
            this.domain = endpoint.Uri.Host;
        }

        #region IWebServiceInvoker Members

        /// <summary>
        /// When invokeOnBackground is false, the progress dialog and the call both run in a
        /// delegate on the UI thread. res starts as true, so the value returned reflects Invoke
        /// only if the dispatcher has run the delegate before it returns.
        /// </summary>
        public bool InvokeDependingOnUI(bool ignoreSSLErrors, bool invokeOnBackground, InvokeWebMethodEvent invokeWebMethod)
        {
            bool res = true;
            if (!invokeOnBackground)
            {
                 ServiceLocator.DispatchOnUIThread.Invoke(context, delegate
                    {
                        progressToken = ServiceLocator.ProgressReport.ShowProgress(context, progressTitle, ServiceLocator.Translation.GetString(context, "PleaseWait", "Default"));
                        res = Invoke(ignoreSSLErrors, invokeWebMethod);
                    });
            }
            else
            {
                res = Invoke(ignoreSSLErrors, invokeWebMethod);
            }
            return res;
        }

        #endregion

        private bool Invoke(bool ignoreSSLErrors, InvokeWebMethodEvent invokeWebMethod)
        {
            sslError = null;
            try
            {
                if (ignoreSSLErrors)
                {
                    // Lenient check, used after the user has accepted a certificate: a chain with
                    // no policy errors passes, and so does a certificate whose SHA-256 hash equals
                    // the static acceptedCertificate.
                    callback = (se, cert, chain, sslerror) => sslerror == SslPolicyErrors.None || cert.GetCertHashString(HashAlgorithmName.SHA256) == acceptedCertificate;
                }
                else
                {
                    // Strict check: any policy error fails validation. Before failing, it records
                    // a translated message and the certificate hash so HandleSSLError can ask the
                    // user.
                    callback = (se, cert, chain, sslerror) =>
                       {
                           if (sslerror != SslPolicyErrors.None)
                           {
                               sslError = string.Format(ServiceLocator.Translation.GetString(this.context, "ServerCertificateIsNotValid", "Default"), domain, cert.Subject);
                               offeredCertificate = cert.GetCertHashString(HashAlgorithmName.SHA256);
                           }
                           return sslerror == SslPolicyErrors.None;
                       };
                }
                // The handler is added to a static, process-wide event, so it applies to every
                // HTTPS request in the app until it is removed here on failure or in HandleReply.
                ServicePointManager.ServerCertificateValidationCallback += callback;

                client = new ORDAppServiceClient(CreateBinding(), endpoint);

                // The caller's delegate starts the web method on the client; the ErrorContext lets
                // HandleReply repeat the call with the same settings.
                if (invokeWebMethod != null) invokeWebMethod(this, client, new ErrorContext { invokeMethod = invokeWebMethod, ignoreSSLError = ignoreSSLErrors });
            }
            catch (AuthenticationException)
            {
                ServicePointManager.ServerCertificateValidationCallback -= callback;
                if (client != null) client.Abort();
                HandleSSLError(invokeWebMethod, sslError, ignoreSSLErrors);
                return false;
             }
            catch (Exception e)
            {
                ServicePointManager.ServerCertificateValidationCallback -= callback;
                if (client != null) client.Abort();
                // Any other failure is shown as an error message with an empty title, and the
                // progress dialog is hidden.
                ServiceLocator.MessageDialog.ShowMessage(context, "", e.Message, MessageType.Error);
                ServiceLocator.ProgressReport.HideProgress(progressToken);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Asks the user only on a strict-mode failure that recorded a message; in lenient mode, or
        /// when sslError is null, nothing happens. "Yes" stores the offered hash, sets
        /// AppState.IgnoreSSLErrors, and reruns the call on the UI thread in lenient mode, which
        /// shows the progress dialog again. "No" does nothing.
        /// </summary>
        private void HandleSSLError(InvokeWebMethodEvent invokeWebMethod, string sslError, bool ignoreSSLErrors)
        {
            if (!ignoreSSLErrors && sslError != null)
            {
                ServiceLocator.DispatchOnUIThread.Invoke(context, delegate()
                {
                    ServiceLocator.ProgressReport.HideProgress(progressToken);
                    ServiceLocator.UserInputDialog.RequestUserInput(context,
                        ServiceLocator.Translation.GetString(context, "ServerCertificateError", "Default"), sslError + "\n" + ServiceLocator.Translation.GetString(context, "DoYouWantToContinue", "Default"),
                        ServiceLocator.Translation.GetString(context, "Yes", "Default"),
                        delegate()
                        {
                            acceptedCertificate = offeredCertificate;
                            ORDServiceLocator.AppState.IgnoreSSLErrors = true;
                            InvokeDependingOnUI(true, false, invokeWebMethod);
                        },
                        ServiceLocator.Translation.GetString(context, "No", "Default"),
                        delegate() { });
                   });
                    
                };
         }
 

        /// <summary>
        /// Called with the async completion arguments of the call started in Invoke. It decides
        /// between handleReply, which gets the parsed XDocument, and handleError, which gets the
        /// message and whether it was an authentication error.
        /// </summary>
        public void HandleReply(AsyncCompletedEventArgs returnArgs, RetrieveResultFromArgs retrieveResultFromArgs, HandleReplyEvent handleReply, HandleErrorEvent handleError, object errorContext)
        {
            if (client == null || returnArgs == null)
            {
                return;
            }
            // The call is over, so its certificate callback goes.
            ServicePointManager.ServerCertificateValidationCallback -= callback;
    
            String error = String.Empty;
             
            bool authenticatedError = false;
            bool success = false;

            // A certificate failure seen by the strict callback during the async call goes to the
            // prompt instead of the normal error path; errorContext must be the ErrorContext built
            // in Invoke.
            if (sslError != null)
            {
                HandleSSLError(((ErrorContext)errorContext).invokeMethod, sslError, ((ErrorContext)errorContext).ignoreSSLError);
                return;
            }

            // A transport error switches the app to offline usage. A logged-in user gets an empty
            // message, but since success stays false and the message is not null, handleError is
            // still called, with "".
            if (returnArgs.Error != null)
            {
                ORDServiceLocator.AppState.ServerConnectionErrorOnLastSync = true;
                ORDServiceLocator.AppState.OfflineUsage = true;
                if (ORDServiceLocator.AppState.LoggedIn)
                {
                    error = string.Empty;
                }
                else
                {
                    error = ServiceLocator.Translation.GetString(context, "ErrorContactingServer", "Default");
                }
            }
            else
            {
                ORDServiceLocator.AppState.ServerConnectionErrorOnLastSync = false;
                string xmlstring = retrieveResultFromArgs(returnArgs);
                XDocument doc = XDocument.Parse(xmlstring);

                // Success and failure response wil contain a success attribute:
                if (doc.Root.Attribute(XName.Get("success")) != null)
                {
                    // Compares against true.ToString(), which is "True", and the comparison is
                    // case-sensitive: success="True" counts as success, while success="true" goes
                    // to the failure branch.
                    success = doc.Root.Attribute(XName.Get("success")).Value.Equals(true.ToString(CultureInfo.InvariantCulture));

                    if (!success)
                    {
                        if (doc.Root.Attribute(XName.Get("error")) != null)
                        {
                            error = doc.Root.Attribute(XName.Get("error")).Value;
                        }
                        else
                        {
                            // A failed reply that has no error attribute falls back to the
                            // translated "UnknownError" text.
                            error = ServiceLocator.Translation.GetString(context, "UnknownError", "Default");
                        }
                    }
                    else
                    {
                        if (handleReply != null)
                        {
                            handleReply(doc);
                        }
                    }
                }
                else
                {
                    if (doc.Root.Attribute(XName.Get("authentication-error")) != null)
                    {
                        // Here "success" means the authentication-error attribute equals "False".
                        // Any other value with an authentication-error-message becomes an
                        // authentication error. Without that message, error stays empty and the
                        // reply is treated as a success below.
                        success = doc.Root.Attribute(XName.Get("authentication-error")).Value.Equals(false.ToString(CultureInfo.InvariantCulture));

                        if (!success)
                        {
                            if (doc.Root.Attribute(XName.Get("authentication-error-message")) != null)
                            {
                                error = doc.Root.Attribute(XName.Get("authentication-error-message")).Value;
                                authenticatedError = true;
                            }
                        }
                    }
                    else if (doc.Root.Attribute(XName.Get("error")) != null)
                    {
                        error = doc.Root.Attribute(XName.Get("error")).Value;
                    }

                    // A reply with none of these attributes leaves error empty and counts as a
                    // success.
                    success = string.IsNullOrEmpty(error);
                    if (success && handleReply != null)
                    {
                        handleReply(doc);
                    }
                }
            }
            if (!success && error != null)
            { 
                if (handleError != null)
                { 
                    handleError(error, authenticatedError);
                }
            }
            // Hidden on the UI thread only when this invoker showed a progress dialog; a call
            // started with invokeOnBackground true never sets the token.
            if (progressToken != null) ServiceLocator.DispatchOnUIThread.Invoke(context, delegate { ServiceLocator.ProgressReport.HideProgress(progressToken); });
        }

        /// <summary>
        /// Transport security means HTTPS only. Every size and reader quota is int.MaxValue and
        /// messages are streamed. Opening and closing may take 30 seconds, while sending and
        /// receiving may take up to 10 minutes each.
        /// </summary>
        public BasicHttpBinding CreateBinding()
        {
            var maxUploadTimeout = new TimeSpan(00, 10, 00);
            var defaultTimeout = new TimeSpan(00, 00, 30);
            BasicHttpBinding result = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            result.MaxReceivedMessageSize = int.MaxValue;
            result.ReaderQuotas = new XmlDictionaryReaderQuotas() { MaxArrayLength = int.MaxValue, MaxStringContentLength = int.MaxValue, MaxDepth = int.MaxValue, MaxBytesPerRead = int.MaxValue, MaxNameTableCharCount = int.MaxValue };
            result.TransferMode = TransferMode.Streamed;
            result.OpenTimeout = defaultTimeout;
            result.CloseTimeout = defaultTimeout;
            result.SendTimeout = maxUploadTimeout;
            result.ReceiveTimeout = maxUploadTimeout;
            return result;
        }

    }

    public class WebServiceInvokerFactory : IWebServiceInvokerFactory
    {
        /// <summary>
        /// Returns a new SSLInvoker on every call, so per-call fields such as client and
        /// progressToken are never shared between calls.
        /// </summary>
        public IWebServiceInvoker CreateWebServiceInvoker(object context, EndpointAddress ed, string progressTitle)
        {
            return new SSLInvoker(context, ed, progressTitle);
        }
    }
}
