/*
 * Tests the operator session: logging on fills the name, system and right fields from the
 * operator's record, logging out ends the session, and two web controls render an elevator door's
 * and a relay's state. AddOperator logs on under a random name to get a web key and sends an
 * ADDOPERATOR command with the given columns; LoggedOn gives a logged-on session for a fresh name.
 * Render forces the control to build its children and writes its HTML to a string, so the tests
 * can look for the menu script call and the caption and count img tags.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.UI;
using Pelreria.Data.Provider;
using Pelreria.Data.Provider.Base;
using SmartLinkCommandParam = Pelreria.SmartLinkSDK.SmartLinkCommandParam;
using Pelreria.SmartLinkSDK.DAL;
using Pelreria.Util.Context;
using Pelreria.Util.EntraPass.Elevator;
using Pelreria.Util.EntraPass.Relay;
using Pelreria.Util.Security;
using Xunit;

namespace Backend.Tests.DataProvider
{
    /// <summary>
    /// The provider's operator session (UserContext) and its elevator and relay controls against the native
    /// SmartLink stand-in.
    /// </summary>
    public class OperatorSessionTests
    {
        private static string NewName()
        {
            // "op" plus the first 8 hex digits of a new GUID, so each call gives a different name.
            return "op" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A door or relay id no other test uses.</summary>
        private static string NewId()
        {
            // Masking with 0x7FFFFFFF makes the hash non-negative, and mod 900000 plus 100000
            // keeps the id at six digits, 100000 to 999999: a hash of 1234567 gives 334567, so the
            // id is 434567.
            return (100000 + (Guid.NewGuid().GetHashCode() & 0x7FFFFFFF) % 900000).ToString();
        }

        /// <summary>An operator the stand-in's next login of that name answers with.</summary>
        private static void AddOperator(params string[] nameValues)
        {
            // A fresh random name with the password "secret" is expected to log on, as LoggedOn
            // also asserts.
            UserLoginInfo admin = new UserLoginInfo() { UserName = NewName(), PassWord = "secret" };
            ReturnSendData login = new SmartDllConnections().Login(admin);
            List<SmartLinkCommandParam> add = new List<SmartLinkCommandParam>() {
                new SmartLinkCommandParam("WEBKEY", login.dataSet.Tables[0].Rows[0]["WEBKEY"].ToString()), new SmartLinkCommandParam("COMMAND", "ADDOPERATOR") };
            // nameValues is read in pairs, column name then value, so it must have an even number
            // of entries.
            for (int i = 0; i < nameValues.Length; i += 2)
                add.Add(new SmartLinkCommandParam(nameValues[i], nameValues[i + 1]));
            // The command's reply is not checked; a failed add shows up only in the test's later
            // asserts.
            DataService.SendCommandAndGetResult(add);
        }

        private static UserContext LoggedOn()
        {
            UserContext uc = new UserContext();
            Assert.Equal("OK", uc.LogOn(NewName(), "secret"));
            return uc;
        }

        /// <summary>Builds the control's children as its page would, then renders it.</summary>
        private static string Render(Control control)
        {
            // The lookup's result is discarded; the call is made only for its effect on the
            // control before it renders.
            control.FindControl("none");
            StringWriter text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        [Fact]
        public void LogOnFillsTheOperatorsNameAndRightsAndLogoutEndsTheSession()
        {
            string name = NewName();
            // SYSTEMID, PINLENGTH, CARDRIGHT, DOOROPERATIONRIGHT, HIDEPIN and
            // ALLOWCHANGEMESSAGEVIEW are set; no relay right is sent.
            AddOperator("USERNAME", name, "OPERATORNAME", "Grace Hopper", "SYSTEMID", "1", "PINLENGTH", "5", "CARDRIGHT", "5",
                "DOOROPERATIONRIGHT", "1", "HIDEPIN", "2", "ALLOWCHANGEMESSAGEVIEW", "1");
            UserContext uc = new UserContext();

            Assert.Equal("OK", uc.LogOn(name, "secret"));
            Assert.True(uc.isLoged);
            Assert.Equal("Grace Hopper", uc.FullName);
            // SYSTEMID "1" gives the Corporate system and a MaxNameChar of 60, which was never
            // sent; PINLENGTH and ALLOWCHANGEMESSAGEVIEW come through as given.
            Assert.Equal(new object[] { UserContext.SystemNames.Corporate, 60, 5, "1" }, new object[] { uc.SystemName, uc.MaxNameChar, uc.PINLENGTH, uc.AllowChangeMessageView });
            // CARDRIGHT "5" parses as Read plus Save, DOOROPERATIONRIGHT "1" as permitted and
            // HIDEPIN "2" as read-only.
            Assert.Equal(AccessExtendedRights.Read | AccessExtendedRights.Save, uc.CardRight);
            Assert.Equal(AccessSimpleRights.AccessPermitted, uc.DoorOperationRight);
            // With no relay right in the record, relay operation is denied.
            Assert.Equal(AccessSimpleRights.AccessDenied, uc.RelayOperationRight);
            Assert.Equal(VisibilityRights.ReadOnly, uc.HidePin);
            Assert.Equal("OK", uc.Logout());
            // A second logout answers the unknown-web-id code: the session's key is no longer
            // known.
            Assert.Equal("SMARTLINK_UNKNOWN_WEB_ID", uc.Logout());
        }

        /// <summary>
        /// The stand-in knows no such door until an elevator command sets its state: before, the
        /// control renders nothing; after, the door with its menu, images and caption.
        /// </summary>
        [Fact]
        public void ElevatorControlRendersTheElevatorStatus()
        {
            UserContext uc = LoggedOn();
            string door = NewId();
            // Before any command the door is unknown, and the control renders an empty string.
            string before = Render(new ElevatorControl(uc, CultureInfo.InvariantCulture) { PkData = door, DescriptionName = "Lift A" });

            // The unlock command goes through the session's LoginStruct with floor group 1; it is
            // what makes the door known.
            new SmartDllConnections().UnlockElevatorDoor(uc.LoginStruct, new Elevator() { PKDATA = door, FloorGroupID = 1 });
            string after = Render(new ElevatorControl(uc, CultureInfo.InvariantCulture) { PkData = door, DescriptionName = "Lift A" });

            Assert.Equal("", before);
            // The door id is written into the showMenu call without quotes, and the caption
            // appears between tags.
            Assert.Contains("showMenu(this," + door + ");", after);
            Assert.Contains(">Lift A<", after);
            // Splitting on "<img" gives one piece more than there are tags, so four pieces less
            // one means exactly four images.
            Assert.Equal(4, after.Split(new[] { "<img" }, StringSplitOptions.None).Length - 1);
        }

        /// <summary>
        /// Once activated the relay exists and is shown; with no ALARMSYSTEMID it has no arm image.
        /// </summary>
        [Fact]
        public void RelayControlRendersTheRelayStatus()
        {
            UserContext uc = LoggedOn();
            Relay relay = new Relay() { PKDATA = NewId() };
            // The relay has not been activated yet, so this render must come out empty as well.
            string before = Render(new RelayControl(uc, CultureInfo.InvariantCulture) { PkData = relay.PKDATA, DescriptionName = "Gate" });

            // Activation alone makes the relay known to later status reads.
            new SmartDllConnections().ActivateRelay(uc.LoginStruct, relay);
            string after = Render(new RelayControl(uc, CultureInfo.InvariantCulture) { PkData = relay.PKDATA, DescriptionName = "Gate" });

            Assert.Equal("", before);
            Assert.Contains("showMenu(this," + relay.PKDATA + ");", after);
            Assert.Contains(">Gate<", after);
            // Only one img tag; the arm image is left out.
            Assert.Equal(1, after.Split(new[] { "<img" }, StringSplitOptions.None).Length - 1);
        }
    }
}
