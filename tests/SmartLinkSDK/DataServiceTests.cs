/*
 * Exercises DataService's jobs directly, each test with a session key from TransportTests.Login,
 * and checks that what is written is read back. Rows and tables are built with the Row and Table
 * helpers imported from ModelTests. The assertions show that NotSet values, and some other values,
 * are dropped before a command is sent. Tests that list records tag their data with a fresh GUID
 * so rows left by other tests do not match, while the status tests use fixed component ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK;
using Pelreria.SmartLinkSDK.DAL;
using Xunit;
using static Backend.Tests.SmartLinkSDK.ModelTests;

namespace Backend.Tests.SmartLinkSDK
{
    /// <summary>
    /// DataService's jobs against the native SmartLink stand-in: what a test puts in comes back.
    /// </summary>
    public class DataServiceTests
    {
        /// <summary>
        /// A field holding this text is left out of the command, as the ENDDATE and UNLOCKSCHEDULE
        /// checks below show.
        /// </summary>
        private const string NotSet = "SMARTLINK_VALUE_NOT_SET";
        /// <summary>
        /// xUnit creates a new instance for each test, so each test logs in again.
        /// </summary>
        private readonly string key = TransportTests.Login();

        /// <summary>
        /// Casts to SmartLinkDataValue, so it throws on a nested table entry such as
        /// CARDACCESSLEVELS.
        /// </summary>
        private static string Value(SmartLinkDataRow row, string name)
        {
            return ((SmartLinkDataValue)row[name]).Value;
        }

        private static SmartLinkDataRow Card(string userName, string accessLevelID)
        {
            // Card number 1 is set and numbers 2 to 5 are empty, with USINGENDDATE2 attached to
            // the empty number 2; SAVEASCARDID is 0 and ID is 99.
            SmartLinkDataRow card = Row("USERNAME", userName, "FKCARDTYPE", "2", "CARDNUMBER1", "00012345", "CARDNUMBER2", "", "USINGENDDATE2", "1",
                "CARDNUMBER3", "", "CARDNUMBER4", "", "CARDNUMBER5", "", "SAVEASCARDID", "0", "ID", "99");
            // One access level on gateway site 1 with ENDDATE not set; CARDUSERS is an empty
            // table.
            card.Add("CARDACCESSLEVELS", Table(Row("GATEWAYSITEID", "1", "ACCESSLEVELID", accessLevelID, "USEENDDATE", "0", "ENDDATE", NotSet)));
            card.Add("CARDUSERS", Table());
            return card;
        }

        [Fact]
        public void ListAndFindReturnWhatWasAdded()
        {
            // The GUID tag is passed to GetCardList as its filter, so only this test's two cards
            // are expected back.
            string tag = Guid.NewGuid().ToString("N");
            int first = DataService.AddKTES(key, Row("DESCRIPTION", "KTES " + tag));
            int second = DataService.AddKTES(key, Row("DESCRIPTION", "KTES " + tag));
            DataService.AddCard(key, Card(tag + " Adams", "3"));
            DataService.AddCard(key, Card(tag + " Baker", "3"));

            SmartLinkDataTable ktes = DataService.GetList(key, ComponentTypes.KTES);
            SmartLinkDataTable cards = DataService.GetCardList(key, tag, "1");

            // KTES are checked with Contains rather than a count, since the list holds every KTES
            // of the session.
            Assert.Contains(ktes, r => Value(r, "KTESID") == first.ToString() && Value(r, "DESCRIPTION") == "KTES " + tag);
            Assert.Contains(ktes, r => Value(r, "KTESID") == second.ToString());
            Assert.Equal(new[] { tag + " Adams", tag + " Baker" }, cards.Select(r => Value(r, "USERNAME")).OrderBy(n => n));
            // FkCardType is the card list's extended field.
            Assert.All(cards, r => Assert.Equal("2", Value(r, "FKCARDTYPE")));
        }

        [Fact]
        public void DoorIsReadModifiedAndReadAgain()
        {
            List<SmartLinkCommandParam> add = new List<SmartLinkCommandParam> {
                new SmartLinkCommandParam("WEBKEY", key), new SmartLinkCommandParam("COMMAND", "ADDDOOR"), new SmartLinkCommandParam("DESCRIPTION", "Front") };
            // ADDDOOR is sent as raw params; BuildDictionnary turns the reply into rows, and
            // Single requires exactly one row, which holds DOORID.
            int door = int.Parse(Value(DataService.BuildDictionnary(DataService.SendCommandAndGetResult(add)).Single(), "DOORID"));

            string before = Value(DataService.GetDoor(key, door), "DESCRIPTION");
            // The row's ID 77 does not choose the door; the door argument does, and neither ID nor
            // the not-set UNLOCKSCHEDULE is stored.
            DataService.UpdateDoor(key, Row("ID", "77", "DESCRIPTION", "Back", "UNLOCKSCHEDULE", NotSet), door);
            SmartLinkDataRow after = DataService.GetDoor(key, door);

            Assert.Equal("Front", before);
            Assert.Equal("Back", Value(after, "DESCRIPTION"));
            Assert.False(after.ContainsKey("ID"));
            Assert.False(after.ContainsKey("UNLOCKSCHEDULE"));
        }

        [Fact]
        public void DoorAndElevatorControlShowInTheirStatus()
        {
            // Fixed ids 7101 and 7102 need no prior add; the state is read back after each
            // command.
            DataService.LockDoor(key, 7101);
            string locked = Value(DataService.GetDoorStatus(key, 7101), "LOCKSTATE");
            DataService.UnlockDoor(key, 7101);
            string unlocked = Value(DataService.GetDoorStatus(key, 7101), "LOCKSTATE");
            // Unlocking the elevator door with 2 sets ELEVATOR to 1 and the state to
            // UNLOCKOPERATOR; returning to schedule brings it back to LOCK.
            DataService.UnlockElevatorDoor(key, 7102, 2);
            SmartLinkDataRow elevator = DataService.GetDoorStatus(key, 7102);
            DataService.ElevatorReturnToSchedule(key, 7102);

            Assert.Equal("LOCK", locked);
            Assert.Equal("UNLOCKOPERATOR", unlocked);
            Assert.Equal("1", Value(elevator, "ELEVATOR"));
            Assert.Equal("UNLOCKOPERATOR", Value(elevator, "LOCKSTATE"));
            Assert.Equal("LOCK", Value(DataService.GetDoorStatus(key, 7102), "LOCKSTATE"));
        }

        [Fact]
        public void CardIsAddedReadUpdatedAndDeleted()
        {
            int id = DataService.AddCard(key, Card("Carter", "3"));
            SmartLinkDataRow added = DataService.GetCard(key, id, null);
            DataService.UpdateCard(key, Card("Carter-Lee", "4"), id);
            SmartLinkDataRow updated = DataService.GetCard(key, id, null);
            // The card is deleted before the asserts, so GetCard on its id returns null.
            DataService.DeleteCard(key, id, 0, null);

            Assert.Equal("Carter", Value(added, "USERNAME"));
            // An empty card number sends none of its settings; "0" and not-set values are not sent.
            Assert.False(added.ContainsKey("USINGENDDATE2"));
            Assert.False(added.ContainsKey("SAVEASCARDID"));
            SmartLinkDataRow level = ((SmartLinkDataTable)added["CARDACCESSLEVELS"]).Single();
            Assert.Equal("3", Value(level, "ACCESSLEVELID"));
            Assert.Equal("1", Value(level, "GATEWAYSITEID"));
            Assert.False(level.ContainsKey("ENDDATE"));
            Assert.Equal("Carter-Lee", Value(updated, "USERNAME"));
            Assert.Equal("4", Value(((SmartLinkDataTable)updated["CARDACCESSLEVELS"]).Single(), "ACCESSLEVELID"));
            Assert.Null(DataService.GetCard(key, id, null));
        }

        [Fact]
        public void BadgeHoldsTheCardPictureAndSignature()
        {
            int id = DataService.AddCard(key, Card("Dalton", "3"));
            byte[] picture = { 1, 2, 3, 4, 5 };
            byte[] signature = { 9, 8, 7 };
            // Picture and signature take the same path: a SETCARD command with the byte length,
            // and the bytes sent as a separate stream through SendDataToSmartWebDLL.
            foreach (var image in new[] { Tuple.Create("SETCARDPICTURE", picture), Tuple.Create("SETCARDSIGNATURE", signature) })
            {
                List<SmartLinkCommandParam> set = new List<SmartLinkCommandParam> {
                    new SmartLinkCommandParam("WEBKEY", key), new SmartLinkCommandParam("COMMAND", image.Item1), new SmartLinkCommandParam("CARDID", id.ToString()),
                    new SmartLinkCommandParam("PICTURELENGTH", image.Item2.Length.ToString()), new SmartLinkCommandParam("PICTURETYPE", "image/png") };
                new SmartLinkCall().SendDataToSmartWebDLL(CommandBuilder.BuildCommand(set), new MemoryStream(image.Item2));
            }

            // The badge returns the picture as its front image and the signature as its back
            // image.
            CommandResult badge = DataService.GetCardBadge(key, id.ToString(), "Default");

            Assert.Equal(picture, badge.FrontImageBuffer);
            Assert.Equal(signature, badge.BackImageBuffer);
        }

        [Fact]
        public void AccessLevelKeepsItsDoors()
        {
            SmartLinkDataRow level = Row("GATEWAYSITEID", "1", "DEFAULTSCHEDULEID", "0", "DEFAULTFLOORSGROUPID", "2", "PRIMARYNAME", "Staff", "SECONDARYNAME", "Personnel");
            // The first item's FLOORGROUPID is not set and reads back as 0; the second keeps 3.
            // DEFAULTSCHEDULEID 0 is dropped.
            level.Add("ACCESSLEVELITEMS", Table(Row("DOORID", "5", "SCHEDULEID", "1", "FLOORGROUPID", NotSet), Row("DOORID", "6", "SCHEDULEID", "2", "FLOORGROUPID", "3")));

            int id = DataService.AddAccessLevel(key, level);
            SmartLinkDataRow read = DataService.GetAccessLevel(key, id);

            Assert.Equal("Staff", Value(read, "PRIMARYNAME"));
            Assert.False(read.ContainsKey("DEFAULTSCHEDULEID"));
            Assert.Equal(new[] { "5/1/0", "6/2/3" }, ((SmartLinkDataTable)read["ACCESSLEVELITEMS"])
                .Select(r => Value(r, "DOORID") + "/" + Value(r, "SCHEDULEID") + "/" + Value(r, "FLOORGROUPID")));
        }

        [Fact]
        public void ShuntedInputShowsInItsStatus()
        {
            DataService.ShuntInput(key, 7201);
            string shunted = Value(DataService.GetInputStatus(key, 7201), "STATE");
            // Toggling the shunted input returns it to NORMAL.
            DataService.ToggleShuntInput(key, 7201);

            Assert.Equal("SHUNT", shunted);
            Assert.Equal("NORMAL", Value(DataService.GetInputStatus(key, 7201), "STATE"));
        }

        [Fact]
        public void ToggledRelayShowsInItsStatus()
        {
            // Toggled twice: first to ACTIVATEOPERATOR, then to DEACTIVATE.
            DataService.ToggleRelayActivation(key, 7301);
            string active = Value(DataService.GetRelayStatus(key, 7301), "STATE");
            DataService.ToggleRelayActivation(key, 7301);

            Assert.Equal("ACTIVATEOPERATOR", active);
            Assert.Equal("DEACTIVATE", Value(DataService.GetRelayStatus(key, 7301), "STATE"));
        }

        [Fact]
        public void GraphicIsReadWithItsObjectsAfterItWasAdded()
        {
            SmartLinkDataRow graphic = Row("DESCRIPTION", "Lobby map");
            // Two graphic objects, read back in the order they were added.
            graphic.Add("GRAPHICOBJECTS", Table(Row("COMPONENTID", "12", "POSITIONX", "40"), Row("COMPONENTID", "13", "POSITIONX", "80")));

            int id = DataService.AddGraphic(key, graphic);
            SmartLinkDataRow read = DataService.GetGraphic(key, id);

            Assert.Equal("Lobby map", Value(read, "DESCRIPTION"));
            Assert.Equal(new[] { "12:40", "13:80" }, ((SmartLinkDataTable)read["GRAPHICOBJECTS"]).Select(r => Value(r, "COMPONENTID") + ":" + Value(r, "POSITIONX")));
        }

        [Fact]
        public void UnknownWebKeyThrowsTheSmartLinkErrorName()
        {
            // The message is the SmartLink error name followed by error code 62.
            SmartLinkSDKException error = Assert.Throws<SmartLinkSDKException>(() => DataService.GetDoorStatus("NOSUCHKEY", 1));

            Assert.Equal("SMARTLINK_UNKNOWN_WEB_ID. Error Code = 62", error.Message);
        }
    }
}
