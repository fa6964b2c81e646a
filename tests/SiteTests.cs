using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Script.Serialization;
using Xunit;

namespace TelerikMvcApplication1.Tests
{
    /// <summary>Starts the site with the README's start command on a free loopback port.</summary>
    public sealed class Site : IDisposable
    {
        private readonly Process process;
        public readonly string Url;

        public Site()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port;

            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.sh")))
                dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo(Path.Combine(dir, "start.sh")) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            process = Process.Start(start);

            // The first request compiles the views.
            for (var tries = 0; ; tries++)
            {
                try { Get("/Home/About"); return; }
                catch (WebException) when (tries < 300 && !process.HasExited) { Thread.Sleep(1000); }
            }
        }

        public string Get(string path)
        {
            using (var client = new WebClient())
                return client.DownloadString(Url + path);
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }

    public class SiteTests : IClassFixture<Site>
    {
        private readonly Site site;

        public SiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void GridDataListsTheFourServiceItemsOfOneTicket()
        {
            var items = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(site.Get("/Home/EditServicesItem"));

            Assert.Equal(new[] { "Service 0", "Service 1", "Service 2", "Service 3" }, items.Select(i => i["ServiceName"]));
            Assert.Single(items.Select(i => i["TicketGuid"]).Distinct());
            Assert.All(items, i => Assert.Equal(2, ((ArrayList)i["ChildItems"]).Count));
        }

        [Fact]
        public void AboutPageOpens()
        {
            Assert.Contains("About", site.Get("/Home/About"));
        }
    }
}
