/*
 * Exercises WebStation over HTTP through SiteFixture's clients. Each client has its own cookies
 * and follows no redirects, so tests assert on 302 replies and their Location headers directly.
 * Logging on goes through the real login form, and the operator name used decides the rights:
 * SiteFixture.HolidaysOperator holds the holiday right and other names have none. Some tests also
 * call SmartLinkService.svc with the web key read from the Holidays page. Others rewrite files in
 * the fixture's copied site folder and put them back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Threading.Tasks;
using Pelreria.Encrypt;
using Pelreria.Silverlight.Common.SmartLinkService;
using Xunit;

namespace Backend.Tests.WebStation
{
    /// <summary>
    /// WebStation over HTTP, started by SiteFixture; the SmartLink library is the stand-in of
    /// stubs/SmartSDKDll, which logs any operator on.
    /// </summary>
    [Collection(SiteCollection.Name)]
    public class WebStationTests
    {
        private readonly SiteFixture _site;

        public WebStationTests(SiteFixture site)
        {
            _site = site;
        }

        [Fact]
        public async Task HolidaysSendsToTheLoginPageWithoutLogin()
        {
            using (HttpClient client = _site.NewClient())
            {
                HttpResponseMessage reply = await client.GetAsync("Holidays/Holidays.aspx");

                // Without a session the page answers with a redirect. Only the end of Location is
                // checked because the port differs on each run.
                Assert.Equal(HttpStatusCode.Found, reply.StatusCode);
                Assert.EndsWith("/WebStation/Login.aspx", reply.Headers.Location.OriginalString);
            }
        }

        [Fact]
        public async Task OperatorLogsInAndOpensHolidays()
        {
            using (HttpClient client = _site.NewClient())
            {
                HttpResponseMessage login = await _site.LogInAsync(client, SiteFixture.HolidaysOperator, "secret");
                Assert.Equal(HttpStatusCode.Found, login.StatusCode);
                Assert.EndsWith("/WebStation/Welcome.aspx", login.Headers.Location.OriginalString);

                string page = await client.GetStringAsync("Holidays/Holidays.aspx");

                Dictionary<string, string> init = SiteFixture.InitParams(page);
                // The web key in initParams is encrypted with Web.config's EncryptionKey. Once
                // decrypted, it must be exactly 16 upper-case hex digits.
                string webKey = new EncryptUtil().Decrypt(init["CurrentWebKey"], _site.Setting("EncryptionKey"));
                Assert.Matches("^[0-9A-F]{16}$", webKey);
                Assert.True(init.ContainsKey("CurrentCulture") && init.ContainsKey("CurrentUICulture"));
                // The value equals the right seeded for this operator through SMARTSDKDLL_SEED,
                // SiteFixture.HolidayRight.
                Assert.Equal(SiteFixture.HolidayRight, init["HOLIDAYRIGHT"]);
            }
        }

        [Fact]
        public async Task HolidaysSendsAnOperatorWithoutTheHolidayRightToTheWelcomePage()
        {
            using (HttpClient client = _site.NewClient())
            {
                // The login reply is not checked here; this operator logs on but was given no
                // holiday right.
                await _site.LogInAsync(client, "nobody", "secret");

                HttpResponseMessage reply = await client.GetAsync("Holidays/Holidays.aspx");

                Assert.Equal(HttpStatusCode.Found, reply.StatusCode);
                Assert.EndsWith("/WebStation/Welcome.aspx", reply.Headers.Location.OriginalString);
                // The refusal text appears on the following Welcome.aspx request, so it has to be
                // carried across the redirect within this client's session.
                Assert.Contains("You do not have access to this section.", await client.GetStringAsync("Welcome.aspx"));
            }
        }

        [Fact]
        public async Task ImageHandlerReturnsTheDefaultPictureForACardWithout()
        {
            using (HttpClient client = _site.NewClient())
            {
                await _site.LogInAsync(client, "cards", "secret");

                // No picture is uploaded for ImageID 4711, so the handler falls back to
                // Common/Images/photo.jpg, compared byte for byte.
                byte[] image = await client.GetByteArrayAsync("ImageHandlerCS.ashx?LOGO=false&IMAGETYPE=UserCardPicture&ImageID=4711");

                Assert.Equal(File.ReadAllBytes(Path.Combine(_site.SitePath, "Common", "Images", "photo.jpg")), image);
            }
        }

        [Fact]
        public async Task ImageHandlerReturnsTheCardPictureSetThroughTheStandIn()
        {
            using (HttpClient client = _site.NewClient())
            {
                await _site.LogInAsync(client, SiteFixture.HolidaysOperator, "secret");
                string webKey = SiteFixture.InitParams(await client.GetStringAsync("Holidays/Holidays.aspx"))["CurrentWebKey"];
                // An existing PNG from the copied site is used so that both the bytes and the
                // content type are real.
                byte[] picture = File.ReadAllBytes(Path.Combine(_site.SitePath, "Customization", "DefaultCustomization", "Resources", "Repository", "header.png"));
                ISmartLinkServiceContract service = new SmartLinkServiceContractClient(new BasicHttpBinding(), new EndpointAddress(_site.BaseUrl + "SmartLinkService.svc"));
                // Uploading for card 77 with this operator's web key is what lets
                // ImageHandlerCS.ashx serve that picture afterwards.
                service.EndUploadCardPictureFromFile(service.BeginUploadCardPictureFromFile(webKey, picture.Length, picture, "77", "image/png", null, null));

                HttpResponseMessage reply = await client.GetAsync("ImageHandlerCS.ashx?LOGO=false&IMAGETYPE=UserCardPicture&ImageID=77&ContentType=image/png");

                // The reply must carry the content type given at upload as well as the exact
                // uploaded bytes.
                Assert.Equal("image/png", reply.Content.Headers.ContentType.MediaType);
                Assert.Equal(picture, await reply.Content.ReadAsByteArrayAsync());
            }
        }

        [Fact]
        public async Task UnknownServicePathIsRewrittenToItsSvcFileAndEndsOnTheErrorPage()
        {
            using (HttpClient client = _site.NewClient())
            {
                // No Unknown.svc exists. The path with its operation suffix is rewritten to the
                // .svc file, and that failure ends as a redirect to Error.aspx with errorID=0.
                HttpResponseMessage reply = await client.GetAsync("Unknown.svc/Operation?id=1");

                Assert.Equal(HttpStatusCode.Found, reply.StatusCode);
                Assert.EndsWith("/WebStation/Error.aspx?errorID=0", reply.Headers.Location.OriginalString);
            }
        }

        [Fact]
        public async Task CustomizedLabelIsRenderedByItsControl()
        {
            string file = Path.Combine(_site.SitePath, "Customization", "DefaultCustomization", "DefaultCustomization.xml");
            // The shipped text is kept so the finally block can restore it, because every test in
            // the collection shares this one site copy.
            string shipped = File.ReadAllText(file);
            using (HttpClient client = _site.NewClient())
            {
                await _site.LogInAsync(client, "labels", "secret");
                // Checking the shipped text first shows that the later file change is what alters
                // the label.
                Assert.Contains(">Welcome to WebStation</span>", await client.GetStringAsync("Welcome.aspx"));
                try
                {
                    File.WriteAllText(file, shipped.Replace("Welcome to WebStation", "Good day, operator"));

                    // The changed customization file must take effect on the very next request,
                    // without restarting the site.
                    Assert.Contains(">Good day, operator</span>", await client.GetStringAsync("Welcome.aspx"));
                }
                finally
                {
                    File.WriteAllText(file, shipped);
                }
            }
        }
    }
}
