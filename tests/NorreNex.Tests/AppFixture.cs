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

        public AppFixture()
        {
            server = global::Server.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            server.StartAsync().GetAwaiter().GetResult();
            Device.Phone.Set("--server", server.Urls.First() + "/");
        }

        public string NewDataFolder() => Directory.CreateTempSubdirectory("phone").FullName;

        public void Dispose() => server.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
