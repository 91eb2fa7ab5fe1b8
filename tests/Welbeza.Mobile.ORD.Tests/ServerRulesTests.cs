using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Welbeza.Mobile.Generic;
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
            string outcome = "nothing";
            invoker.HandleReply(new ApplyDataCompletedEventArgs(new object[] { xml }, error, false, null), a => ((ApplyDataCompletedEventArgs)a).Result,
                doc => outcome = "reply " + doc.Root.Name, (message, needLogOn) => outcome = "error " + message + (needLogOn ? " (sign in)" : ""), null);
            return outcome;
        }

        [Fact]
        public void RepliesAreReadBySuccessErrorAndAuthenticationError()
        {
            Assert.Equal("reply response", Reply("<response success=\"True\" />"));
            Assert.Equal("error Busy", Reply("<response success=\"False\" error=\"Busy\" />"));
            Assert.Equal("error Unknown error", Reply("<response success=\"False\" />"));
            Assert.Equal("error Expired (sign in)", Reply("<response authentication-error=\"True\" authentication-error-message=\"Expired\" />"));
            Assert.Equal("reply response", Reply("<response authentication-error=\"False\" />"));
            Assert.Equal("error Down", Reply("<response error=\"Down\" />"));

            ORDServiceLocator.AppState.LoggedIn = false;
            Assert.Equal("error The server could not be reached.", Reply(null, new CommunicationException("refused")));
            Assert.True(ORDServiceLocator.AppState.ServerConnectionErrorOnLastSync);
            ORDServiceLocator.AppState.ServerConnectionErrorOnLastSync = false;
        }

        private class UploadRecorder : ORDServerCommunication
        {
            public XElement Upload;

            public override void ApplyData(object context, long resourceId, OnNewData newDataEvent, string dataType, List<XElement> parameters = null, bool allowedSilentLogOn = true)
            {
                Upload = new XElement(dataType, parameters);
            }
        }

        [Fact]
        public void SyncUploadsTheChangedStopsWithTheOrdersActedOn()
        {
            var finished = new StopInfo { IdStop = 7, Status = StatusType.finished, StopKind = StopKind.stop, PeopleNeeded = 2, Duration = 30, Comment = "ok", FinishTime = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc) };
            var acted = new OrderInfo { IdOrder = 70, Refused = true, Comment = "damaged" };
            acted.Amounts.Add(new OrderAmountInfo { UnitId = 30, RealizedAmount = 12.5 });
            finished.Orders.Add(acted);
            finished.Orders.Add(new OrderInfo { IdOrder = 71, SelectedAmount = null });
            var changed = new TripInfo { IdTrip = 1, Kilometers = 120, ChangedStops = new List<StopInfo> { finished } };
            var unchanged = new TripInfo { IdTrip = 2 };
            var trips = new ViewModelObservableCollection<TripInfo> { changed, unchanged };
            var recorder = new UploadRecorder();

            recorder.Sync(null, false, trips, null);

            var trip = recorder.Upload.Element("trips").Elements("trip").Single();
            Assert.Equal("1", (string)trip.Attribute("id-trip"));
            Assert.Equal("120", (string)trip.Attribute("kilometers"));
            var stop = trip.Element("stops").Element("stop");
            Assert.Equal("finished", (string)stop.Attribute("status"));
            Assert.Equal("stop", (string)stop.Attribute("name"));
            Assert.Equal("2", (string)stop.Attribute("helpers"));
            Assert.Equal("30", (string)stop.Attribute("waiting-time"));
            Assert.Equal("2026-01-02T03:04:05.000+00:00", (string)stop.Attribute("finish-time"));
            Assert.Equal("", (string)stop.Attribute("start-time"));
            var order = stop.Element("orders").Elements("order").Single();
            Assert.Equal("70", (string)order.Attribute("id-order"));
            Assert.Equal("True", (string)order.Attribute("refused"));
            Assert.Equal("12.5", (string)order.Element("realized-amounts").Element("order-amount").Attribute("realized-amount"));
        }
    }
}
