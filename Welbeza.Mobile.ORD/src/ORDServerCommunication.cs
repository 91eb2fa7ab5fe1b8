/*
 * Sends the mobile app's requests to a remote app service and passes each result back through a
 * callback, not through a return value. ValidateUser, ValidateVersion, ApplyData and
 * ApplyDataOnBackground first check network reachability, and some fall back to offline use when
 * app state already holds a resource id above zero. When online, GetInvoker formats URIString with
 * the domain and environment, reuses or replaces the cached endpoint, and gets an invoker. The
 * invoker runs a lambda that subscribes to the client's Completed event before starting the async
 * call. Sync, GPSUpdates and SendMessage turn view-model data into XML parameter lists and pass
 * them to ApplyData or ApplyDataOnBackground, which wrap them with the stored session info under a
 * root named after the data type.
 */
using System;
using System.ServiceModel;
using Welbeza.Mobile.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using Welbeza.Mobile.ORD.ViewModels;
using System.Globalization;

namespace Welbeza.Mobile.ORD
{
    /// <summary>
    /// One instance shares a single cached endpoint across all its calls, so URIString must be set
    /// before the first online request, because GetInvoker formats it on every call.
    /// </summary>
    public class ORDServerCommunication : IORDMobileServerCommunication
    {
        /// <summary>
        /// Built lazily by GetInvoker and replaced only when the newly formatted address text
        /// differs from the cached endpoint's original string.
        /// </summary>
        private EndpointAddress endpointAddress = null;

        /// <summary>
        /// A change here takes effect on the next request, because GetInvoker compares each freshly
        /// formatted address with the cached endpoint.
        /// </summary>
        public String URIString { get; set; }

        #region IORDMobileServerCommunication Members

