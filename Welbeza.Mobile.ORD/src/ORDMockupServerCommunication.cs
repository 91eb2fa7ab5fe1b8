/*
 * Simulates server communication by running in-process mockup data-generator commands instead of
 * network calls. Each method builds a request XDocument, runs a command against it and an empty
 * response document through XDocAdapter, then reads the response root's success and error
 * attributes. Results reach callers through delegates dispatched on the UI thread via
 * ServiceLocator. ValidateVersion and ApplyData run their command on a background thread first.
 * ORDServiceLocator.AppState is shared state: ValidateUser can set LoggedIn, and ApplyData reads
 * the user name, encrypted password and resource id from it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Threading;

using Welbeza.Mobile.Generic;
using Welbeza.Mobile.Adapter.Mockup.DataGenerator;

namespace Welbeza.Mobile.ORD
{
    public class ORDMockupServerCommunication : ORDServerCommunication
    {
        
        /// <summary>
        /// Runs the mock command synchronously on the calling thread; only the domain goes into the
        /// request, and the password, environment, SSL and background flags are not used. Always
        /// returns true, and the outcome goes through onValidateUserFinished, whose userId argument
        /// is always -1.
        /// </summary>
        public override bool ValidateUser(object context, string userName, string encryptedPassword, string domain, string environment, bool createACSession, OnValidateUserFinished onValidateUserFinished, bool ignoreSSLErrors, bool invokeOnBackground)
        {
            XDocument requestDoc = new XDocument(new XElement("request", new XAttribute("domain", domain)));
            XDocument responseDoc = new XDocument(new XElement("response"));
            new ValidateUserCommand().Execute(new XDocAdapter(requestDoc), new XDocAdapter(responseDoc));
            string errorMessage = null;
            int userId = -1;
            int resourceId = -1;
            bool success = false;
            XElement sessionInfo = null;

            // A missing or unparsable success attribute leaves success false and falls through to
            // the error-attribute branch. When success is true and no AC session is requested, the
            // callback gets success with resourceId -1 and null session info.
            if (responseDoc.Root.Attribute("success") != null && bool.TryParse(responseDoc.Root.Attribute("success").Value, out success) && success)
            {
                if (createACSession)
                {
                    // A missing resource-id attribute keeps success true and resourceId -1; only a
                    // value that fails to parse causes failure.
                    if (responseDoc.Root.Attribute("resource-id") != null)
                    {
                        if (int.TryParse(responseDoc.Root.Attribute("resource-id").Value, out resourceId))
                        {
                            success = true;
                        }
                        else
                        {
                            // TryParse sets resourceId to 0 on failure, so it is reset to -1.
                            resourceId = -1;
                            success = false;

                            errorMessage = string.Format(ServiceLocator.Translation.GetString(context, "AttributeNotReceived", "Default"), "Resource Id");
                        }
                    }
                    // This else branch also runs after a failed resource-id parse, so the callback
                    // then carries the session-info message rather than the translated one.
                    if (success && responseDoc.Root.Element("session-info") != null)
                    {
                        sessionInfo = responseDoc.Root.Element("session-info");
                        // LoggedIn is set only on this path, never on failure.
                        ORDServiceLocator.AppState.LoggedIn = true;
                    }
                    else
                    {
                        success = false;
                        errorMessage = "Session info not received";
                    }
                }
            }
            else if (responseDoc.Root.Attribute("error") != null)
            {
                errorMessage = responseDoc.Root.Attribute("error").Value;
            }

            // The callback is marshalled to the UI thread even though the command ran on the
            // caller's thread.
            ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
            {
                onValidateUserFinished(success, errorMessage, userId, resourceId, sessionInfo);
            });

            return true;
        }

        /// <summary>
        /// Returns true at once; the command runs on a background thread and the callback fires
        /// later on the UI thread.
        /// </summary>
        public override bool ValidateVersion(object context, string domain, string environment, bool ignoreSSLErrors, OnCommandFinished onValidateVersionFinished)
        {
            ServiceLocator.DispatchOnUIThread.InvokeOnBackgroundThread(context, () =>
            {
                XDocument responseDoc = new XDocument(new XElement("response"));
                // GetVersionCommand gets no request adapter, so domain and environment have no
                // effect on the result.
                new GetVersionCommand().Execute(null, new XDocAdapter(responseDoc));

                string errorMessage = null;
                bool success = false;

                if (responseDoc.Root.Attribute("success") != null)
                {
                    bool.TryParse(responseDoc.Root.Attribute("success").Value, out success);
                }

                // The error attribute is read whether or not success is true, so a caller can
                // receive both.
                if (responseDoc.Root.Attribute("error") != null)
                {
                    errorMessage = responseDoc.Root.Attribute("error").Value;
                }

                ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                {
                    onValidateVersionFinished(success, errorMessage);
                });
            });

            return true;
        }

        /// <summary>
        /// Progress is shown on the UI thread first; the token from ShowProgress is what
        /// HideProgress later closes.
        /// </summary>
        public override void ApplyData(object context, long resourceId, OnNewData newDataEvent, string dataType, List<XElement> parameters = null, bool allowedSilentLogOn = true)
        {
            ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
            {
                var token = ServiceLocator.ProgressReport.ShowProgress(context, ServiceLocator.Translation.GetString(context, "ApplyingData", "Default"), ServiceLocator.Translation.GetString(context, "PleaseWait", "Default"));
                ServiceLocator.DispatchOnUIThread.InvokeOnBackgroundThread(context, () =>
                {
                    IMobileAdapterCommand command = null;
                    // Only the "sync" data type maps to a command; any other value throws
                    // NotImplementedException on the background thread.
                    switch (dataType)
                    {
                        case "sync":
                            command = new Welbeza.Mobile.Adapter.Mockup.DataGenerator.Commands.SyncTripsScheduleCommand();
                            break;
                        default:
                            throw new NotImplementedException();
                    }


                    // The root is named after dataType, e.g. resourceId 42 gives <sync
                    // resource-id="42">, formatted invariantly. The credentials element carries
                    // AppState.ResourceId, which can differ from the resourceId argument.
                    var request = new XDocument(new XElement(dataType, new XAttribute("resource-id", resourceId.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                    request.Root.Add(new XElement("credentials",
                        new XAttribute("username", ORDServiceLocator.AppState.UserName),
                        new XAttribute("encryptedpassword", ORDServiceLocator.AppState.EncryptedPassword),
                        new XAttribute("resource-id", ORDServiceLocator.AppState.ResourceId.ToString(System.Globalization.CultureInfo.InvariantCulture))));
                    if (parameters != null)
                    {
                        // Each parameter element is appended as a child of the root, after
                        // credentials.
                        request.Root.Add(parameters);
                    }

                    var response = new XDocument(new XElement("response"));

                    command.Execute(new XDocAdapter(request), new XDocAdapter(response));
                    
                    // Waits 0 to 599 milliseconds to imitate network latency.
                    Thread.Sleep(new Random().Next(600));
                    
                    // With no handler the response is dropped and only the progress indicator is
                    // hidden.
                    if (newDataEvent == null)
                    {
                        ServiceLocator.DispatchOnUIThread.Invoke(context, () => ServiceLocator.ProgressReport.HideProgress(token));
                    }
                    else
                    {
                        ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                        {
                            string errorMessage = "";
                            bool success = false;
                            // errorMessage stays empty when success is true or no error attribute
                            // exists, so a failure without one shows an empty message.
                            if (bool.TryParse(response.Root.Attribute("success").Value, out success) && !success && response.Root.Attribute("error") != null)
                            {
                                errorMessage = response.Root.Attribute("error").Value;
                            }
                            if (!success)
                            {
                                ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                                {
                                    ServiceLocator.MessageDialog.ShowMessage(context, "", errorMessage, MessageType.Info);
                                });
                            }
                            else
                            {
                                newDataEvent(response);
                            }
                                
                            // Runs after either the dialog dispatch or the handler, so progress is
                            // hidden on both outcomes.
                            ServiceLocator.ProgressReport.HideProgress(token);
                        });
                    }
                });
            });
        }
    }
}
