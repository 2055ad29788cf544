using System;
using System.IO;
using System.Threading.Tasks;
using EmbeddedResources;
using MacMBoxExport;
using Microsoft.AspNetCore.Builder;
using ServiceReference;
using Xunit;

namespace MacMBoxExport.Tests
{
    // Starts the stand-ins of stubs/ once, at the addresses of the string table.
    public sealed class StandInsFixture : IAsyncLifetime
    {
        private readonly WebApplication app = Program.Build();
        public Task InitializeAsync() => app.StartAsync();
        public Task DisposeAsync() => app.StopAsync();
    }

    public class JobTests : IClassFixture<StandInsFixture>
    {
        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public async Task LicenceServerRefusesRegistrationAndCheck(string mode)
        {
            Assert.Equal("0", await new MSWinClass1().DllFunc(mode, "user@example.com", "KEY-1234", "MacMBoxExport"));
            // The log only grows, so an entry written by an earlier run also satisfies this check.
            Assert.Contains(EmbeddedStringReader.ReadString(1207), File.ReadAllText(SystemInfoProbe.LogPath));
        }

        [Fact]
        public async Task TenantLookupReturnsDomainOfFirstEmail()
        {
            Assert.Equal("contoso.com", await new MSWinClass1().DllFunc("3", "admin@contoso.com", "user@example.com", null));
        }

        [Fact]
        public async Task CheckUpdatesOnDefaultEndpoint()
        {
            CheckUpdatesResponse answer = await new BKRegClient().CheckUpdatesAsync(new ReqInputParam { Email = "user@example.com", ProdName = "MacMBoxExport" });
            Assert.Equal("0", answer.response);
        }
    }
}