        /// <summary>
        /// Online, the bool returned is whatever InvokeDependingOnUI returns; the validation
        /// outcome reaches the caller only through onValidateUserFinished, together with the ids
        /// and the session-info element.
        /// </summary>
        public virtual bool ValidateUser(object context, string userName, string encryptedPassword, string domain, string environment, bool createACSession, OnValidateUserFinished onValidateUserFinished, bool ignoreSSLErrors, bool invokeOnBackground)
        {
            // These locals are captured by the handler lambdas below, so the reply and error
            // handlers write into them and the dispatched callback reads whatever they hold at
            // that moment.
            bool success = false;
            string errorMessage = null;
            // -1 marks an id that was never obtained. The online no-session path and failed
            // replies leave userId and resourceId at this value.
            long userId = -1;
            long resourceId = -1;
            XElement sessionInfo = null;

            if (!ServiceLocator.NetworkConnectivity.IsNetworkReachable(context))
            {
                // With no network, sign-in succeeds offline only when a resource id above zero is
                // already stored from an earlier login; otherwise the user gets a no-internet
                // message.
                if (ORDServiceLocator.AppState.ResourceId>0)
                {
                    success = true;
                    // Only this class's offline branches write OfflineUsage, and each of them sets
                    // it to true. Nothing in this file ever sets it back to false.
                    ORDServiceLocator.AppState.OfflineUsage = true;
                    // The offline result reuses the user and resource ids cached in app state by
                    // earlier work, so the caller sees the same ids as in its last online session.
                    userId = ORDServiceLocator.AppState.UserId;
                    resourceId = ORDServiceLocator.AppState.ResourceId;
                }
                else
                {
                    // This translation key differs from the one ValidateVersion uses for the same
                    // no-network case.
                    errorMessage = ServiceLocator.Translation.GetString(context, "NoInternetAccess");
                }
                // The callback is always dispatched to the UI thread, even on the offline path, so
                // callers receive one result whichever branch is taken.
                ServiceLocator.DispatchOnUIThread.Invoke(context, () => onValidateUserFinished(success, errorMessage, userId, resourceId, sessionInfo));

                // In the offline branch the return value matches the success flag handed to the
                // callback.
                return success;
            }

            // The translated text becomes the invoker's progress title. Domain and environment
            // come from the caller here, not from app state as in ApplyData.
            var invoker = GetInvoker(context, domain, environment, ServiceLocator.Translation.GetString(context, "ValidatingCredentials"));
                
            // ignoreSSLErrors and invokeOnBackground are passed straight through. The lambda
            // receives the invoker, the service client and an error context that must be handed
            // back to HandleReply.
            return invoker.InvokeDependingOnUI(ignoreSSLErrors, invokeOnBackground,
                    (IWebServiceInvoker inv, ORDAppServiceClient client, object errorContext) =>
                    {
                        // The Completed handler is attached before ValidateUserAsync starts the
                        // call below, so the completion event cannot fire before anyone is
                        // listening.
                        client.ValidateUserCompleted +=
                            (object o, ValidateUserCompletedEventArgs args) =>
                            {
                                // The client is closed, or aborted on error, before the reply is
                                // handled so the channel is released even if the handler throws.
                                CloseClientGracefully(client, args);
                                // HandleReply takes a selector for the raw result, a handler for
                                // the reply as an XDocument, an error handler that receives the
                                // error text and an authentication flag, and the error context.
                                inv.HandleReply(
                                    args,
                                    (AsyncCompletedEventArgs a) => args.Result,
                                    (XDocument doc) =>
                                        {
                                            try
                                            {
                                                // Without a session request, any successful reply
                                                // counts as valid and no ids are parsed, so userId
                                                // and resourceId stay -1.
                                                if (!createACSession)
                                                {
                                                    success = true;
                                                }
                                                else
                                                {
                                                    // The returned session-info element goes to the
                                                    // callback. ApplyData's silent login stores it in
                                                    // AppState.SessionInfo, and every later data request
                                                    // then embeds it in its request document.
                                                    sessionInfo = doc.Root.Element("session-info");
                                                    if (sessionInfo == null)
                                                    {
                                                        // Exceptions thrown here are caught below, and their
                                                        // translated text becomes the callback's error
                                                        // message.
                                                        throw new Exception(ServiceLocator.Translation.GetString(context, "SessionInfoNotReceivedLabelText"));
                                                    }

                                                    if (sessionInfo.Attribute("resource-id") == null)
                                                    {
                                                        // The translated AttributeNotReceived text is a
                                                        // format string that gets the attribute's display
                                                        // name as its argument.
                                                        throw new Exception(String.Format(ServiceLocator.Translation.GetString(context, "AttributeNotReceived"), "Resource Id"));
                                                    }

                                                    if (sessionInfo.Attribute("user-id") == null)
                                                    {
                                                        throw new Exception(String.Format(ServiceLocator.Translation.GetString(context, "AttributeNotReceived"), "User Id"));
                                                    }

                                                    // Both ids must parse as Int64 for success; an
                                                    // unparsable value leaves success false with no
                                                    // error message, and the callback still fires from
                                                    // the finally block.
                                                    if (Int64.TryParse(sessionInfo.Attribute("resource-id").Value, out resourceId)
                                                        && Int64.TryParse(sessionInfo.Attribute("user-id").Value, out userId))
                                                    {
                                                        // With resource-id "12" and user-id "7", both values
                                                        // parse and the callback gets 12 and 7. With user-id
                                                        // "x", resourceId is still 12, TryParse sets userId
                                                        // to 0 and success stays false. If resource-id fails
                                                        // first, resourceId becomes 0 and userId keeps -1.
                                                        success = true;
                                                    }


                                                    // LoggedIn is set only on the session path. When no
                                                    // session is requested, the shared login flag is
                                                    // left untouched.
                                                    if (success && sessionInfo != null)
                                                    {
                                                        ORDServiceLocator.AppState.LoggedIn = true;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                success = false;
                                                // userId and resourceId are not reset here, so the
                                                // callback may still carry ids parsed before the
                                                // exception was thrown.
                                                errorMessage = ex.Message;
                                            }
                                            finally
                                            {
                                                // The finally block guarantees exactly one callback
                                                // for a received reply, whether parsing succeeded,
                                                // failed silently or threw.
                                                ServiceLocator.DispatchOnUIThread.Invoke(context, () => onValidateUserFinished(success, errorMessage, userId, resourceId, sessionInfo));
                                            }
                                        },
                                    (string error, bool authenticationError) =>
                                        {
                                            // On a call failure, a lost network with a previously
                                            // known resource counts as an offline success using
                                            // the cached user and resource ids; any other failure
                                            // reports the error with success still false.
                                            if (!ServiceLocator.NetworkConnectivity.IsNetworkReachable(context) && ORDServiceLocator.AppState.ResourceId>0)
                                            {
                                                success = true;
                                                userId = ORDServiceLocator.AppState.UserId;
                                                resourceId = ORDServiceLocator.AppState.ResourceId;
                                                ORDServiceLocator.AppState.OfflineUsage = true;
                                            }

                                            // The handler's error text is passed rather than
                                            // errorMessage, so an offline success reported from
                                            // here still carries the original failure text.
                                            ServiceLocator.DispatchOnUIThread.Invoke(context, () => onValidateUserFinished(success, error, userId, resourceId, sessionInfo));
                                        },
                                    errorContext);
                            };

                        // createACSession is sent to the server and also decides which reply
                        // branch runs above. The current language code travels with the
                        // credentials.
                        client.ValidateUserAsync(userName, encryptedPassword, createACSession, ServiceLocator.Translation.GetLanguageCode());
                    });
        }

        /// <summary>
        /// The version check reports the server's success attribute and any error attribute. When
        /// offline it reuses ValidateUser's rule of a stored resource id above zero.
        /// </summary>
        public virtual bool ValidateVersion(object context, string domain, string environment, bool ignoreSSLErrors, OnCommandFinished onValidateVersionFinished)
        {
            bool success = false;
            string errorMessage = null;

            if (!ServiceLocator.NetworkConnectivity.IsNetworkReachable(context))
            {
                ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                        {
                            // The offline decision is made inside the dispatched action rather
                            // than before it, as ValidateUser does.
                            if (ORDServiceLocator.AppState.ResourceId>0)
                            {
                                success = true;
                                ORDServiceLocator.AppState.OfflineUsage = true;
                                onValidateVersionFinished(success, errorMessage);
                            }
                            else
                            {
                                // This key differs from ValidateUser's NoInternetAccess key, so
                                // the two offline failures can show different texts.
                                errorMessage = ServiceLocator.Translation.GetString(context, "NoInternetAccessLabelText");
                                onValidateVersionFinished(success, errorMessage);
                            }
                        });

                // success is written only inside the dispatched action, so this return reflects
                // that decision only if Invoke runs the action before returning.
                return success;
            }

            var invoker = GetInvoker(context, domain, environment, ServiceLocator.Translation.GetString(context, "ValidatingVersion"));

            // invokeOnBackground is always false for the version check, unlike ValidateUser, where
            // the caller chooses.
            return invoker.InvokeDependingOnUI(ignoreSSLErrors, false,
                    (IWebServiceInvoker inv, ORDAppServiceClient client, object errorContext) =>
                    {
                        client.ValidateVersionCompleted +=
                            (object o, ValidateVersionCompletedEventArgs args) =>
                            {
                                CloseClientGracefully(client, args);
                                inv.HandleReply(
                                    args,
                                    (AsyncCompletedEventArgs a) => args.Result,
                                    (XDocument doc) =>
                                        {
                                            // The reply is parsed inside a UI-thread dispatch, and
                                            // from there the callback is dispatched a second time.
                                            ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                                            {
                                                // A missing or unparsable success attribute leaves
                                                // success false; any error text from the server is
                                                // passed through unchanged.
                                                if (doc.Root.Attribute("success") != null)
                                                {
                                                    // Boolean.TryParse ignores case, so "true" and
                                                    // "True" both give success. Any other text, for
                                                    // example "yes", makes TryParse fail and leaves
                                                    // success false.
                                                    Boolean.TryParse(doc.Root.Attribute("success").Value, out success);
                                                }

                                                if (doc.Root.Attribute("error") != null)
                                                {
                                                    errorMessage = doc.Root.Attribute("error").Value;
                                                }
                                                ServiceLocator.DispatchOnUIThread.Invoke(context, () => onValidateVersionFinished(success, errorMessage));
                                            });
                                        },
                                    (string error, bool authenticationError) =>
                                        {
                                            ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                                            {
                                                // This is the same offline fallback as
                                                // ValidateUser's error path. The callback reports
                                                // true but still receives the error text.
                                                if (!ServiceLocator.NetworkConnectivity.IsNetworkReachable(context) && ORDServiceLocator.AppState.ResourceId>0)
                                                {
                                                    ORDServiceLocator.AppState.OfflineUsage = true;
                                                    onValidateVersionFinished(true, error);
                                                }
                                                else
                                                    onValidateVersionFinished(false, error);
                                            });
                                        },
                                    errorContext);
                            };

                        // The version is formatted with the invariant culture so the decimal
                        // separator does not depend on the device locale.
                        var doc = new XDocument(
                                    new XElement("retrieve-version",
                                        new XAttribute("app-version-id", Version.VersionNumber.ToString(CultureInfo.InvariantCulture)),
                                        new XAttribute("languagecode", ServiceLocator.Translation.GetLanguageCode())));

                        // The request is a single retrieve-version element with no children, sent
                        // as its XML string.
                        client.ValidateVersionAsync(doc.ToString());
                    });
        }

