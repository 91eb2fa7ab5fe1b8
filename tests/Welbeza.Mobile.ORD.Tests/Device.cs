using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Android.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welbeza.Mobile.ORD.Tests
{
    public static class Device
    {
        /// <summary>The start's commands that lead a new user from the first start to the demo trips.</summary>
        public static readonly string[] DemoSignIn = { "tap SettingsSaveButton", "tap buttonDemo" };

        private static readonly object bootLock = new object();

        public static string NewDataFolder()
        {
            return Path.Combine(Path.GetTempPath(), "ord-tests-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Boots the phone stand-in in this process, once, with the app on a new data folder; the
        /// app registers its services as it starts.
        /// </summary>
        public static void Boot()
        {
            lock (bootLock)
            {
                if (Phone.MainLooper != null)
                    return;
                Phone.Boot(NewDataFolder(), typeof(Welbeza.Mobile.ORD.UI.MonoDroid.UI.Main).Assembly);
                Phone.WaitIdle();
            }
        }

        /// <summary>
        /// Runs the start program on the data folder with the commands, as a user at its prompt,
        /// and gives the screen printed after each command (the first is the screen at start).
        /// </summary>
        public static List<string> Run(string dataFolder, params string[] commands)
        {
            return Run(dataFolder, (IEnumerable<string>)commands);
        }

        public static List<string> Run(string dataFolder, IEnumerable<string> commands)
        {
            using (var session = new Session(dataFolder))
                return new[] { session.First }.Concat(commands.Select(session.Send)).ToList();
        }

        /// <summary>
        /// The start program running on a data folder: each command sent gives the screen after it.
        /// </summary>
        public sealed class Session : IDisposable
        {
            private readonly Process process;

            public Session(string dataFolder)
            {
                var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Device.dll") + "\" \"" + dataFolder + "\"")
                {
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false
                };
                process = Process.Start(start);
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("=="))
                {
                }
                First = line + "\n" + ReadScreen();
            }

            /// <summary>The screen at start.</summary>
            public string First { get; private set; }

            /// <summary>The command's echo and the screen after it.</summary>
            public string Send(string command)
            {
                process.StandardInput.WriteLine(command);
                return ReadScreen();
            }

            private string ReadScreen()
            {
                var screen = new StringBuilder();
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null && line.Length > 0)
                    screen.Append(line).Append('\n');
                return screen.ToString();
            }

            public void Dispose()
            {
                process.StandardInput.Close();
                process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000), "The start program did not end.");
                process.Dispose();
            }
        }

        /// <summary>
        /// Runs the sign-in commands, then the others, and gives the screens after the others.
        /// </summary>
        public static List<string> After(string[] signIn, string dataFolder, params string[] commands)
        {
            return Run(dataFolder, signIn.Concat(commands)).Skip(signIn.Length + 1).ToList();
        }

        /// <summary>A number the app saved in the data folder's ORD.db.</summary>
        public static long Saved(string dataFolder, string query, params object[] args)
        {
            using (var database = new SQLite.SQLiteConnection(Path.Combine(dataFolder, "Documents", "ORD.db")))
                return database.ExecuteScalar<long>(query, args);
        }
    }
}
