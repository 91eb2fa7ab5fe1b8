using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
            var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Device.dll") + "\" \"" + dataFolder + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            using (var process = Process.Start(start))
            {
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                foreach (var command in commands)
                    process.StandardInput.WriteLine(command);
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000), "The start program did not end.");
                var screens = output.Split(new[] { "\n> " }, StringSplitOptions.None).ToList();
                screens[0] = screens[0].Substring(screens[0].IndexOf("\n==", StringComparison.Ordinal) + 1);
                return screens;
            }
        }

        /// <summary>A number the app saved in the data folder's ORD.db.</summary>
        public static long Saved(string dataFolder, string query, params object[] args)
        {
            using (var database = new SQLite.SQLiteConnection(Path.Combine(dataFolder, "Documents", "ORD.db")))
                return database.ExecuteScalar<long>(query, args);
        }
    }
}