        /// <summary>
        /// The generic foreground request. The callback receives the reply document, or null when
        /// offline or when the failure carries no message. newDataEvent may be null, and every call
        /// to it is guarded.
        /// </summary>
        public virtual void ApplyData(object context, long resourceId, OnNewData newDataEvent, string dataType, List<XElement> parameters = null, bool allowedSilentLogOn = true)
        {
            if (!ServiceLocator.NetworkConnectivity.IsNetworkReachable(context))
            {
                ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                {
                    // Offline, the flag is set and the caller receives a null document on the UI
                    // thread instead of an error.
                    ORDServiceLocator.AppState.OfflineUsage = true;

                    if (newDataEvent != null)
                        newDataEvent(null);
                });

                return;
            }

            // Domain, environment and the SSL setting come from app state, so they must have been
            // stored, for example after a login, before data calls can reach the right endpoint.
            var invoker = GetInvoker(context, ORDServiceLocator.AppState.Domain,
                                                        ORDServiceLocator.AppState.Environment, 
                                                        ServiceLocator.Translation.GetString(context, "ApplyingData"));
            
            // invokeOnBackground is false here, while ApplyDataOnBackground passes true.
            invoker.InvokeDependingOnUI(ORDServiceLocator.AppState.IgnoreSSLErrors, false,
                    (IWebServiceInvoker inv, ORDAppServiceClient client, object errorContext) =>
                    {
                        client.ApplyDataCompleted +=
                            (object o, ApplyDataCompletedEventArgs args) =>
                            {
                                CloseClientGracefully(client, args);
                                inv.HandleReply(
                                    args,
                                    (AsyncCompletedEventArgs a) => args.Result,
                                    (XDocument doc) =>
                                    {
                                        if (newDataEvent != null)
                                        {
                                            // The document is delivered on the UI thread. With a
                                            // null callback, a successful reply is simply dropped.
                                            ServiceLocator.DispatchOnUIThread.Invoke(context, () => newDataEvent(doc));
                                        }
                                    },
                                    (string error, bool authenticationError) =>
                                    {
                                        // Only authentication errors trigger the silent login, and
                                        // only while allowedSilentLogOn is true. The retry passes
                                        // !allowedSilentLogOn, which is false, so a second
                                        // authentication failure falls through to the normal error
                                        // handling and the loop stops after one retry.
                                        if (authenticationError && allowedSilentLogOn)
                                        {
                                            //Try with silent login...
                                            ValidateUser(context,
                                                ORDServiceLocator.AppState.UserName,
                                                ORDServiceLocator.AppState.EncryptedPassword,
                                                ORDServiceLocator.AppState.Domain,
                                                ORDServiceLocator.AppState.Environment, true,
                                                (success, err, userId, resId, sessionInfo) =>
                                                {
                                                    if (success)
                                                    {
                                                        //Store information.
                                                        ORDServiceLocator.AppState.SessionInfo = sessionInfo;

                                                        //Retry the initial operation (DataType) 
                                                        ApplyData(context, resId, newDataEvent, dataType, parameters, !allowedSilentLogOn);
                                                    }
                                                    else
                                                    {
                                                        // When the silent login fails, only a dialog with
                                                        // the login error is shown. The original caller's
                                                        // newDataEvent is never invoked on this path.
                                                        ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                                                                                             {
                                                        ServiceLocator.MessageDialog.ShowMessage(context,
                                                                                 "",
                                                                                 err,
                                                                                 MessageType.OK,
                                                                                 null);
                                                                                             }
                                                                                 );
                                                    }
                                                }, true, true);
                                            // Returning here keeps the authentication failure from
                                            // also reaching the generic error handling below.
                                            return;
                                        }

                                        ServiceLocator.DispatchOnUIThread.Invoke(context, () =>
                                        {
                                            // With no network but a known resource, the failure is
                                            // treated as offline use and the caller gets a null
                                            // document to continue with local data.
                                            if (!ServiceLocator.NetworkConnectivity.IsNetworkReachable(context) && ORDServiceLocator.AppState.ResourceId>0)
                                            {
                                                ORDServiceLocator.AppState.OfflineUsage = true;

                                                if (newDataEvent != null)
                                                    newDataEvent(null);
                                                return;
                                            }

                                            // An empty error string means a failure without a
                                            // message; the caller then gets a null document
                                            // instead of a dialog.
                                            if (error != String.Empty)
                                            {
                                                // When the error text is non-empty, only the dialog
                                                // appears and newDataEvent never fires, so callers
                                                // waiting on the callback get no result.
                                                ServiceLocator.MessageDialog.ShowMessage(context,
                                              "",
                                              error,
                                              MessageType.OK,
                                              null);
                                            }
                                            else
                                            {
                                                if (newDataEvent != null)
                                                    newDataEvent(null);
                                            }
                                        });
                                    },
                                    errorContext);

                            };

                        
                        // The root element takes the data type as its name, so Sync produces a
                        // sync root and SendMessage a message root.
                        var doc = new XDocument(new XElement(dataType));
                        // The stored session-info element is added first so the server sees the
                        // session before any parameters. When SessionInfo is null, XContainer.Add
                        // ignores it and the request goes out without a session.
                        doc.Root.Add(ORDServiceLocator.AppState.SessionInfo);
                        if (parameters != null)
                        {
                            // Each element in the list is added as a child of the root in list
                            // order. Null entries, as SendMessage can supply, are skipped by
                            // XContainer.Add.
                            doc.Root.Add(parameters);
                        }

                        client.ApplyDataAsync(doc.ToString());
                    });
        }

        /// <summary>
        /// A fire-and-forget variant with no offline fallback and no silent login. The
        /// authentication flag is ignored by its error handler, and allowedSilentLogOn is never
        /// read.
        /// </summary>
        public virtual void ApplyDataOnBackground(object context, OnNewData newDataEvent, string dataType, List<XElement> parameters = null, bool allowedSilentLogOn = true)
        {
            if (!ServiceLocator.NetworkConnectivity.IsNetworkReachable(context))
            {
                // Background calls are silently dropped without a network; no callback fires and
                // the offline flag is not set.
                return;
            }

            // An empty progress title is passed, because this request runs on a background thread.
            var invoker = GetInvoker(context, ORDServiceLocator.AppState.Domain,
                                                        ORDServiceLocator.AppState.Environment,
                                                        "");

            // true selects background invocation for this request.
            invoker.InvokeDependingOnUI(ORDServiceLocator.AppState.IgnoreSSLErrors, true,
                    (IWebServiceInvoker inv, ORDAppServiceClient client, object errorContext) =>
                    {
                        client.ApplyDataCompleted +=
                            (object o, ApplyDataCompletedEventArgs args) =>
                            {
                                CloseClientGracefully(client, args);
                                inv.HandleReply(
                                    args,
                                    (AsyncCompletedEventArgs a) => args.Result,
                                    (XDocument doc) =>
                                    {
                                        // The reply is handed to the callback on a background
                                        // thread, unlike ApplyData, which dispatches to the UI
                                        // thread.
                                        ServiceLocator.DispatchOnUIThread.InvokeOnBackgroundThread(context, () =>
                                        {
                                            if (newDataEvent != null)
                                                newDataEvent(doc);
                                        });
                                    },
                                    (string error, bool authenticationError) =>
                                    {
                                        // Background failures show no dialog; the callback gets
                                        // null only when the error text is empty, and is not
                                        // called at all otherwise.
                                        if (error == String.Empty &&  newDataEvent != null)
                                                newDataEvent(null);
                                    },
                                    errorContext);

                            };


                        // The request is built the same way as in ApplyData, so both send
                        // identical documents for the same data type and parameters.
                        var doc = new XDocument(new XElement(dataType));
                        // The stored session-info element is added first so the server sees the
                        // session before any parameters. When SessionInfo is null, XContainer.Add
                        // ignores it and the request goes out without a session.
                        doc.Root.Add(ORDServiceLocator.AppState.SessionInfo);
                        if (parameters != null)
                        {
                            doc.Root.Add(parameters);
                        }

                        client.ApplyDataAsync(doc.ToString());
                    });
        }
        
        #endregion

        #region Private methods

        /// <summary>
        /// Returns an invoker bound to the cached endpoint, rebuilding that endpoint first if the
        /// formatted address has changed.
        /// </summary>
        private IWebServiceInvoker GetInvoker(object context, string domain, string environment, string progressTitle)
        {
            var dom = domain;
            if ((dom == null) || dom.Equals(""))
            {
                // An empty or null domain is replaced so the formatted URI is still well
                // formed; the call then fails at the network level instead of at address
                // construction.
                dom = "dummy.org"; // Non-existent domain
            }
            // The endpoint is cached and built again when the domain or environment changes.
            // URIString is a format string taking the domain as {0} and the environment as {1}.
            var address = string.Format(URIString, dom, environment);
            // The comparison is on the exact original text, so any difference in the formatted
            // address, even in letter case, replaces the cached endpoint.
            if (endpointAddress == null || endpointAddress.Uri.OriginalString != address)
            {
                endpointAddress = new EndpointAddress(address);
            }

            // The factory is called on every request; only the endpoint object is reused between
            // calls.
            return ORDServiceLocator.WebServiceInvokerFactory.CreateWebServiceInvoker(context, endpointAddress, progressTitle);
        }

        #endregion
  
        /// <summary>
        /// Builds the nested trips, trip, stops, stop, orders, order and realized-amounts elements
        /// from the changed trips, then sends them as a sync request in the foreground or
        /// background.
        /// </summary>
        public void Sync(object context, bool onBackground, ViewModelObservableCollection<TripInfo> changedTrips, OnNewData newDataEvent)
        {
            List<XElement> parameters = new List<XElement>();
            XElement tripsElement = null;

            // An empty or null trip list still sends a sync request, just with no trips element,
            // so the server can return fresh data.
            if (changedTrips != null && changedTrips.Count > 0)
            {
                // The trips element joins the parameter list before it is filled. If no trip has
                // changed stops, an empty trips element is still sent.
                tripsElement = new XElement("trips");
                parameters.Add(tripsElement);
                
                foreach (TripInfo trip in changedTrips)
                {
                    // Only trips with changed stops are written; trips without them are skipped
                    // entirely, not sent as empty trip elements.
                    if (trip.ChangedStops != null && trip.ChangedStops.Count > 0)
                    {
                        // Every trip carries the same driver and truck names from app state.
                        // Numbers use the invariant culture, so 12.5 kilometers is written as 12.5
                        // on any device locale.
                        XElement tripElement = new XElement("trip",
                            new XAttribute("id-trip", trip.IdTrip.ToString(CultureInfo.InvariantCulture)),
                            new XAttribute("driver-name", ORDServiceLocator.AppState.DriverName ),
                            new XAttribute("truck-name", ORDServiceLocator.AppState.TruckName ),
                            new XAttribute("kilometers", trip.Kilometers.ToString(CultureInfo.InvariantCulture)),
                            new XAttribute("maintenance-time", trip.MaintenanceTime.ToString(CultureInfo.InvariantCulture)),
                            new XAttribute("refuel-time", trip.ServiceTime.ToString(CultureInfo.InvariantCulture)));

                        tripsElement.Add(tripElement);

                        XElement stopsElement = new XElement("stops");
                        tripElement.Add(stopsElement);

                        foreach (StopInfo stop in trip.ChangedStops)
                        {
                            // Each changed stop is written in full. Start and finish times go
                            // through SerializeDateTime, so an unset time becomes an empty
                            // attribute value.
                            XElement stopElement = new XElement("stop",
                                new XAttribute("id-stop", stop.IdStop.ToString(CultureInfo.InvariantCulture)),
                                new XAttribute("status", stop.Status),
                                new XAttribute("name", stop.StopKind),
                                new XAttribute("start-time", SerializeDateTime( stop.StartTime)),
                                new XAttribute("finish-time", SerializeDateTime(stop.FinishTime)),
                                new XAttribute("helpers", stop.PeopleNeeded),
                                new XAttribute("waiting-time", stop.Duration),
                                new XAttribute("comment", stop.Comment),
                                new XAttribute("kilometers", stop.Kilometers),
                                new XAttribute("external-id", stop.ExternalId));

                            stopsElement.Add(stopElement);

                            // An orders element is added to every stop, even when none of its
                            // orders qualify and it stays empty.
                            XElement orders = new XElement("orders");
                            stopElement.Add(orders);

                            foreach (var order in stop.Orders)
                            {
                                // Orders without a selected amount are left out, so only orders
                                // the driver acted on are uploaded.
                                if (order.SelectedAmount != null)
                                {
                                    // Refused uses bool's ToString, so it is written as True or
                                    // False.
                                    XElement orderElement = new XElement("order",
                                                                        new XAttribute("id-order", order.IdOrder.ToString(CultureInfo.InvariantCulture)),
                                                                        new XAttribute("comment", order.Comment),
                                                                        new XAttribute("refused", order.Refused.ToString()));

                                    XElement amountsElement = new XElement("realized-amounts");
                                    // Every amount of a qualifying order is written, each with its
                                    // unit id. No amounts are filtered out.
                                    foreach (var orderAmount in order.Amounts)
                                    {
                                        amountsElement.Add(new XElement("order-amount",
                                                                        new XAttribute("realized-amount", orderAmount.RealizedAmount),
                                                                        new XAttribute("unit-id", orderAmount.UnitId)));
                                    }
                                    orderElement.Add(amountsElement);

                                    orders.Add(orderElement);
                                }
                            }
                        }
                    }
                }
            }
        
            // The background sync passes a null callback, so any reply data is discarded and only
            // the upload takes effect.
            if( ! onBackground)
                ApplyData(context, ORDServiceLocator.AppState.ResourceId, newDataEvent, "sync", parameters);
            else
                ApplyDataOnBackground(context, null, "sync", parameters);
        }

        /// <summary>
        /// Sends one location as a gpsupdates request, always through the background path. Without
        /// a network the update is dropped with no callback.
        /// </summary>
        public void GPSUpdates(object context, LocationInfo location, OnNewData newDataEvent)
        {
            List<XElement> parameters = new List<XElement>();
            XElement gpsElement = null;

            // A null location still sends a gpsupdates request with no parameters.
            if ( location != null)
            {
                gpsElement = new XElement("gps-updates");

                parameters.Add(gpsElement);

                XElement locationElement = new XElement("location",
                        new XAttribute("coordinatesystem", string.IsNullOrEmpty(location.CoordinateSystem) ? "Standard" : location.CoordinateSystem),
                        new XAttribute("latitude", location.Latitude.ToString(CultureInfo.InvariantCulture)),
                        new XAttribute("longitude", location.Longitude.ToString(CultureInfo.InvariantCulture)),
                        new XAttribute("time", SerializeDateTime( location.Time)),
                        new XAttribute("comment", location.Comment),
                        new XAttribute("activity", "Travel")
                    );

                gpsElement.Add(locationElement);
            }

            // The caller's newDataEvent receives the reply on a background thread, not on the UI
            // thread.
            ApplyDataOnBackground(context, newDataEvent, "gpsupdates", parameters);
        }

        /// <summary>
        /// Sends one message with a title and description through the foreground ApplyData path, so
        /// failures can show a dialog or trigger a silent login.
        /// </summary>
        public void SendMessage(object context, MessageInfo message, OnNewData newDataEvent)
        {
            List<XElement> parameters = new List<XElement>();
            XElement messageElement = null;

            if (message!=null)
            {
                messageElement= new XElement("message",
                                new XAttribute("title", message.Title),
                                new XAttribute("description", message.Description ));
            }

            // A null message is added as null, which XContainer.Add ignores, so the request
            // carries only the session.
            parameters.Add(messageElement);
            ApplyData(context, ORDServiceLocator.AppState.ResourceId, newDataEvent, "message", parameters);
        }

        /// <summary>
        /// A holder for the shared timestamp format used by SerializeDateTime.
        /// </summary>
        public class DateTimeConversionUtilities
        {
            /// <summary>
            /// The field is public, static and writable, so changing it changes every timestamp
            /// this class sends. fff gives milliseconds and K the offset.
            /// </summary>
            public static string isoMSecsFormat = "yyyy-MM-ddTHH:mm:ss.fffK";
        }

        /// <summary>
        /// Converts to UTC and formats with milliseconds and offset, for example 2:30:05.250 pm at
        /// UTC+2 becomes 12:30:05.250 with a +00:00 suffix. Any value on the DateTime.MinValue day,
        /// which marks an unset time, serializes as an empty string.
        /// </summary>
        public static string SerializeDateTime(DateTime value)
        {
            if (value.Date == DateTime.MinValue.Date)
            {
                return string.Empty;
            }
            
            // ToUniversalTime treats a value of Unspecified kind as local time. The DateTimeOffset
            // built from the UTC value has a zero offset, which K prints as +00:00.
            return new DateTimeOffset(value.ToUniversalTime()).ToString(DateTimeConversionUtilities.isoMSecsFormat);
        }
        

        #region Generic code to call on Callbacks to close comunication.

        /// <summary>
        /// Aborts instead of closing after an errored call, because Close on a faulted channel
        /// throws. Communication and timeout failures while closing are absorbed by aborting; any
        /// other exception aborts and is rethrown.
        /// </summary>
        private static void CloseClientGracefully(ICommunicationObject client, AsyncCompletedEventArgs args)
        {
            try
            {
                // The null guard returns quietly, so a missing client or missing event args cause
                // no close at all.
                if (client == null || args == null)
                {
                    return;
                }

                // An errored call is aborted, and a successful one is closed normally.
                if (args.Error != null)
                {
                    client.Abort();
                }
                else
                {
                    client.Close();
                }
            }
            catch (CommunicationException)
            {
                if (client != null)
                {
                    client.Abort();
                }
            }
            catch (TimeoutException)
            {
                if (client != null)
                {
                    client.Abort();
                }
            }
            catch (Exception)
            {
                if (client != null)
                {
                    client.Abort();
                }

                // A rethrown exception escapes the Completed handler before HandleReply runs, so
                // no callback fires for that reply.
                throw;
            }
        }

        #endregion

    }
}
