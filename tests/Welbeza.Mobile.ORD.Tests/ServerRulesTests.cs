/*
 * Tests the app's server plumbing in this process on the shared Phone host. It covers how an
 * invoker's HandleReply sorts a reply into a document or an error, which address each call goes
 * to, what a successful upload removes, how a sync reply is stored and what a sync uploads. Rather
 * than using a network, tests swap ORDServiceLocator's invoker factory or server communication for
 * recorders. These keep the address, or the uploaded XML and the reply callback, and a test then
 * calls that callback by hand. Each swap is undone in finally, because the locator and database
 * are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml.Linq;
using Android.App;
using Android.Host;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.DataServices;
using Welbeza.Mobile.ORD.ViewModels;
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// How the app reads the server's replies and what it uploads, in the app on the phone stand-in.
    /// </summary>
    public class ServerRulesTests
    {
        public ServerRulesTests()
        {
            Device.Boot();
        }

        /// <summary>What HandleReply hands on for a reply: the document, or the error and whether a new sign-in is needed.</summary>
        private static string Reply(string xml, Exception error = null)
        {
            var invoker = new WebServiceInvokerFactory().CreateWebServiceInvoker(null, new EndpointAddress("https://localhost:8001/CAIS/ORDApp/Test/SOAP11"), "");
            invoker.InvokeDependingOnUI(true, true, null);
            // Stays "nothing" when neither handler is called.
            string outcome = "nothing";
            // The args carry the xml as the single result together with the given error, and the
            // selector casts them back to read Result. The reply handler records the root name,
            // and the error handler records the message plus " (sign in)" when a new log-on is
            // asked for, so each case becomes one comparable string.
            invoker.HandleReply(new ApplyDataCompletedEventArgs(new object[] { xml }, error, false, null), a => ((ApplyDataCompletedEventArgs)a).Result,
                doc => outcome = "reply " + doc.Root.Name, (message, needLogOn) => outcome = "error " + message + (needLogOn ? " (sign in)" : ""), null);
            return outcome;
        }

        [Fact]
        public void RepliesAreReadBySuccessErrorAndAuthenticationError()
        {
            // As checked: success True gives the document. success False gives its error, or
            // "Unknown error" when none is set. authentication-error True gives its message and
            // asks for sign-in, authentication-error False alone passes, and a bare error
            // attribute is an error.
            Assert.Equal("reply response", Reply("<response success=\"True\" />"));
            Assert.Equal("error Busy", Reply("<response success=\"False\" error=\"Busy\" />"));
            Assert.Equal("error Unknown error", Reply("<response success=\"False\" />"));
            Assert.Equal("error Expired (sign in)", Reply("<response authentication-error=\"True\" authentication-error-message=\"Expired\" />"));
            Assert.Equal("reply response", Reply("<response authentication-error=\"False\" />"));
            Assert.Equal("error Down", Reply("<response error=\"Down\" />"));

            // A CommunicationException is reported as unreachable and sets
            // ServerConnectionErrorOnLastSync. The flag is reset here because the state is shared,
            // and the certificate validation callback must be null afterwards.
            ORDServiceLocator.AppState.LoggedIn = false;
            Assert.Equal("error The server could not be reached.", Reply(null, new CommunicationException("refused")));
            Assert.True(ORDServiceLocator.AppState.ServerConnectionErrorOnLastSync);
            ORDServiceLocator.AppState.ServerConnectionErrorOnLastSync = false;
            Assert.Null(ServicePointManager.ServerCertificateValidationCallback);
        }

        /// <summary>Gives the address of each call and invokes nothing.</summary>
        private class EndpointRecorder : IWebServiceInvokerFactory, IWebServiceInvoker
        {
            /// <summary>
            /// Every address asked of the factory, in call order. Returning this from the factory
            /// makes the recorder its own invoker.
            /// </summary>
            public readonly List<string> Addresses = new List<string>();

            public IWebServiceInvoker CreateWebServiceInvoker(object context, EndpointAddress ed, string progressTitle)
            {
                // OriginalString keeps the address as it was built, so it can be compared with the
                // exact formatted text.
                Addresses.Add(ed.Uri.OriginalString);
                return this;
            }

            public bool InvokeDependingOnUI(bool ignoreSSLErrors, bool invokeOnBackground, InvokeWebMethodEvent invokeWebMethod)
            {
                // Invokes no web method, so no request is ever made.
                return false;
            }

            public void HandleReply(AsyncCompletedEventArgs returnArgs, RetrieveResultFromArgs retrieveResultFromArgs, HandleReplyEvent handleReply, HandleErrorEvent handleError, object errorContext)
            {
            }
        }

        [Fact]
        public void EachCallGoesToTheServerAndEnvironmentItIsGiven()
        {
            var factory = ORDServiceLocator.WebServiceInvokerFactory;
            var recorder = new EndpointRecorder();
            ORDServiceLocator.WebServiceInvokerFactory = recorder;
            try
            {
                // One communication object is called twice with different servers. The recorded
                // addresses show that the format is filled per call, with the server as {0} and
                // Test as {1}.
                var communication = new ORDServerCommunication { URIString = "https://{0}:8001/CAIS/ORDApp/{1}/SOAP11" };
                foreach (var server in new[] { "one.example", "localhost" })
                    Phone.RunOnMain(() => communication.ValidateVersion(new Activity(), server, "Test", false, (s, e) => { }));

                Assert.Equal(new[] { "https://one.example:8001/CAIS/ORDApp/Test/SOAP11", "https://localhost:8001/CAIS/ORDApp/Test/SOAP11" }, recorder.Addresses);
            }
            finally
            {
                // The shared factory is put back even when an assertion fails.
                ORDServiceLocator.WebServiceInvokerFactory = factory;
            }
        }

        private class UploadRecorder : ORDServerCommunication
        {
            /// <summary>
            /// The last upload, as an element named after the data type that wraps the parameters.
            /// </summary>
            public XElement Upload;
            public OnNewData Reply;

            /// <summary>
            /// Keeps the upload and the callback instead of sending, so a test can inspect the XML
            /// and answer whenever it chooses.
            /// </summary>
            public override void ApplyData(object context, long resourceId, OnNewData newDataEvent, string dataType, List<XElement> parameters = null, bool allowedSilentLogOn = true)
            {
                Upload = new XElement(dataType, parameters);
                Reply = newDataEvent;
            }

            public override void ApplyDataOnBackground(object context, OnNewData newDataEvent, string dataType, List<XElement> parameters = null, bool allowedSilentLogOn = true)
            {
                // Background calls are recorded the same way, with -1 as the resource id.
                ApplyData(context, -1, newDataEvent, dataType, parameters);
            }
        }

        [Fact]
        public void ASuccessfulUploadRemovesWhatItSentAndKeepsWhatCameMeanwhile()
        {
            var database = ORDServiceLocator.SQLiteDatabase;
            var communication = ORDServiceLocator.ORDMobileServerCommunication;
            var recorder = new UploadRecorder();
            var success = XDocument.Parse("<response success=\"True\" />");
            ORDServiceLocator.ORDMobileServerCommunication = recorder;
            ORDServiceLocator.AppState.OfflineUsage = false;
            try
            {
                // A fix is saved and sent, then a newer one is saved before the reply. After the
                // success reply only the newer one (52.2) is left, so the reply removes just what
                // the upload held.
                database.SaveLocation(new LocationInfo { Id = 1, Latitude = 52.1, Time = new DateTime(2026, 1, 2, 8, 0, 0) });
                new LocationDataService().SendGPSUpdates(null);
                database.SaveLocation(new LocationInfo { Id = 1, Latitude = 52.2, Time = new DateTime(2026, 1, 2, 8, 1, 0) });
                recorder.Reply(success);
                Assert.Equal(52.2, database.GetLocation().Latitude);

                // Messages follow the same pattern. "Late" is uploaded, "Later" arrives before the
                // reply, and only "Later" remains.
                database.SaveMessage(new MessageInfo { Title = "Late", CreatedDate = new DateTime(2026, 1, 2, 8, 0, 0) });
                new MessagesDataService().SendMessage(null);
                Assert.Equal("Late", (string)recorder.Upload.Element("message").Attribute("title"));
                database.SaveMessage(new MessageInfo { Title = "Later", CreatedDate = new DateTime(2026, 1, 2, 8, 1, 0) });
                recorder.Reply(success);
                Assert.Equal(new[] { "Later" }, database.Table<MessageInfo>().ToList().Select(m => m.Title));
            }
            finally
            {
                ORDServiceLocator.ORDMobileServerCommunication = communication;
                // The tables are emptied in finally so later tests in the process see no leftover
                // rows.
                database.DeleteAllLocations();
                database.DeleteAllMessages();
            }
        }

        [Fact]
        public void ASyncReplyIsSavedWithEmptyCoordinatesAndAmountsWhoseKeysJoinAlike()
        {
            // Each order is a deliver order with one kg amount of 5. The ids 23 and 3 with unit
            // ids 1 and 12 give the same digits when a unit id and an order id are written side by
            // side (1 23 and 12 3), and each order must still get back only its own amount.
            XElement Order(string id, string unitId) => new XElement("order", new XAttribute("id-order", id), new XAttribute("action-kind", "deliver"),
                new XAttribute("order-number", "N"), new XAttribute("client-name", "C"), new XAttribute("product", "P"), new XAttribute("tactical-start", ""),
                new XAttribute("action-kind-name", "K"), new XAttribute("sorting-key", "1"), new XAttribute("comment", ""),
                new XElement("amount-unit", new XAttribute("unit-id", unitId), new XAttribute("agreed-amount", "5"), new XAttribute("unit-code", "kg"), new XAttribute("unit-name", "kilograms")));
            // Apart from the id, every stop attribute is an empty string, including longitude and
            // latitude.
            var stop = new XElement("stop", new XAttribute("id-stop", "9101"), Order("23", "1"), Order("3", "12"),
                ("address-code address-name street-name door-number city-name phone-number phone-number-second appointment-start-time appointment-finish-time " +
                 "planned-start-time planned-finish-time status longitude latitude stop-comment name action-kind-name sorting-key odometer-required kilometers external-id")
                    .Split(' ').Select(name => new XAttribute(name, "")));
            var trip = new XElement("trip", new XAttribute("id-trip", "9100"), new XAttribute("trip-name", "T"), new XAttribute("earliest-start-date", ""),
                new XAttribute("latest-finish-date", ""), new XAttribute("comment", ""), new XAttribute("kilometers", ""), new XElement("stops", stop));
            var database = ORDServiceLocator.SQLiteDatabase;
            var communication = ORDServiceLocator.ORDMobileServerCommunication;
            var recorder = new UploadRecorder();
            ORDServiceLocator.ORDMobileServerCommunication = recorder;
            try
            {
                // Sync hands its callback to the recorder. That callback is then answered on the
                // main thread with a response holding the one trip.
                Phone.RunOnMain(() => new TripsDataService().Sync(new Activity(), false, DateTime.MinValue, new ViewModelObservableCollection<TripInfo>()));
                Phone.RunOnMain(() => recorder.Reply(new XDocument(new XElement("response", new XElement("trips", trip)))));

                // An empty longitude is stored as 0.
                Assert.Equal(0, database.GetStop(9101).Longitude);
                // The order keys read back carry a d after the id for these deliver orders, and
                // Single requires exactly one amount per order.
                Assert.Equal(new[] { 1, 12 }, new[] { "23d", "3d" }.Select(order => database.GetAmounts(order).Single().UnitId));
            }
            finally
            {
                ORDServiceLocator.ORDMobileServerCommunication = communication;
            }
        }

        [Fact]
        public void SyncUploadsTheChangedStopsWithTheOrdersActedOn()
        {
            // Trip 1 has one finished stop with two orders. Order 70 was refused and has a
            // realized amount, while 71 has no selected amount. Trip 2 has no changed stops.
            var finished = new StopInfo { IdStop = 7, Status = StatusType.finished, StopKind = StopKind.stop, PeopleNeeded = 2, Duration = 30, Comment = "ok", FinishTime = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc) };
            var acted = new OrderInfo { IdOrder = 70, Refused = true, Comment = "damaged" };
            acted.Amounts.Add(new OrderAmountInfo { UnitId = 30, RealizedAmount = 12.5 });
            finished.Orders.Add(acted);
            finished.Orders.Add(new OrderInfo { IdOrder = 71, SelectedAmount = null });
            var changed = new TripInfo { IdTrip = 1, Kilometers = 120, ChangedStops = new List<StopInfo> { finished } };
            var unchanged = new TripInfo { IdTrip = 2 };
            var trips = new ViewModelObservableCollection<TripInfo> { changed, unchanged };
            var recorder = new UploadRecorder();

            // Sync is called on the recorder itself, so its ApplyData override keeps the upload
            // instead of sending it.
            recorder.Sync(null, false, trips, null);

            // Single shows that only the trip with a changed stop is uploaded.
            var trip = recorder.Upload.Element("trips").Elements("trip").Single();
            Assert.Equal("1", (string)trip.Attribute("id-trip"));
            Assert.Equal("120", (string)trip.Attribute("kilometers"));
            var stop = trip.Element("stops").Element("stop");
            Assert.Equal("finished", (string)stop.Attribute("status"));
            Assert.Equal("stop", (string)stop.Attribute("name"));
            // PeopleNeeded is sent as helpers and Duration as waiting-time.
            Assert.Equal("2", (string)stop.Attribute("helpers"));
            Assert.Equal("30", (string)stop.Attribute("waiting-time"));
            // The UTC finish time is written with milliseconds and a +00:00 offset, and the unset
            // start time becomes an empty string.
            Assert.Equal("2026-01-02T03:04:05.000+00:00", (string)stop.Attribute("finish-time"));
            Assert.Equal("", (string)stop.Attribute("start-time"));
            // Only order 70 appears, and 71 is left out of the upload.
            var order = stop.Element("orders").Elements("order").Single();
            Assert.Equal("70", (string)order.Attribute("id-order"));
            Assert.Equal("True", (string)order.Attribute("refused"));
            Assert.Equal("12.5", (string)order.Element("realized-amounts").Element("order-amount").Attribute("realized-amount"));
        }
    }
}
