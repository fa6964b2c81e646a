/*
 * Runs end-to-end tests against the real site in a child process. The Site fixture picks a free
 * loopback port, finds start.sh by walking up from the test base directory, starts it with PORT
 * set, and polls until a page answers. Through IClassFixture, xUnit creates one Site for the
 * SiteTests class and disposes it afterwards, so all of its tests share one running process. The
 * tests send plain GET or form POST requests and check the returned HTML or JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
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
            // Binding to port 0 lets the OS pick an unused port, which is read back from
            // LocalEndpoint; stopping the listener frees that port for the site to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port;

            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one directory at a time; if no start.sh exists, GetDirectoryName eventually
            // returns null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "start.sh")))
                dir = Path.GetDirectoryName(dir);
            // EnvironmentVariables only reaches the child process with UseShellExecute set to
            // false.
            var start = new ProcessStartInfo(Path.Combine(dir, "start.sh")) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            process = Process.Start(start);

            // The first request compiles the views.
            for (var tries = 0; ; tries++)
            {
                // A WebException means the site is not ready yet, so the loop waits a second and
                // retries while tries is below 300 and the process is alive. Otherwise, or on any
                // other exception, the fixture kills the process and rethrows.
                try { Get("/Home/About"); return; }
                catch (WebException) when (tries < 300 && !process.HasExited) { Thread.Sleep(1000); }
                catch { Dispose(); throw; }
            }
        }

        public string Get(string path)
        {
            // DownloadString throws WebException on a refused connection or an error status, and
            // the startup loop relies on that.
            using (var client = new WebClient())
                return client.DownloadString(Url + path);
        }

        public string Post(string path, NameValueCollection fields)
        {
            // UploadValues posts the fields form-urlencoded and returns the raw response bytes,
            // which are decoded here as UTF-8.
            using (var client = new WebClient())
                return Encoding.UTF8.GetString(client.UploadValues(Url + path, fields));
        }

        public void Dispose()
        {
            // Sends SIGTERM through the kill command, then waits for the site process itself to
            // exit.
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
            // JavaScriptSerializer turns nested JSON arrays into ArrayList, hence the cast in the
            // ChildItems check.
            var items = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(site.Get("/Home/EditServicesItem"));

            Assert.Equal(new[] { "Service 0", "Service 1", "Service 2", "Service 3" }, items.Select(i => i["ServiceName"]));
            Assert.Single(items.Select(i => i["TicketGuid"]).Distinct());
            Assert.All(items, i => Assert.Equal(2, ((ArrayList)i["ChildItems"]).Count));
        }

        [Fact]
        public void TicketPageShowsHeaderTypeAndEachServiceItemWithItsCharges()
        {
            var page = site.Get("/Home/Index?type=rig");

            Assert.Contains("Ticket 10002", page);
            Assert.Contains("Type: rig", page);
            Assert.Contains("value=\"Service 3\"", page);
            Assert.Contains("<td>ChildItem 1-3</td><td>100</td><td>per feet</td>", page);
            Assert.Contains("<td>ChildItem 2-3</td><td>1</td><td>job</td>", page);
        }

        [Theory]
        [InlineData("/Home/InsertServiceItem")]
        [InlineData("/Home/UpdateServiceItem")]
        public void ServiceItemFormsAnswerWithTheTicketPage(string path)
        {
            var page = site.Post(path, new NameValueCollection { { "ServiceName", "Service 9" }, { "BookPrice", "12.5" }, { "RowIndex", "0" } });

            Assert.Contains("Ticket 10002", page);
        }

        private const string Employee = "1b4e28ba-2fa1-11d2-883f-0016d3cca427";

        private static string EmployeeGuidOf(string page)
        {
            // Captures the value of the EmployeeGuid text box; if no such input exists, the failed
            // match yields an empty string.
            return Regex.Match(page, "id=\"EmployeeGuid\" name=\"EmployeeGuid\" type=\"text\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        [Fact]
        public void EditPageShowsEmployeeBonusesPriceBooksRolesAndActivities()
        {
            var page = site.Get("/Home/EditUser/" + Employee);

            Assert.Equal(Employee, EmployeeGuidOf(page));
            Assert.Contains("value=\"noone@nowhere.example\"", page);
            Assert.Contains("value=\"0000-00000\"", page);
            // The titles and rates must appear in this order; (.|\n) lets the match span lines.
            Assert.Matches("Sr\\. Person(.|\\n)*value=\"5\\.00\"(.|\\n)*Jr\\. Person(.|\\n)*value=\"2\\.50\"(.|\\n)*Middle Person(.|\\n)*value=\"150\"(.|\\n)*Day Rate", page);
            // Unlike the pattern above, '.' does not cross newlines here, so the price-book
            // checkboxes must share one line, in the order 1, 3, 2.
            Assert.Matches("name=\"PriceBookGuids\" type=\"checkbox\" value=\"[-0-9a-f]{36}\" />Price Book 1.*Price Book 3.*Price Book 2", page);
            Assert.Matches("value=\"Role1\" />Role1.*value=\"Role2\" />Role2.*value=\"Role3\" />Role3", page);
            Assert.Equal(3, Regex.Matches(page, "name=\"EmployeeActivities\" type=\"checkbox\" value=\"[-0-9a-f]{36}\"").Count);
        }

        [Theory]
        [InlineData("/Home/InsertBonusInfo")]
        [InlineData("/Home/UpdateBonusInfo")]
        [InlineData("/Home/DetailBonusInfo")]
        public void BonusFormsAnswerWithTheEditPageOfThePostedEmployee(string path)
        {
            var page = site.Post(path, new NameValueCollection { { "EmployeeGuid", Employee }, { "Title", "Sr. Person" }, { "BonusRate", "5.00" } });

            Assert.Equal(Employee, EmployeeGuidOf(page));
        }

        [Fact]
        public void BonusPostWithoutEmployeeAnswersWithANewOne()
        {
            var page = site.Post("/Home/InsertBonusInfo", new NameValueCollection { { "Title", "Sr. Person" } });

            // Guid.Parse throws if the box is missing or empty, so this also checks that a fresh
            // employee was rendered.
            Assert.NotEqual(default(Guid), Guid.Parse(EmployeeGuidOf(page)));
        }

        [Fact]
        public void AboutPageOpens()
        {
            Assert.Contains("About", site.Get("/Home/About"));
        }
    }
}
