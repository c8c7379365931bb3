using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Backend.Tests.Host;
using Xunit;

namespace Backend.Tests.WebStation
{
    /// <summary>
    /// Starts WebStation with its own start command (WebStation/start.sh: fastcgi-mono-server4
    /// behind nginx) on two free local ports, serving a copy of the built site folder (SitePath) so
    /// that tests may change its files, and stops it when disposed. Share it through the
    /// "WebStation" collection: [Collection(SiteCollection.Name)] and a SiteFixture constructor
    /// parameter.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        /// <summary>
        /// An operator that the SmartLink stand-in knows from the start (SMARTSDKDLL_SEED), with the
        /// holiday right HolidayRight; any other name logs on as a new operator without rights.
        /// </summary>
        public const string HolidaysOperator = "holidays";
        public const string HolidayRight = "31";

        /// <summary>The site's address, e.g. http://127.0.0.1:PORT/WebStation/ (ends with a slash).</summary>
        public string BaseUrl { get; private set; }

        /// <summary>The site folder being served.</summary>
        public string SitePath { get; private set; }

        private readonly string _work;
        private readonly Process _process;
        private readonly StringBuilder _log = new StringBuilder();

        public SiteFixture()
        {
            string source = FindSite();
            _work = Path.Combine(Path.GetTempPath(), "webstation-test-" + Guid.NewGuid().ToString("N"));
            SitePath = Path.Combine(_work, "site");
            Copy(source, SitePath);
            int port = HostFixture.FreePort(), fastCgiPort = HostFixture.FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/WebStation/";

            ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(source, "start.sh") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["SITE"] = SitePath;
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["FASTCGI_PORT"] = fastCgiPort.ToString();
            start.EnvironmentVariables["RUN_DIR"] = Path.Combine(_work, "run");
            // Requests the stand-in runs when it is loaded: the operators and an account set up on the server.
            string seed = Path.Combine(_work, "smartlink-seed.txt");
            File.WriteAllText(seed, "COMMAND=ADDOPERATOR\u001CUSERNAME=" + HolidaysOperator + "\u001COPERATORNAME=Holidays operator\u001CHOLIDAYRIGHT=" + HolidayRight + "\n"
                + "COMMAND=ADDACCOUNT\u001CPRIMARYNAME=Main account\u001CCREDENTIALENABLED=1\n");
            start.EnvironmentVariables["SMARTSDKDLL_SEED"] = seed;
            // Mono's ASP.NET keeps its compiled pages and shadow copies under the temporary folder.
            start.EnvironmentVariables["TMPDIR"] = _work;
            _process = Process.Start(start);
            _process.OutputDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); };
            _process.ErrorDataReceived += (s, e) => { lock (_log) _log.AppendLine(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            WaitUntilServing();
        }

        /// <summary>A client with its own cookies (its own session) that does not follow redirects.</summary>
        public HttpClient NewClient()
        {
            HttpClientHandler handler = new HttpClientHandler() { CookieContainer = new CookieContainer(), AllowAutoRedirect = false };
            return new HttpClient(handler) { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(120) };
        }

        /// <summary>
        /// Posts the login form as a browser would; the reply is a redirect to the welcome page
        /// when the operator is logged on.
        /// </summary>
        public async Task<HttpResponseMessage> LogInAsync(HttpClient client, string userName, string password)
        {
            string form = await client.GetStringAsync("Login.aspx");
            var fields = Regex.Matches(form, "<input[^>]*type=\"hidden\"[^>]*>")
                .Cast<Match>()
                .Select(m => new { Name = Attribute(m.Value, "name"), Value = WebUtility.HtmlDecode(Attribute(m.Value, "value") ?? "") })
                .Where(f => f.Name != null)
                .ToDictionary(f => f.Name, f => f.Value);
            fields["txtUserName"] = userName;
            fields["txtPassword"] = password;
            fields["btnLogin"] = "Login";
            return await client.PostAsync("Login.aspx", new FormUrlEncodedContent(fields));
        }

        /// <summary>Logs the seeded operator on and reads the CurrentWebKey of the Holidays page's initParams.</summary>
        public async Task<string> WebKeyAsync()
        {
            using (HttpClient client = NewClient())
            {
                await LogInAsync(client, HolidaysOperator, "secret");
                return InitParams(await client.GetStringAsync("Holidays/Holidays.aspx"))["CurrentWebKey"];
            }
        }

        /// <summary>An appSettings value of the site's Web.config.</summary>
        public string Setting(string key)
        {
            return XDocument.Load(Path.Combine(SitePath, "Web.config")).Root.Element("appSettings").Elements("add")
                .Single(e => (string)e.Attribute("key") == key).Attribute("value").Value;
        }

        /// <summary>The name=value pairs of the Silverlight object's initParams.</summary>
        public static Dictionary<string, string> InitParams(string page)
        {
            string value = WebUtility.HtmlDecode(Regex.Match(page, "name=\"initParams\" value=\"([^\"]*)\"").Groups[1].Value);
            return value.Split(',').Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        private void WaitUntilServing()
        {
            DateTime end = DateTime.UtcNow.AddMinutes(3);
            using (HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(60) })
            {
                while (DateTime.UtcNow < end && !_process.HasExited)
                {
                    try
                    {
                        if (client.GetAsync(BaseUrl + "Login.aspx").Result.StatusCode == HttpStatusCode.OK)
                            return;
                    }
                    catch (AggregateException)
                    {
                    }
                    Thread.Sleep(500);
                }
            }
            string log;
            lock (_log) log = _log.ToString();
            Dispose();
            throw new InvalidOperationException("WebStation did not start at " + BaseUrl + ":\n" + log);
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                // start.sh stops fastcgi-mono-server4 and nginx when it gets SIGTERM.
                using (Process kill = Process.Start("kill", "-TERM " + _process.Id))
                    kill.WaitForExit();
                if (!_process.WaitForExit(20000))
                    _process.Kill();
            }
            try { Directory.Delete(_work, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        /// <summary>WebStation, found upwards from the test assembly's folder.</summary>
        private static string FindSite()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string site = Path.Combine(dir.FullName, "WebStation");
                if (File.Exists(Path.Combine(site, "start.sh")))
                    return site;
            }
            throw new DirectoryNotFoundException("WebStation not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>Copies the site folder without its sources and build leftovers.</summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
            {
                string name = Path.GetFileName(dir);
                if (name != "obj" && name != "src")
                    Copy(dir, Path.Combine(to, name));
            }
        }
    }

    /// <summary>The tests that share one started WebStation.</summary>
    [CollectionDefinition(Name)]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
        public const string Name = "WebStation";
    }
}
