// The start: does the host's part for the app on the phone stand-in. It boots the app on a data
// folder, then reads commands from standard input and prints the command and the screen after
// each, the screen ending with an empty line.
using System;
using System.Globalization;
using System.IO;
using Android.App;
using Android.Host;

namespace Device
{
    public static class Program
    {
        private const string Help = "commands: screen | tap ID [ROW] | type ID TEXT | item LIST ROW | button positive|negative|neutral | pick ID N | back | menu [N] | page N | network on|off | geo LAT LON | wait MINUTES | quit";

        public static int Main(string[] args)
        {
            var dataFolder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ord-device");
            Console.WriteLine("Data folder: " + Path.GetFullPath(dataFolder));
            Console.WriteLine(Help);
            Phone.Boot(dataFolder, typeof(Welbeza.Mobile.ORD.UI.MonoDroid.UI.Main).Assembly);
            Phone.WaitIdle();
            Console.WriteLine(Screen.Read());

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (words[0] == "quit")
                    break;
                Console.WriteLine("> " + line.Trim());
                try
                {
                    Run(words);
                }
                catch (Exception e)
                {
                    Console.WriteLine("! " + (e.InnerException ?? e).Message);
                }
                Phone.WaitIdle();
                Console.WriteLine(Screen.Read());
                if (Phone.Activities.Closed)
                    break;
            }
            return 0;
        }

        private static int Number(string text)
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static void Run(string[] words)
        {
            switch (words[0])
            {
                case "screen":
                    break;
                case "tap":
                    Screen.Tap(words[1], words.Length > 2 ? Number(words[2]) : (int?)null);
                    break;
                case "type":
                    Screen.Type(words[1], words.Length > 2 ? words[2] : "");
                    break;
                case "item":
                    Screen.Item(words[1], Number(words[2]));
                    break;
                case "button":
                    Screen.Button((DialogButtonType)Enum.Parse(typeof(DialogButtonType), words[1], true));
                    break;
                case "pick":
                    Screen.Pick(words[1], Number(words[2]));
                    break;
                case "back":
                    Screen.Back();
                    break;
                case "menu":
                    var titles = Screen.Menu(words.Length > 1 ? Number(words[1]) : (int?)null);
                    for (int i = 0; i < titles.Count; i++)
                        Console.WriteLine("menu " + (i + 1) + ": " + titles[i]);
                    break;
                case "page":
                    Screen.Page(Number(words[1]));
                    break;
                case "network":
                    Phone.SwitchNetwork(words[1] == "on");
                    break;
                case "geo":
                    var position = words[1] + " " + (words.Length > 2 ? words[2] : "");
                    var parts = position.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    Phone.Locations.Send(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
                    break;
                case "wait":
                    Phone.Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                default:
                    Console.WriteLine(Help);
                    break;
            }
        }
    }
}
