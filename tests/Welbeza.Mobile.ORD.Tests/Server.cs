using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// The office server stand-in, started on this machine for a test and stopped after it.
    /// </summary>
    public sealed class Server : IDisposable
    {
        /// <summary>The start's commands that set the server and sign in as ACME 1001, answering Yes to the certificate.</summary>
        public static readonly string[] SignIn =
        {
            "type SettingsServerText localhost", "type SettingsEnvironmentText Test", "type SettingsSubcontractorText ACME",
            "type SettingsPasswordText secret", "tap SettingsSaveButton",
            "type editDriverNumber 1001", "type editDriverName Jan", "type editTruckName ab12", "tap buttonLogin", "button positive"
        };

        /// <summary>The server's certificate, made at its first start.</summary>
        public static readonly string CertificateFile = Path.Combine(AppContext.BaseDirectory, "server.pfx");

        private readonly Process process;
        private readonly StringBuilder log = new StringBuilder();

        public Server()
        {
            var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "ORDServer.dll") + "\"")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (var listening = new ManualResetEventSlim())
            {
                process = Process.Start(start);
                process.OutputDataReceived += (s, e) =>
                {
                    lock (log)
                        log.AppendLine(e.Data);
                    if (e.Data != null && e.Data.Contains("listening"))
                        listening.Set();
                };
                process.BeginOutputReadLine();
                if (!listening.Wait(60000))
                    throw new InvalidOperationException("The server stand-in did not start: " + Log);
            }
        }

        public string Log
        {
            get { lock (log) return log.ToString(); }
        }

        public void Dispose()
        {
            process.Kill(true);
            process.WaitForExit();
            process.Dispose();
        }
    }
}
