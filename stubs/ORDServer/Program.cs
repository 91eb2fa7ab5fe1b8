// Stand-in for the office server and its sign-in: answers the SOAP 1.1 calls the app makes
// (ValidateUser, ValidateVersion, ApplyData) over HTTPS on port 8001, in memory, and logs each call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Welbeza.Mobile.Adapter.Mockup.DataGenerator;
using Welbeza.Mobile.Adapter.Mockup.DataGenerator.Commands;

namespace ORDServer
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Contract = "http://www.vendor.example/CAIS";

        private static XElement settings;
        private static readonly object stateLock = new object();
        private static readonly Dictionary<string, XElement> sessions = new Dictionary<string, XElement>();
        private static readonly Dictionary<string, XElement> schedules = new Dictionary<string, XElement>();

        public static void Main(string[] args)
        {
            settings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "server.xml")).Root;

            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.ListenLocalhost(8001, listen => listen.UseHttps(SelfSignedCertificate())));
            var app = builder.Build();
            app.MapPost("/CAIS/ORDApp/{environment}/SOAP11", (Func<HttpContext, string, System.Threading.Tasks.Task>)Answer);
            app.Lifetime.ApplicationStarted.Register(() => Log("listening on https://localhost:8001/CAIS/ORDApp/{environment}/SOAP11"));
            app.Run();
        }

        /// <summary>
        /// The certificate for localhost, signed by itself: made at the first start and kept in
        /// server.pfx beside the server, so that it stays the same across restarts.
        /// </summary>
        private static X509Certificate2 SelfSignedCertificate()
        {
            var file = Path.Combine(AppContext.BaseDirectory, "server.pfx");
            if (File.Exists(file))
                return X509CertificateLoader.LoadPkcs12FromFile(file, null);
            using (var key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var names = new SubjectAlternativeNameBuilder();
                names.AddDnsName("localhost");
                names.AddIpAddress(IPAddress.Loopback);
                request.CertificateExtensions.Add(names.Build());
                var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
                File.WriteAllBytes(file, certificate.Export(X509ContentType.Pfx));
                return X509CertificateLoader.LoadPkcs12FromFile(file, null);
            }
        }

        private static void Log(string line)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + " " + line);
        }

        /// <summary>
        /// Reads the operation from the SOAP body and answers with its result string.
        /// </summary>
        private static async System.Threading.Tasks.Task Answer(HttpContext context, string environment)
        {
            var envelope = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
            var operation = envelope.Root.Element(Soap + "Body").Elements().First();
            Func<string, string> argument = name => (string)operation.Element(Contract + name);
            XElement result;
            lock (stateLock)
            {
                // The operation is chosen by the first element of the body; the SOAPAction header
                // that SOAP 1.1 requests carry is not read.
                switch (operation.Name.LocalName)
                {
                    case "ValidateUser":
                        result = ValidateUser(argument("userName"), argument("encryptedPassword"));
                        break;
                    case "ValidateVersion":
                        result = ValidateVersion(XElement.Parse(argument("command")));
                        break;
                    case "ApplyData":
                        result = ApplyData(XElement.Parse(argument("command")));
                        break;
                    default:
                        // An unknown operation gets a bare 400 with no body here, whereas SOAP 1.1
                        // reports such an error as a Fault element in the body with status 500.
                        context.Response.StatusCode = 400;
                        return;
                }
            }
            var name = operation.Name.LocalName;
            var reply = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                new XElement(Contract + (name + "Response"), new XElement(Contract + (name + "Result"), result.ToString(SaveOptions.DisableFormatting))))));
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync(reply.ToString(SaveOptions.DisableFormatting));
        }

        private static XElement Success(bool success, string error = null, params object[] content)
        {
            var response = new XElement("response", new XAttribute("success", success ? "True" : "False"), content);
            if (error != null)
                response.SetAttributeValue("error", error);
            return response;
        }

        private static XElement ValidateUser(string userName, string password)
        {
            var user = settings.Elements("user").FirstOrDefault(u => (string)u.Attribute("name") == userName && (string)u.Attribute("password") == password);
            if (user == null)
            {
                Log("ValidateUser " + userName + ": wrong user name or password");
                return Success(false, "Wrong user name or password.");
            }
            var sessionId = Guid.NewGuid().ToString();
            sessions[sessionId] = user;
            Log("ValidateUser " + userName + ": session " + sessionId + " for resource " + (string)user.Attribute("resource-id"));
            return Success(true, null, new XElement("session-info",
                new XAttribute("session-id", sessionId), user.Attribute("user-id"), user.Attribute("resource-id")));
        }

        private static XElement ValidateVersion(XElement command)
        {
            var version = int.Parse((string)command.Attribute("app-version-id"), CultureInfo.InvariantCulture);
            var minimum = (int)settings.Attribute("minimum-version");
            Log("ValidateVersion " + version + (version >= minimum ? ": accepted" : ": older than " + minimum));
            return version >= minimum ? Success(true) : Success(false, "The app version " + version + " is older than version " + minimum + ".");
        }

        private static XElement ApplyData(XElement command)
        {
            var sessionId = (string)command.Element("session-info")?.Attribute("session-id");
            XElement user;
            if (sessionId == null || !sessions.TryGetValue(sessionId, out user))
            {
                Log("ApplyData " + command.Name + ": unknown session " + sessionId);
                return new XElement("response", new XAttribute("authentication-error", "True"),
                    new XAttribute("authentication-error-message", "The session is not known; please sign in again."));
            }
            var resourceId = (string)user.Attribute("resource-id");
            switch (command.Name.LocalName)
            {
                case "sync":
                    return Sync(resourceId, command);
                case "gpsupdates":
                    foreach (var location in command.Descendants("location"))
                        Log("gpsupdates from resource " + resourceId + ": " + (string)location.Attribute("latitude") + " " + (string)location.Attribute("longitude") + " at " + (string)location.Attribute("time"));
                    return Success(true);
                case "message":
                    foreach (var message in command.Elements("message"))
                        Log("message from resource " + resourceId + ": " + (string)message.Attribute("title") + ": " + (string)message.Attribute("description"));
                    return Success(true);
                default:
                    Log("ApplyData " + command.Name + ": unknown data type");
                    return Success(false, "Unknown data type " + command.Name + ".");
            }
        }

        /// <summary>
        /// Applies the uploaded trips, stops and orders to the resource's schedule (made by the
        /// demo schedule command at the first sync) and answers the whole schedule and the settings.
        /// </summary>
        private static XElement Sync(string resourceId, XElement command)
        {
            XElement schedule;
            if (!schedules.TryGetValue(resourceId, out schedule))
            {
                var response = new XDocument(new XElement("response"));
                new SyncTripsScheduleCommand().Execute(new XDocAdapter(new XDocument(new XElement("sync", new XAttribute("resource-id", resourceId)))), new XDocAdapter(response));
                schedules[resourceId] = schedule = response.Root.Element("trips");
            }
            var applied = 0;
            foreach (var trip in command.Descendants("trip"))
            {
                var scheduled = schedule.Elements("trip").FirstOrDefault(t => (string)t.Attribute("id-trip") == (string)trip.Attribute("id-trip"));
                if (scheduled == null)
                    continue;
                scheduled.SetAttributeValue("kilometers", (string)trip.Attribute("kilometers"));
                foreach (var stop in trip.Descendants("stop"))
                {
                    var scheduledStop = scheduled.Descendants("stop").FirstOrDefault(s => (string)s.Attribute("id-stop") == (string)stop.Attribute("id-stop"));
                    if (scheduledStop == null)
                        continue;
                    scheduledStop.SetAttributeValue("status", (string)stop.Attribute("status"));
                    scheduledStop.SetAttributeValue("stop-comment", (string)stop.Attribute("comment"));
                    scheduledStop.SetAttributeValue("kilometers", (string)stop.Attribute("kilometers"));
                    scheduledStop.SetAttributeValue("peopleneeded", (string)stop.Attribute("helpers"));
                    scheduledStop.SetAttributeValue("duration", (string)stop.Attribute("waiting-time"));
                    foreach (var order in stop.Descendants("order"))
                    {
                        var scheduledOrder = scheduledStop.Descendants("order").FirstOrDefault(o => (string)o.Attribute("id-order") == (string)order.Attribute("id-order"));
                        if (scheduledOrder == null)
                            continue;
                        scheduledOrder.SetAttributeValue("comment", (string)order.Attribute("comment"));
                        foreach (var amount in order.Descendants("order-amount"))
                            foreach (var unit in scheduledOrder.Descendants("amount-unit").Where(u => (string)u.Attribute("unit-id") == (string)amount.Attribute("unit-id")))
                                unit.SetAttributeValue("realized-amount", (string)amount.Attribute("realized-amount"));
                    }
                    applied++;
                }
            }
            Log("ApplyData sync for resource " + resourceId + ": " + applied + " stops applied");
            return Success(true, null, new XElement(schedule),
                new XElement("settings",
                    new XElement("setting", new XAttribute("name", "gps-updates-interval"), new XAttribute("value", (string)settings.Attribute("gps-updates-interval"))),
                    new XElement("setting", new XAttribute("name", "gps-sync-interval"), new XAttribute("value", (string)settings.Attribute("gps-sync-interval")))));
        }
    }
}
