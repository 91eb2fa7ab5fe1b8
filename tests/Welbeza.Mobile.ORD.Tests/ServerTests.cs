/*
 * Drives the app through scripted commands against a Server that runs for the length of each using
 * block. Each test then checks the screen text returned per command, the Server's Log, and what
 * the app left in its data folder. Device.Run replays commands on a folder. Device.After first
 * replays Server.SignIn and then the given commands. The Device.Session tests keep one app running
 * across two Server instances, so what the first server handed out meets the second.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// The app against the office server stand-in, through the start program.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// Goes is the IdStop read back from StopInfo, and Started is the Status integer that row
        /// should hold once the stop is started.
        /// </summary>
        private const int Goes = 3350789, Started = 1;

        [Fact]
        public void SignInChecksTheFieldsTheCertificateAndThePassword()
        {
            using (var server = new Server())
            {
                // Going by the asserted indices, s[0] is the screen before any command. s[6]
                // follows the first buttonLogin tap with the fields still empty, and s[11] the tap
                // with the fields filled. s[12] follows refusing the certificate, s[14] accepting
                // it while the password is still wrong, and s[19] the last tap after the password
                // is corrected.
                var s = Device.Run(Device.NewDataFolder(),
                    "type SettingsServerText localhost", "type SettingsEnvironmentText Test", "type SettingsSubcontractorText ACME",
                    "type SettingsPasswordText wrong", "tap SettingsSaveButton",
                    "tap buttonLogin", "button neutral",
                    "type editDriverNumber 1001", "type editDriverName Jan", "type editTruckName ab12", "tap buttonLogin", "button negative",
                    "tap buttonLogin", "button positive", "button neutral",
                    "tap toolbar_settings", "type SettingsPasswordText secret", "tap SettingsSaveButton", "tap buttonLogin");

                Assert.Contains("== dialog: Information\nEnter your driver number and name.", s[6]);
                Assert.Contains("== dialog: Server certificate\nThe certificate of localhost (CN=localhost) is not valid.\nDo you want to continue?", s[11]);
                Assert.Contains("== LoginActivity", s[12]);
                Assert.DoesNotContain("== dialog", s[12]);
                Assert.Contains("Login failed: Wrong user name or password.", s[14]);
                Assert.Contains("== Main", s[19]);
                Assert.Contains("[TripName] Trip 1", s[19]);
                Assert.Contains("ValidateUser ACME 1001: wrong user name or password", server.Log);
                Assert.Contains("ValidateUser ACME 1001: session", server.Log);
            }
        }

        [Fact]
        public void ALaterStartWithAStoredSessionGoesToTheTrips()
        {
            using (var server = new Server())
            {
                var folder = Device.NewDataFolder();
                // Signing in once leaves the session in the folder, so the later Run on that same
                // folder is expected never to show the login screen.
                Device.After(Server.SignIn, folder);

                var s = Device.Run(folder, "button positive", "button positive");

                Assert.DoesNotContain("LoginActivity", string.Concat(s));
                Assert.StartsWith("== Main", s[0]);
                Assert.Contains("[TripName] Trip 1", s[2]);
            }
        }

        [Fact]
        public void StopStatusesAndSettingsCrossTheSyncBothWays()
        {
            using (var server = new Server())
            {
                var folder = Device.NewDataFolder();
                // Starting the first stop and tapping refresh sends its status up. The same sync
                // is expected to bring GPS settings down into the app's shared preferences file.
                var s = Device.After(Server.SignIn, folder, "tap StatusButton 1", "item List 1", "item liststop 0", "tap statusButton", "button positive", "back", "tap ImageViewRefresh");

                Assert.Contains("ApplyData sync for resource 21: 1 stops applied", server.Log);
                Assert.Equal(Started, Device.Saved(folder, "select Status from StopInfo where IdStop = ?", Goes));
                var settings = File.ReadAllText(Path.Combine(folder, "shared_prefs", "AppSettings.xml"));
                Assert.Contains("<int name=\"GPSSyncInterval\" value=\"2\" />", settings);
                Assert.Contains("<int name=\"GPSUpdatesInterval\" value=\"60000\" />", settings);
            }
        }

        [Fact]
        public void AMessageIsSentAndThenRemovedFromTheDatabase()
        {
            using (var server = new Server())
            {
                var folder = Device.NewDataFolder();
                Device.After(Server.SignIn, folder, "page 1", "type txtTitle Late", "type txtMessage Traffic jam", "tap btnSendMessage");

                Assert.Contains("message from resource 21: Late: Traffic jam", server.Log);
                // A count of zero means the sent message did not stay in MessageInfo, unlike the
                // offline test, where the same message remains as one row.
                Assert.Equal(0, Device.Saved(folder, "select count(*) from MessageInfo"));
            }
        }

        [Fact]
        public void AnUnknownSessionSignsInAgainWithoutAsking()
        {
            using (var session = new Device.Session(Device.NewDataFolder()))
            {
                // The first Server lives only while the sign-in commands run, so the second one
                // has never seen the session the app holds.
                using (new Server())
                    foreach (var command in Server.SignIn)
                        session.Send(command);

                using (var restarted = new Server())
                {
                    var refreshed = session.Send("tap toolbar_settings");

                    var log = restarted.Log;
                    // IndexOf with a start position checks the order: the new ValidateUser and the
                    // sync for resource 21 must both come after the unknown-session line. This
                    // means the app signs in again and then repeats the sync.
                    var unknown = log.IndexOf("ApplyData sync: unknown session");
                    Assert.True(unknown >= 0, log);
                    Assert.True(log.IndexOf("ValidateUser ACME 1001: session", unknown) > unknown, log);
                    Assert.True(log.IndexOf("ApplyData sync for resource 21", unknown) > unknown, log);
                    Assert.Contains("== Main", refreshed);
                    Assert.DoesNotContain("== dialog", refreshed);
                    Assert.Contains("[TripName] Trip 1", refreshed);
                }
            }
        }

        [Fact]
        public void OnlyTheAcceptedCertificateIsTrusted()
        {
            using (var session = new Device.Session(Device.NewDataFolder()))
            {
                using (new Server())
                    foreach (var command in Server.SignIn)
                        session.Send(command);

                // The certificate file is removed before the next Server starts. That server is
                // expected to get no ApplyData call, while the app shows the offline icon and
                // keeps its trips.
                File.Delete(Server.CertificateFile);
                using (var other = new Server())
                {
                    var refreshed = session.Send("tap toolbar_settings");

                    Assert.DoesNotContain("ApplyData", other.Log);
                    Assert.Contains("[toolbar_settings] <offline_yellow_48>", refreshed);
                    Assert.Contains("[TripName] Trip 1", refreshed);
                }
            }
        }

        [Fact]
        public void OfflineTheTripsComeFromTheDatabaseAndAMessageWaits()
        {
            using (var server = new Server())
            {
                var folder = Device.NewDataFolder();
                var s = Device.After(Server.SignIn, folder, "network off", "tap toolbar_settings", "page 1", "type txtTitle Late", "type txtMessage Traffic jam", "tap btnSendMessage");

                Assert.Contains("[toolbar_settings] <offline_yellow_48>", s[0]);
                Assert.Contains("[TripName] Trip 1", s[1]);
                Assert.DoesNotContain("message from", server.Log);
                Assert.Equal(1, Device.Saved(folder, "select count(*) from MessageInfo"));
            }
        }
    }
}
