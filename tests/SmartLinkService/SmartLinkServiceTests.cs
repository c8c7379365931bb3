/*
 * Calls WebStation's SmartLinkService.svc over SOAP with the generated client's Begin/End pairs.
 * Each End is called at once on its Begin's result, so every call runs synchronously. Each test
 * class instance builds its own client against the address of the shared SiteFixture. The schedule
 * test first needs a web key from a logged-on operator, while the resources call needs none.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Backend.Tests.WebStation;
using Pelreria.Encrypt;
using Pelreria.Silverlight.Common.SmartLinkService;
using Xunit;
using ExceptionDetail = Pelreria.Silverlight.Common.SmartLinkService.ExceptionDetail;
using Schedule = Pelreria.Silverlight.Schedule.Schedule;

namespace Backend.Tests.SmartLinkService
{
    /// <summary>
    /// WebStation's SmartLinkService.svc through the common library's proxy (SmartLinkServiceContractClient on
    /// basicHttpBinding). The front ends' own jobs (schedules, holidays, event triggers, accounts)
    /// are in tests/Silverlight; these are what they do not reach.
    /// </summary>
    [Collection(SiteCollection.Name)]
    public class SmartLinkServiceTests
    {
        private readonly SiteFixture _site;
        private readonly ISmartLinkServiceContract _client;

        public SmartLinkServiceTests(SiteFixture site)
        {
            _site = site;
            // xUnit creates one class instance per test, so each test gets a fresh client and none
            // is shared between tests.
            _client = new SmartLinkServiceContractClient(new BasicHttpBinding(), new EndpointAddress(site.BaseUrl + "SmartLinkService.svc"));
        }

        [Fact]
        public async Task SchedulesAreListedWithTheExtendedColumnsAsked()
        {
            string key = await _site.WebKeyAsync();
            SmartLinkServiceDTO schedule = new Schedule(false) { GatewaySiteID = "1", PrimaryName = "Night shift", SecondaryName = "" }.ToSmartLinkDTO();
            // Single() fails the test unless AddSchedule returns exactly one DTO, and that DTO's
            // SCHEDULEID column is the new schedule's key.
            string id = _client.EndAddSchedule(_client.BeginAddSchedule(key, schedule, null, null)).Single().Columns["SCHEDULEID"];

            // As the Schedule front end's DataManager.GetAllSchedules asks for them.
            List<SmartLinkServiceDTO> listed = _client.EndGetListOwnerExtended(_client.BeginGetListOwnerExtended(key, "SCHEDULE", "", new List<string>() { "GSI", "INFO1", "INFO2" }, false, null, null));

            // The listing names the key PKDATA rather than SCHEDULEID. The check passes only if
            // the added schedule is present and carries all three extended columns asked for.
            Assert.Contains(listed, s => s.Columns["PKDATA"] == id && new[] { "GSI", "INFO1", "INFO2" }.All(s.Columns.ContainsKey));
        }

        [Fact]
        public void ApplicationResourcesComeFromTheSiteResources()
        {
            SmartLinkServiceDTO resources = _client.EndGetApplicationResources(_client.BeginGetApplicationResources("fr-CA", null, null));

            Assert.Equal("WebStation", resources.Columns["applicationName"]);
        }

        [Fact]
        public void AnUnknownWebKeyIsRefusedWithTheSmartLinkError()
        {
            // The key is encrypted with the site's own EncryptionKey, like the keys the site hands
            // out, so the refusal concerns an unknown key rather than one that cannot be
            // decrypted.
            string unknown = new EncryptUtil().Encrypt("0000000000000000", _site.Setting("EncryptionKey"));

            // The service's error arrives as a typed SOAP fault whose detail message holds the
            // error code.
            FaultException<ExceptionDetail> fault = Assert.Throws<FaultException<ExceptionDetail>>(() => _client.EndGetSchedule(_client.BeginGetSchedule(unknown, "1", null, null)));

            Assert.Equal("SMARTLINK_UNKNOWN_WEB_ID", fault.Detail.Message);
        }
    }
}
