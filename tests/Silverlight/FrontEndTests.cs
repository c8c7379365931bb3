/*
 * Integration tests drive the Silverlight front ends' service calls against a running site from
 * the shared fixture, each test doing add, list, modify and delete round trips with a web key from
 * that site. The constructor resets the shared ClientWrapper singleton and points it at the site's
 * service. Wait turns a callback into a blocking return. Call builds on Wait to repeat the
 * MainPage pattern of Open and Begin, then End and Close, and rethrows any End failure on the test
 * thread. Requests made with UnknownWebKey check that a refused call leaves the client closed,
 * which the tests see as a null Client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Backend.Tests.WebStation;
using Pelreria.Encrypt;
using Pelreria.Silverlight.Common;
using Pelreria.Silverlight.Common.Converters;
using Pelreria.Silverlight.Common.Localization;
using Pelreria.Silverlight.Common.SmartLinkService;
using Pelreria.Silverlight.Holidays;
using Xunit;
using ResponseArgs = Pelreria.Silverlight.Schedule.ResponseArgs;
using EventTrigger = Pelreria.Silverlight.EventTrigger.EventTrigger;
using EventTriggerManager = Pelreria.Silverlight.EventTrigger.DataManager;
using Schedule = Pelreria.Silverlight.Schedule.Schedule;
using ScheduleManager = Pelreria.Silverlight.Schedule.DataManager;
using Trigger = Pelreria.Silverlight.EventTrigger.LightComponent;

namespace Backend.Tests.Silverlight
{
    /// <summary>
    /// The Silverlight front ends' service calls (their DataManagers, or the calls their MainPage
    /// makes through ClientWrapper) against WebStation's SmartLinkService.svc, with the web key the
    /// site gives its pages. Callbacks come on WCF threads: each call is waited for.
    /// </summary>
    [Collection(SiteCollection.Name)]
    public class FrontEndTests
    {
        private readonly SiteFixture _site;

        public FrontEndTests(SiteFixture site)
        {
            _site = site;
            // Freeing the wrapper before setting the address means each test starts without a
            // client left by an earlier test.
            ClientWrapper.CloseAndFree();
            ClientWrapper.ServiceAddress = site.BaseUrl + "SmartLinkService.svc";
        }

        /// <summary>
        /// Read through GetInstance on every use, so the tests can compare it with null after a
        /// call to see whether the client was closed.
        /// </summary>
        private static ISmartLinkServiceContract Client { get { return ClientWrapper.GetInstance().Client; } }

        /// <summary>Starts a front end's asynchronous call and waits for the value its callback gets.</summary>
        private static T Wait<T>(Action<Action<T>> start)
        {
            T value = default(T);
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The value is stored before Set, so the read after WaitOne sees what the callback
                // passed.
                start(v => { value = v; done.Set(); });
                // The 60-second limit makes a callback that never comes fail the test instead of
                // hanging it.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "The callback was not called.");
            }
            return value;
        }

        /// <summary>A call as the MainPages make it: Open, Begin, then End and Close in the callback.</summary>
        private static T Call<T>(Func<AsyncCallback, IAsyncResult> begin, Func<IAsyncResult, T> end)
        {
            // End runs on a WCF thread, so its exception is captured here and rethrown by the test
            // thread at the end, keeping its original stack trace.
            ExceptionDispatchInfo error = null;
            T value = Wait<T>(done =>
            {
                ClientWrapper.GetInstance().Open();
                begin(result =>
                {
                    T v = default(T);
                    // Close is reached only when End returns without throwing.
                    try { v = end(result); ClientWrapper.GetInstance().Close(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    // done is called on both paths, so a failing End ends the wait at once with a
                    // default value and does not time out.
                    done(v);
                });
            });
            if (error != null) error.Throw();
            return value;
        }

        /// <summary>A web key of no session, encrypted as the site encrypts its pages' keys.</summary>
        private string UnknownWebKey()
        {
            // The plaintext is encrypted with the site's own EncryptionKey setting, so the service
            // can read the key but finds no session for it, and requests made with it are refused.
            return new EncryptUtil().Encrypt("0000000000000000", _site.Setting("EncryptionKey"));
        }

        [Fact]
        public async Task AccountsAreListedAsMainPageDoes()
        {
            string key = await _site.WebKeyAsync();

            // Accounts are listed with an empty owner and the extra CredentialEnabled column.
            List<SmartLinkServiceDTO> accounts = Call(cb => Client.BeginGetListOwnerExtended(key, "ACCOUNT", "", new List<string>() { "CredentialEnabled" }, false, cb, null), r => Client.EndGetListOwnerExtended(r));
            // Sorting by DESCRIPTION makes the choice of account the same on every run.
            SmartLinkServiceDTO account = accounts.OrderBy(t => t.Columns["DESCRIPTION"]).First();
            Assert.Equal("1", account.Columns["CredentialEnabled"]);
            // MainPage names the "no account" entry with the site's text.
            Wait<bool>(done => { ApplicationResources.OnGetApplicationResourcesCompleted += (s, e) => done(true); Assert.NotNull(ApplicationResources.CurrentInstance); });
            // This is read only after the resources-loaded event has fired, so the lookup uses the
            // site's loaded text.
            Assert.Equal("No account", ApplicationResources.CurrentInstance.Get("NoAccount"));
        }

        [Fact]
        public async Task EventTriggerIsListedAddedModifiedAndDeletedByTheDataManager()
        {
            string key = await _site.WebKeyAsync();
            EventTriggerManager manager = new EventTriggerManager();

            // The callback receives the ID the service assigned, which the later list checks match
            // against.
            int? id = Wait<int?>(done => manager.AddEventTrigger(key, new EventTrigger() { PrimaryName = "Door forced" }, done));
            Assert.Contains(Wait<List<Trigger>>(done => manager.GetEventTriggers(key, done)), t => t.ID == id && t.Description == "Door forced");

            // The ID goes back as text, with a new name and the trigger disabled.
            Wait<bool>(done => manager.UpdateEventTrigger(key, new EventTrigger() { ID = id.ToString(), PrimaryName = "Door held", DisableTrigger = true }, () => done(true)));
            Assert.Contains(Wait<List<Trigger>>(done => manager.GetEventTriggers(key, done)), t => t.ID == id && t.Description == "Door held");

            Wait<bool>(done => manager.DeleteEventTrigger(key, id.ToString(), () => done(true)));
            Assert.DoesNotContain(Wait<List<Trigger>>(done => manager.GetEventTriggers(key, done)), t => t.ID == id);

            // A refused request still closes the client.
            manager.GetEventTriggers(UnknownWebKey(), triggers => { });
            // The callback ignores its result; the test polls until the client is gone, for up to
            // 60 seconds.
            Assert.True(SpinWait.SpinUntil(() => Client == null, TimeSpan.FromSeconds(60)), "The refused request left the client open.");
        }

        [Fact]
        public async Task ScheduleIntervalIsChangedSavedAndReadBackByTheDataManager()
        {
            string key = await _site.WebKeyAsync();
            ScheduleManager manager = new ScheduleManager();
            // AddSite returns one row, and its SITEID column names the new site.
            string site = Call(cb => Client.BeginAddSite(key, new SmartLinkServiceDTO() { Columns = new Dictionary<string, string>() { { "PrimaryName", "Schedules site" } } }, cb, null), r => Client.EndAddSite(r)).Single().Columns["SITEID"];
            // GetSitesAsync lists GSISITE owners, so the new site should appear by its ID.
            Assert.Contains(Wait<List<Pelreria.Silverlight.Schedule.LightComponent>>(done => manager.GetSitesAsync(key, (sites, args) => done(sites))), s => s.ID.ToString() == site);

            // GatewaySiteID ties the schedule to the new site, which is what lets
            // GetSchedulesBySiteAsync find it.
            Schedule created = new Schedule(false) { GatewaySiteID = site, PrimaryName = "Day shift", SecondaryName = "" };
            // AddSchedule yields 0 when SCHEDULEID cannot be parsed, so a failed parse shows up
            // later as a missing schedule rather than as a null.
            string id = Wait<int?>(done => manager.AddSchedule(key, created, (newID, args) => done(newID))).ToString();
            // The site ID is parsed to an int because GetSchedulesBySiteAsync takes one and turns
            // it back into text for the request.
            Assert.Contains(Wait<List<Pelreria.Silverlight.Schedule.LightComponent>>(done => manager.GetSchedulesBySiteAsync(Int32.Parse(site), key, (list, args) => done(list))), s => s.ID.ToString() == id);

            Schedule schedule = Wait<Schedule>(done => manager.GetSchedule(key, id, (s, args) => done(s)));
            schedule.Intervals[0].StartTime = 480;
            schedule.Intervals[0].EndTime = 1020;
            // The read back at 401 expects Monday set and Sunday clear after this call.
            schedule.ApplyToWeekDays(1);
            Wait<bool>(done => manager.UpdateSchedule(key, schedule, args => done(true)));

            Schedule read = Wait<Schedule>(done => manager.GetSchedule(key, id, (s, args) => done(s)));
            // Comparing object arrays checks all five values in one assertion and reports them
            // together when it fails.
            Assert.Equal(new object[] { 4, 480, 1020, true, false }, new object[] { read.Intervals.Count, read.Intervals[0].StartTime, read.Intervals[0].EndTime, read.Intervals[0].Monday, read.Intervals[0].Sunday });
            // Saved again, it is still listed under its site.
            Assert.Contains(Wait<List<Pelreria.Silverlight.Schedule.LightComponent>>(done => manager.GetSchedulesBySiteAsync(Int32.Parse(site), key, (list, args) => done(list))), s => s.ID.ToString() == id);

            // The schedule that was read back is passed because DeleteSchedule uses only its
            // ScheduleID.
            Wait<bool>(done => manager.DeleteSchedule(key, read, args => done(true)));

            // A refused request reaches the callback as an error, the client closed.
            ResponseArgs refused = Wait<ResponseArgs>(done => manager.GetSitesAsync(UnknownWebKey(), (sites, args) => done(args)));
            // GetSitesAsync closes the client before calling back with the error, so Client is
            // expected to be null here.
            Assert.Equal(new object[] { true, "SMARTLINK_UNKNOWN_WEB_ID", null }, new object[] { refused.IsError, refused.Message, Client });
        }

        [Fact]
        public async Task HolidayIsAddedModifiedAndDeletedThroughTheCallsOfMainPage()
        {
            string key = await _site.WebKeyAsync();
            // The row AddSite returns is not used; the site is found next by listing GSISITE
            // owners with an empty owner and matching its description.
            Call(cb => Client.BeginAddSite(key, new SmartLinkServiceDTO() { Columns = new Dictionary<string, string>() { { "PrimaryName", "Holidays site" } } }, cb, null), r => Client.EndAddSite(r));
            SmartLinkServiceDTO site = Call(cb => Client.BeginGetListOwner(key, "GSISITE", "", cb, null), r => Client.EndGetListOwner(r)).First(s => s.Columns["DESCRIPTION"] == "Holidays site");

            // MainPage.BuildDTO's columns for a new holiday of the site.
            Holiday holiday = new Holiday() { ID = "-1", SiteID = site.Columns["PKDATA"], PrimaryName = "Christmas", SecondaryName = "Noel", HolidayDate = new DateTime(2026, 12, 25), HolidayRange = "1", HolidayRecurring = true };
            // The DTO is built from the holiday's current fields on every call, so the modify
            // request carries the changed name and flag along with the ID assigned at 430.
            Func<SmartLinkServiceDTO> dto = () => new SmartLinkServiceDTO()
            {
                Columns = new Dictionary<string, string>()
                {
                    { "HolidayDate", new SmartLinkDateTimeConverter().ConvertTo(holiday.HolidayDate, typeof(string)) + "" }, { "HolidayRange", holiday.HolidayRange },
                    { "HolidayRecurring", new SmartLinkBooleanConverter().ConvertTo(holiday.HolidayRecurring, typeof(bool)) + "" },
                    { "PrimaryName", holiday.PrimaryName }, { "SecondaryName", holiday.SecondaryName }, { "HolidayID", holiday.ID }, { "SiteID", holiday.SiteID }
                }
            };
            // The service's HOLIDAYID replaces the "-1" used for a new holiday.
            holiday.ID = Call(cb => Client.BeginAddHoliday(key, dto(), cb, null), r => Client.EndAddHoliday(r)).Single().Columns["HOLIDAYID"];
            // Holidays are listed with the site's PKDATA as owner.
            Assert.Contains(Call(cb => Client.BeginGetListOwner(key, "HOLIDAY", holiday.SiteID, cb, null), r => Client.EndGetListOwner(r)), h => h.Columns["PKDATA"] == holiday.ID && h.Columns["DESCRIPTION"] == "Christmas");

            holiday.PrimaryName = "Christmas Day";
            holiday.HolidayRecurring = false;
            // The lambda returns true only because Call needs a value.
            Call(cb => Client.BeginModifyHoliday(key, dto(), cb, null), r => { Client.EndModifyHoliday(r); return true; });
            Dictionary<string, string> read = Call(cb => Client.BeginGetHolidayByID(key, holiday.ID, cb, null), r => Client.EndGetHolidayByID(r)).Single().Columns;
            // The stored date and flag are converted back with the same converters that wrote
            // them, so they are compared as typed values.
            Assert.Equal(new object[] { "Christmas Day", new DateTime(2026, 12, 25), false },
                new object[] { read["PrimaryName"], new SmartLinkDateTimeConverter().ConvertFrom(read["HolidayDate"]), new SmartLinkBooleanConverter().ConvertFrom(read["HolidayRecurring"]) });

            // DeleteHoliday takes an int, so the text ID is parsed.
            Call(cb => Client.BeginDeleteHoliday(key, int.Parse(holiday.ID), cb, null), r => { Client.EndDeleteHoliday(r); return true; });
            Assert.DoesNotContain(Call(cb => Client.BeginGetListOwner(key, "HOLIDAY", holiday.SiteID, cb, null), r => Client.EndGetListOwner(r)), h => h.Columns["PKDATA"] == holiday.ID);
        }
    }
}
