/*
 * Exercises each group of the data provider facade's calls, sending requests and checking the
 * replies: login and session, schedules, cards and pictures, doors, elevators, relays, inputs,
 * event triggers, access levels, holidays, sites, events and account switching. xUnit makes a new
 * instance of the class for every test, so the constructor logs on a fresh random user and stores
 * the web key, which every call in that test then sends. Value and Column first assert that the
 * reply's Detail is "OK" and then read its dataset's first table, so a failed call shows up as a
 * Detail mismatch rather than a missing row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Pelreria.Data.Provider;
using Pelreria.Data.Provider.Base;
using Pelreria.Data.Provider.Interface;
using Pelreria.SmartLinkSDK.DAL;
using SmartLinkCommandParam = Pelreria.SmartLinkSDK.SmartLinkCommandParam;
using SmartLinkDataValue = Pelreria.SmartLinkSDK.SmartLinkDataValue;
using Xunit;

namespace Backend.Tests.DataProvider
{
    /// <summary>
    /// The web data provider's facade against the native SmartLink stand-in, one test per job group.
    /// </summary>
    public class SmartDllConnectionsTests
    {
        private readonly SmartDllConnections dll = new SmartDllConnections();
        private readonly UserLoginInfo user;

        public SmartDllConnectionsTests()
        {
            user = new UserLoginInfo() { UserName = "web" + Guid.NewGuid().ToString("N").Substring(0, 8), PassWord = "secret" };
            // Value asserts the login reply is OK before the WEBKEY column is read.
            user.WebKey = Value(dll.Login(user), "WEBKEY");
        }

        /// <summary>The first reply row's value of a column; the reply must be "OK".</summary>
        private static string Value(ReturnSendData reply, string column)
        {
            Assert.Equal("OK", reply.Detail);
            // Only row 0 of table 0 is read; ToString turns a DBNull cell into an empty string.
            return reply.dataSet.Tables[0].Rows[0][column].ToString();
        }

        private static List<string> Column(ReturnSendData reply, string column)
        {
            Assert.Equal("OK", reply.Detail);
            // Every row of the first table, in table order.
            return reply.dataSet.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();
        }

        private static Schedule OfficeHours(string name)
        {
            // Four intervals, indexed 1 to 4, with the same start and end times; only the first
            // has Monday set, so a read-back can show whether both the interval order and the day
            // flags are kept. Each interval is cast because the list holds IScheduleInterval.
            return new Schedule()
            {
                SiteID = "1", PrimaryName = name, SecondaryName = "Bureau",
                Intervals = Enumerable.Range(1, 4).Select(i => (IScheduleInterval)new ScheduleInterval() { IntervalIndex = i, StartTime = 480, EndTime = 1020, Monday = i == 1 }).ToList()
            };
        }

        [Fact]
        public void LoginGivesAWebKeyWithWhichAScheduleIsAddedAndReadBack()
        {
            // The add reply carries the new schedule's id in its SCHEDULEID column.
            string id = Value(dll.AddSchedule(user, OfficeHours("Office hours")), "SCHEDULEID");

            Schedule read = dll.GetSchedule(user, id);

            Assert.Equal("OK", read.Detail);
            // Four fields are compared at once as one array: id, site and both names.
            Assert.Equal(new[] { id, "1", "Office hours", "Bureau" }, new[] { read.ScheduleID, read.SiteID, read.PrimaryName, read.SecondaryName });
            // The intervals come back in order: the first with Monday set, the second without, the
            // fourth keeping its end time.
            Assert.Equal(4, read.Intervals.Count);
            Assert.True(read.Intervals[0].Monday);
            Assert.False(read.Intervals[1].Monday);
            Assert.Equal(1020, read.Intervals[3].EndTime);
        }

        [Fact]
        public void ScheduleIsModifiedThenDeleted()
        {
            string id = Value(dll.AddSchedule(user, OfficeHours("Day")), "SCHEDULEID");
            Schedule night = OfficeHours("Night");
            // The modification is matched by ScheduleID; the rest of the object supplies the new
            // values.
            night.ScheduleID = id;

            Assert.Equal("OK", dll.ModifySchedule(user, night).Detail);
            Assert.Equal("Night", dll.GetSchedule(user, id).PrimaryName);
            Assert.Equal("OK", dll.DeleteSchedule(user, id).Detail);
            // After the delete, the read still returns a Schedule but with no PrimaryName, rather
            // than throwing.
            Assert.Null(dll.GetSchedule(user, id).PrimaryName);
        }

        [Fact]
        public void LoginStatusHoldsUntilLogout()
        {
            Assert.Equal("OK", dll.GetLoginStatus(user).Detail);
            Assert.Equal("OK", dll.Logout(user).Detail);
            // Once logged out, the same web key gets the unknown-web-id code.
            Assert.Equal("SMARTLINK_UNKNOWN_WEB_ID", dll.GetLoginStatus(user).Detail);
        }

        [Fact]
        public void AnUnknownWebKeyIsMappedToItsOwnException()
        {
            // The reply is not thrown on its own; only HandleResultException turns its Detail into
            // the typed exception, with the code as its message.
            ReturnSendData reply = dll.GetDoor(new UserLoginInfo() { WebKey = "NOSUCHKEY" }, "1");

            Exception e = Assert.Throws<SmartLinkUnkownWebIDException>(() => ExceptionHelper.HandleResultException(reply));
            Assert.Equal("SMARTLINK_UNKNOWN_WEB_ID", e.Message);
        }

        [Fact]
        public void CardIsAddedUpdatedAndDeleted()
        {
            UserCard card = new UserCard() { UserName = "Ada Adams", CardNumber1 = "00012345" };
            // AddCard answers the new card's id in CARDID, which becomes the PKDATA every later
            // card call uses.
            card.PKDATA = Value(dll.AddCard(user, card), "CARDID");

            Assert.Equal("Ada Adams", Value(dll.GetCardInfo(user, card), "USERNAME"));
            // The update carries only the id and a new name; the card number read below is
            // unchanged, so fields the update leaves unset are not cleared.
            UserCard renamed = new UserCard() { PKDATA = card.PKDATA, UserName = "Ada Baker" };
            Assert.Equal(card.PKDATA, Value(dll.UpdateCard(user, renamed), "CARDID"));
            Assert.Equal("Ada Baker", Value(dll.GetCardInfo(user, card), "USERNAME"));
            Assert.Equal("00012345", Value(dll.GetCardInfo(user, card), "CARDNUMBER1"));
            Assert.Equal("OK", dll.DeleteCard(user, card).Detail);
            // After the delete the read still succeeds, but its table has no rows.
            Assert.Equal(0, dll.GetCardInfo(user, card).dataSet.Tables[0].Rows.Count);
        }

        [Fact]
        public void CardPictureComesBackAsSent()
        {
            // Card 7001 is never added, yet setting its picture still answers OK.
            UserCard card = new UserCard() { PKDATA = "7001" };
            byte[] picture = { 0xFF, 0xD8, 0x1C, 0x03, 0x00, 0xFF, 0xD9 };

            // The length is passed next to the array, which goes by ref; the read-back must equal
            // the sent bytes one for one.
            Assert.Equal("OK", dll.SetCardPicture(user, card, picture.Length, ref picture, "image/jpeg").Detail);
            ReturnSendData read = dll.GetCardPicture(user, card);

            Assert.Equal("OK", read.Detail);
            Assert.Equal(picture, read.byteArray);
            // No signature was stored, so reading it answers the no-picture code instead of OK.
            Assert.Equal("SMARTLINK_NO_PICTURE", dll.GetCardSignature(user, card).Detail);
        }

        [Fact]
        public void DoorControlsChangeTheDoorStatus()
        {
            Door door = new Door() { PKDATA = "31", Delay = 5 };

            // The status is read after each command, since each one overwrites the door's state:
            // unlock gives UNLOCKOPERATOR, disabling the reader sets READERDISABLE to "1", and
            // returning to schedule leaves the lock state LOCK.
            dll.UnlockDoor(user, door);
            string unlocked = Value(dll.GetDoorStatus(user, door), "LOCKSTATE");
            dll.DisableDoor(user, door);
            string reader = Value(dll.GetDoorStatus(user, door), "READERDISABLE");
            dll.ReturnToScheduleDoor(user, door);

            Assert.Equal("UNLOCKOPERATOR", unlocked);
            Assert.Equal("1", reader);
            Assert.Equal("LOCK", Value(dll.GetDoorStatus(user, door), "LOCKSTATE"));
        }

        [Fact]
        public void ElevatorControlsChangeTheElevatorStatus()
        {
            Elevator elevator = new Elevator() { PKDATA = "32", FloorGroupID = 2 };

            Assert.Equal("OK", dll.UnlockElevatorDoor(user, elevator).Detail);
            // The elevator's status is read through a Door with the same PKDATA; its ELEVATOR
            // column is "1" and its lock state shows the unlock.
            ReturnSendData status = dll.GetElevatorStatus(user, new Door() { PKDATA = "32" });

            Assert.Equal("1", Value(status, "ELEVATOR"));
            Assert.Equal("UNLOCKOPERATOR", Value(status, "LOCKSTATE"));
        }

        [Fact]
        public void RelayControlsChangeTheRelayStatus()
        {
            Relay relay = new Relay() { PKDATA = "33", Delay = 10 };

            // Activate gives the STATE ACTIVATEOPERATOR, a timed activation sets ACTIVATETEMPO to
            // "1", and a deactivation leaves the STATE DEACTIVATE.
            dll.ActivateRelay(user, relay);
            string activated = Value(dll.GetRelayStatus(user, relay), "STATE");
            dll.ActivateTempoRelay(user, relay);
            string tempo = Value(dll.GetRelayStatus(user, relay), "ACTIVATETEMPO");
            dll.DeactivateRelay(user, relay);

            Assert.Equal("ACTIVATEOPERATOR", activated);
            Assert.Equal("1", tempo);
            Assert.Equal("DEACTIVATE", Value(dll.GetRelayStatus(user, relay), "STATE"));
        }

        [Fact]
        public void InputControlsChangeTheInputStatus()
        {
            Input input = new Input() { PKDATA = "34", Delay = 30 };

            // Shunting sets the input's STATE to SHUNT, and unshunting puts it back to NORMAL.
            dll.ShuntInput(user, input);
            string shunted = Value(dll.GetInputStatus(user, input), "STATE");
            dll.UnShuntInput(user, input);

            Assert.Equal("SHUNT", shunted);
            Assert.Equal("NORMAL", Value(dll.GetInputStatus(user, input), "STATE"));
        }

        [Fact]
        public void EventTriggerIsAddedModifiedAndDeleted()
        {
            // The add answers the new trigger's id in EVENTTRIGGERID, which the modify then uses
            // as ID.
            string id = Value(dll.AddEventTrigger(user, new EventTrigger() { PrimaryName = "Door forced", SecondaryName = "Porte forcee" }), "EVENTTRIGGERID");

            // The modify sends no secondary name; DisableTrigger true reads back as "1" in the
            // DISABLETRIGGER column.
            Assert.Equal("OK", dll.ModifyEventTrigger(user, new EventTrigger() { ID = id, PrimaryName = "Door held", DisableTrigger = true }).Detail);
            ReturnSendData read = dll.GetEventTrigger(user, id);
            Assert.Equal(new[] { "Door held", "1" }, new[] { Value(read, "PRIMARYNAME"), Value(read, "DISABLETRIGGER") });
            Assert.Equal("OK", dll.DeleteEventTrigger(user, id).Detail);
            // After the delete the read returns an empty table, not an error.
            Assert.Equal(0, dll.GetEventTrigger(user, id).dataSet.Tables[0].Rows.Count);
        }

        [Fact]
        public void AccessLevelKeepsItsDoorsAndSchedules()
        {
            // Two items, each a door, a schedule and a floor group; they must read back in the
            // same order, joined as door:schedule:floor group.
            AccessLevel level = new AccessLevel()
            {
                PrimaryName = "Staff",
                Items = new List<IAccessLevelItem>() { new AccessLevelItem() { DoorReferenceID = "31", ScheduleID = "2", FloorGroupID = "0" }, new AccessLevelItem() { DoorReferenceID = "35", ScheduleID = "3", FloorGroupID = "1" } }
            };
            string id = Value(dll.AddAccessLevel(user, level), "ACCESSLEVELID");

            AccessLevel read = dll.GetAccessLevel(user, id);

            Assert.Equal("Staff", read.PrimaryName);
            Assert.Equal(new[] { "31:2:0", "35:3:1" }, read.Items.Select(i => i.DoorReferenceID + ":" + i.ScheduleID + ":" + i.FloorGroupID));
            Assert.Equal("OK", dll.DeleteAccessLevel(user, id).Detail);
        }

        [Fact]
        public void HolidaysAreReadByIdAndByRange()
        {
            // A random six-character range key, so only this test's two holidays fall in the
            // range.
            string range = Guid.NewGuid().ToString("N").Substring(0, 6);
            SmartLinkServiceDTO christmas = new SmartLinkServiceDTO() { Columns = new Dictionary<string, string>() { { "HolidayDate", "20261225" }, { "HolidayRange", range }, { "PrimaryName", "Christmas" } } };
            string id = Value(dll.AddHoliday(user, christmas), "HOLIDAYID");
            // The same DTO is changed and added again, making a second holiday; the second add's
            // reply is not checked.
            christmas.Columns["PrimaryName"] = "Boxing day";
            christmas.Columns["HolidayDate"] = "20261226";
            dll.AddHoliday(user, christmas);

            // Both holidays come back in the order they were added, their columns keyed as the DTO
            // named them, PrimaryName, while the single-holiday read uses PRIMARYNAME.
            HolidayRange read = dll.GetHolidaysByRange(user, range, "0");

            Assert.Equal("Christmas", Value(dll.GetHolidayByID(user, id), "PRIMARYNAME"));
            Assert.Equal(new[] { "Christmas", "Boxing day" }, read.Holidays.Select(h => h.Columns["PrimaryName"]));
            // DeleteHoliday takes an int, so the id string is parsed; only the first holiday is
            // deleted.
            Assert.Equal("OK", dll.DeleteHoliday(user, int.Parse(id)).Detail);
        }

        [Fact]
        public void SiteIsAddedAndListed()
        {
            // A random name, so Contains can find this site among the sites other tests add.
            string name = "Site " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string id = Value(dll.AddSite(user, new Site() { PrimaryName = name, IPAddress = "10.0.0.9", IPPort = "3001" }), "SITEID");

            Assert.Equal("10.0.0.9", Value(dll.GetSite(user, id), "IPADDRESS"));
            Assert.Contains(name, Column(dll.GetList(user, "SITE"), "PRIMARYNAME"));
            // The requested columns are joined into EXTENDEDFIELD in the order asked, with a tab
            // between: here "3001", a tab, then the name.
            Assert.Contains("3001\t" + name, Column(dll.GetListOwner(user, "SITE", "", new[] { "IPPORT", "PRIMARYNAME" }, false), "EXTENDEDFIELD"));
        }

        [Fact]
        public void EventsTellWhatTheOperatorDid()
        {
            // Door 36 is locked so that the event list has something this operator did.
            dll.LockDoor(user, new Door() { PKDATA = "36" });

            EventList events = dll.GetEvents(user);

            Assert.Equal("OK", events.Detail);
            Assert.Contains(events.Events, e => e.EventDescription == "LOCKDOOR");
        }

        [Fact]
        public void SwitchAccountAnswersTheAccountAndKeepsTheSession()
        {
            // An account set up on the server beforehand.
            List<SmartLinkCommandParam> add = new List<SmartLinkCommandParam>() { new SmartLinkCommandParam("WEBKEY", user.WebKey),
                new SmartLinkCommandParam("COMMAND", "ADDACCOUNT"), new SmartLinkCommandParam("PRIMARYNAME", "Branch office") };
            // The account is added with a raw command instead of through the facade; the reply is
            // built into a list of column dictionaries, and the first entry's ACCOUNTID value is
            // the new id.
            string id = ((SmartLinkDataValue)DataService.BuildDictionnary(DataService.SendCommandAndGetResult(add))[0]["ACCOUNTID"]).Value;

            // SwitchAccount takes an int id and answers that account's id and name.
            ReturnSendData switched = dll.SwitchAccount(user, Int32.Parse(id));

            Assert.Equal(new[] { id, "Branch office" }, new[] { Value(switched, "ACCOUNTID"), Value(switched, "PRIMARYNAME") });
            // Int32.MaxValue is used as an id no account is expected to have, so the switch must
            // answer anything but OK.
            Assert.NotEqual("OK", dll.SwitchAccount(user, Int32.MaxValue).Detail);
            // The session still holds after both switches, the failed one included.
            Assert.Equal("OK", dll.GetLoginStatus(user).Detail);
        }
    }
}
