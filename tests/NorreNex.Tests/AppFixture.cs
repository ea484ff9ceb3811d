// Shared by the tests: the server replacement in-process on a free loopback port, and the device's settings pointing at it.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorreNex.Tests
{
    public sealed class AppFixture : IDisposable
    {
        readonly WebApplication server;

        /// <summary>While set, the server drops every connection, as when the phone has lost the network.</summary>
        public static bool Offline;

        public AppFixture()
        {
            server = global::Server.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            server.Use(async (c, next) => { if (Offline) c.Abort(); else await next(c); });
            server.StartAsync().GetAwaiter().GetResult();
            Device.Phone.Set("--server", server.Urls.First() + "/");
        }

        public string NewDataFolder() => Directory.CreateTempSubdirectory("phone").FullName;

        /// <summary>Starts the phone signed in as the person, past the tutorial of a first run; returns the screen.</summary>
        public static string SignIn(string data, string person)
        {
            string screen = Device.Phone.Start("--data", data, "--person", person);
            while (screen.Contains("buttonRightTutorial"))
                screen = Device.Phone.Do("tap buttonRightTutorial");
            return screen;
        }

        /// <summary>A new phone signed in as the person, past the tutorial; returns its data folder.</summary>
        public string FirstRun(string person)
        {
            string data = NewDataFolder();
            SignIn(data, person);
            return data;
        }

        /// <summary>The number of the list row showing the text.</summary>
        public static string Row(string screen, string text)
        {
            string before = screen.Substring(0, screen.IndexOf("\"" + text + "\""));
            before = before.Substring(before.LastIndexOf("row ") + 4);
            return before.Substring(0, before.IndexOf(':'));
        }

        /// <summary>From Home, a new commitment with the friend: picks them and goes on to the choice of kind.</summary>
        public static string NewCommitmentWith(string friend)
        {
            Device.Phone.Do(Row(Device.Phone.Do("menu action_new_event"), "createCommitmentUserSelectList", friend));
            return Device.Phone.Do("tap createCommitmentNextButton");
        }

        /// <summary>The command that clicks the row of the list showing the text.</summary>
        public static string Row(string screen, string list, string text) => "row " + list + " " + Row(screen, text);

        public void Dispose() => server.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
