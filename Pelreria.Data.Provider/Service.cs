/*
 * Wraps each SmartLink operation of the web side in one public method that builds the request,
 * hands it to the SDK and folds the outcome into a ReturnSendData. A request takes one of three
 * ways: a DataService method when one exists, Send, which builds a WEBKEY, COMMAND and name-value
 * parameter list for the SDK's raw command path, or, for pictures and mailed reports, the SDK's
 * binary send. Run catches every exception, so public methods report failure through Detail rather
 * than throwing. Login and the other session-less calls send an empty web key, and later calls
 * send the WebKey held in the UserLoginInfo they are given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Pelreria.Data.Provider.Base;
using CommandBuilder = Pelreria.SmartLinkSDK.CommandBuilder;
using CommandResult = Pelreria.SmartLinkSDK.CommandResult;
using DataService = Pelreria.SmartLinkSDK.DAL.DataService;
using SmartLinkCommandParam = Pelreria.SmartLinkSDK.SmartLinkCommandParam;
using SmartLinkConnection = Pelreria.SmartLinkSDK.SmartLinkConnection;
using SmartLinkDataRow = Pelreria.SmartLinkSDK.SmartLinkDataRow;
using SmartLinkDataTable = Pelreria.SmartLinkSDK.SmartLinkDataTable;
using SmartLinkDataValue = Pelreria.SmartLinkSDK.SmartLinkDataValue;

namespace Pelreria.Data.Provider
{
    /// <summary>
    /// The web side's door to the SmartLink library, through the SDK's DataService: its methods
    /// where one exists, its command core otherwise. Every reply becomes a ReturnSendData whose
    /// Detail is "OK" or the SmartLink error name and whose dataSet holds the reply rows as one
    /// table.
    /// </summary>
    public class Service
    {
        #region Core

        /// <summary>
        /// Runs a call and turns its rows, or the SmartLink error it throws, into the reply.
        /// </summary>
        private static T Run<T>(Func<SmartLinkDataTable> call) where T : ReturnSendData, new()
        {
            // The reply object is created before the call, so a failing call still returns an
            // instance of the requested type. Detail then holds the error name and dataSet stays
            // null, which is why readers such as GetSchedule check Detail before touching dataSet.
            T result = new T();
            try
            {
                // Everything inside the lambda runs here, including Id parsing and reads of the
                // user or card objects, so their exceptions end up in Detail too. For example, an
                // id of "abc" makes Int32.Parse throw FormatException, and its whole message
                // becomes Detail.
                result.dataSet = ToDataSet(call());
                // Detail is set only after the rows have been converted, so "OK" always comes with
                // a non-null dataSet holding the Result table.
                result.Detail = "OK";
            }
            catch (Exception e)
            {
                result.Detail = ErrorName(e);
            }
            return result;
        }

        private static ReturnSendData Run(Func<SmartLinkDataTable> call)
        {
            return Run<ReturnSendData>(call);
        }

        private static ReturnSendData Run(Action call)
        {
            // Commands with no reply rows return null here. ToDataSet turns that into an empty
            // Result table, so success reads as "OK" with zero rows and no columns.
            return Run<ReturnSendData>(() => { call(); return null; });
        }

        /// <summary>
        /// The SmartLink error name leads the message of the error DataService throws, as in
        /// "SMARTLINK_UNKNOWN_WEB_ID. Error Code = 62".
        /// </summary>
        private static string ErrorName(Exception e)
        {
            // Worked example: in "SMARTLINK_UNKNOWN_WEB_ID. Error Code = 62" the marker starts at
            // index 24, and Substring(0, 24) gives "SMARTLINK_UNKNOWN_WEB_ID".
            int end = e.Message.IndexOf(". Error Code");
            // A message without the marker, such as one from a parse or null error, is returned
            // whole.
            return end < 0 ? e.Message : e.Message.Substring(0, end);
        }

        private static SmartLinkDataTable Rows(SmartLinkDataRow row)
        {
            SmartLinkDataTable table = new SmartLinkDataTable();
            // A null row yields an empty table, so a DataService getter that returns nothing reads
            // as "OK" with zero rows rather than as an error.
            if (row != null)
                table.Add(row);
            return table;
        }

        /// <summary>
        /// One table, one text column per key met in any row; nested tables are left out.
        /// </summary>
        private static DataSet ToDataSet(SmartLinkDataTable rows)
        {
            DataSet dataSet = new DataSet();
            // The table is always created, even for null rows, so after a successful Run every
            // reader can index Tables[0] safely.
            DataTable table = dataSet.Tables.Add("Result");
            foreach (SmartLinkDataRow row in rows ?? new SmartLinkDataTable())
            {
                // Columns are added as keys first appear. Earlier rows keep DBNull in columns
                // added later: for rows {A=1} and then {A=2, B=3}, B is created while the second
                // row is read, and the first row's B is DBNull, which ToDTO turns into "".
                DataRow dataRow = table.NewRow();
                foreach (var field in row)
                {
                    SmartLinkDataValue value = field.Value as SmartLinkDataValue;
                    // A value that is not a SmartLinkDataValue, such as a nested table, is
                    // skipped. This is why GetAccessLevel reads ACCESSLEVELITEMS from the SDK row
                    // instead of from the dataSet.
                    if (value == null)
                        continue;
                    if (!table.Columns.Contains(field.Key))
                        table.Columns.Add(field.Key, typeof(string));
                    dataRow[field.Key] = value.Value;
                }
                table.Rows.Add(dataRow);
            }
            return dataSet;
        }

        /// <summary>
        /// Sends a command that DataService has no method for: the web key, the command, then each
        /// name and value pair in order. A modify leaves out a null value, as the SDK leaves out a
        /// field not set (ValueNotSet), so that the stored value stays.
        /// </summary>
        private static SmartLinkDataTable Send(UserLoginInfo user, string command, params string[] nameValues)
        {
            // The raw result is parsed back into SDK rows, so Send returns the same table shape as
            // the DataService getters and fits Run the same way.
            return DataService.BuildDictionnary(DataService.SendCommandAndGetResult(Params(user, command, nameValues)));
        }

        private static List<SmartLinkCommandParam> Params(UserLoginInfo user, string command, params string[] nameValues)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            // A null user sends an empty web key. LOGIN, SENDPASSWORDBYMAIL and ISMAC use this
            // because they run without a session.
            param.Add(new SmartLinkCommandParam("WEBKEY", user == null ? "" : user.WebKey));
            param.Add(new SmartLinkCommandParam("COMMAND", command));
            // Arguments are read in pairs, and an odd trailing name is dropped: {"A", "1", "B"}
            // sends only A=1. A null value is skipped for MODIFY commands and sent as ""
            // otherwise. So ModifyDoor with a null SecondaryName sends no SECONDARYNAME, while
            // AddControllerToSite sends SECONDARYNAME as an empty value.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                if (nameValues[i + 1] != null || !command.StartsWith("MODIFY"))
                    param.Add(new SmartLinkCommandParam(nameValues[i], nameValues[i + 1] ?? ""));
            return param;
        }

        /// <summary>
        /// Sends a picture or signature: the command with its length and type, then the bytes.
        /// </summary>
        private static ReturnSendData SendPicture(UserLoginInfo user, string command, string cardID, int myLength, byte[] picture, string contentType)
        {
            return Run(() =>
            {
                // PICTURELENGTH is myLength, and the stream below covers only the first myLength
                // bytes of picture, so the header and the data agree. A myLength beyond the array
                // makes the MemoryStream constructor throw, and Run reports that in Detail.
                string text = CommandBuilder.BuildCommand(Params(user, command, "CARDID", cardID, "PICTURELENGTH", myLength.ToString(), "PICTURETYPE", contentType));
                CommandResult result = DataService.GetSmartLinkCallImpl().SendDataToSmartWebDLL(text, new MemoryStream(picture, 0, myLength));
                // This path bypasses Send, so the result code is checked here with CheckForError.
                // No rows are read back, so success yields an empty table.
                DataService.CheckForError(result.ResultCode, result.ResultBuffer.ToString(), result.CommandSent, "0");
            });
        }

        private static ReturnSendData GetPicture(UserLoginInfo user, string command, UserCard usercard)
        {
            byte[] bytes = null;
            // bytes is captured by the lambda so it can outlive Run. If the call throws, bytes
            // stays null and Detail carries the error. The card id goes as PKDATA's text,
            // unparsed.
            ReturnSendData reply = Run(() => { bytes = DataService.GetBinaryData(user.WebKey, usercard.PKDATA, command, "CARDID", "", null).ImageBuffer; });
            // byteArray is attached after Run. dataSet is the empty table that Run builds for an
            // Action.
            reply.byteArray = bytes;
            return reply;
        }

        /// <summary>
        /// The card's fields as a DataService row, keys in upper case; those the caller didn't give
        /// hold the not-set value, which DataService does not send.
        /// </summary>
        private static SmartLinkDataRow CardRow(UserCard usercard, params string[] extra)
        {
            // Every UserCard property except PKDATA becomes an upper-cased key. For example,
            // CardNumber "123" becomes CARDNUMBER=123, and a null Nip becomes NIP holding
            // DataService.ValueNotSet.
            SmartLinkDataRow row = new SmartLinkDataRow();
            foreach (var property in typeof(UserCard).GetProperties())
            {
                string value = (string)property.GetValue(usercard, null);
                // PKDATA is left out because each caller sends the card id separately: as an
                // argument to UpdateCard or AddUpdateCard, or as an extra field.
                if (property.Name != "PKDATA")
                    row.Add(property.Name.ToUpper(), new SmartLinkDataValue(value ?? DataService.ValueNotSet));
            }
            // Extra name-value pairs are appended after the card fields and follow the same
            // pairing as Params: an odd trailing name is dropped.
            for (int i = 0; i + 1 < extra.Length; i += 2)
                row.Add(extra[i], new SmartLinkDataValue(extra[i + 1]));
            return row;
        }

        private static SmartLinkDataTable IdRow(string name, int id)
        {
            SmartLinkDataRow row = new SmartLinkDataRow();
            // The id that DataService returns becomes a one-row table with the given column, such
            // as CARDID. Callers can then read it from Tables[0].Rows[0].
            row.Add(name, new SmartLinkDataValue(id.ToString()));
            return Rows(row);
        }

        /// <summary>
        /// The row as a DTO whose column names match in any case, as the reply's keys do (the DTO
        /// constructors ask for "ScheduleID", "EventDate", ...).
        /// </summary>
        private static SmartLinkServiceDTO ToDTO(DataRow row)
        {
            // Column names are matched with OrdinalIgnoreCase, so a reply column SCHEDULEID
            // answers a lookup of "ScheduleID". DBNull cells become "" through ToString.
            return new SmartLinkServiceDTO() { Columns = row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c].ToString(), StringComparer.OrdinalIgnoreCase) };
        }

        private static string Text(SmartLinkDataRow row, string name)
        {
            // A missing key gives null, not an exception. In GetHolidayByRange this means a
            // holiday with no HOLIDAYRANGE matches only a null RangeID.
            return row.ContainsKey(name) ? ((SmartLinkDataValue)row[name]).Value : null;
        }

        private static int Id(string pkdata)
        {
            // "12" gives 12. A null or non-numeric id throws, and because each caller parses
            // inside a Run lambda, the error reaches Detail. AddModifyCard turns a null PKDATA
            // into "0" before this call.
            return Int32.Parse(pkdata);
        }

        #endregion

        #region Session

        /// <summary>
        /// Points the SmartLink connection at the address for the whole process.
        /// </summary>
        public ReturnSendData SetIPorDomain(String Config)
        {
            // Constructing the connection is the whole effect. The object itself is discarded, and
            // Detail tells only whether construction threw.
            return Run(() => { new SmartLinkConnection(Config); });
        }

        public ReturnSendData Login(UserLoginInfo User)
        {
            // Login sends no user, so WEBKEY goes out empty. The user name and password travel as
            // ordinary fields.
            return Run(() => Send(null, "LOGIN", "USERNAME", User.UserName, "PASSWORD", User.PassWord));
        }

        public ReturnSendData Logout(UserLoginInfo User)
        {
            return Run(() => Send(User, "LOGOUT"));
        }

        public ReturnSendData GetConnectionState(UserLoginInfo User)
        {
            return Run(() => Send(User, "GETCONNECTIONSTATE"));
        }

        public ReturnSendData SendPasswordByMail(string email)
        {
            return Run(() => Send(null, "SENDPASSWORDBYMAIL", "EMAIL", email));
        }

        public ReturnSendData ChangePassword(UserLoginInfo user, string OldPassword, string NewPassword)
        {
            return Run(() => Send(user, "CHANGEPASSWORD", "OLDPASSWORD", OldPassword, "NEWPASSWORD", NewPassword));
        }

        public ReturnSendData IsMAC()
        {
            return Run(() => Send(null, "ISMAC"));
        }

        public ReturnSendData SwitchAccount(UserLoginInfo User, Int32 accountID)
        {
            return Run(() => Send(User, "SWITCHACCOUNT", "ACCOUNTID", accountID.ToString()));
        }

        public ReturnSendData GetTimeZone(UserLoginInfo User)
        {
            return Run(() => Send(User, "GETTIMEZONE"));
        }

        public ReturnSendData SendReportByMail(UserLoginInfo User, SendReportData sendReportData)
        {
            return Run(() =>
            {
                // PICTURELENGTH is the report's full length, and the whole array is streamed, so
                // the two always agree. A null Report throws inside Run and is reported in Detail.
                string text = CommandBuilder.BuildCommand(Params(User, "SENDREPORTBYMAIL", "EMAIL", sendReportData.EMail, "SUBJECT", sendReportData.Subject,
                    "MESSAGE", sendReportData.Message, "FILENAME", sendReportData.FileName, "PICTURELENGTH", sendReportData.Report.Length.ToString()));
                CommandResult result = DataService.GetSmartLinkCallImpl().SendDataToSmartWebDLL(text, new MemoryStream(sendReportData.Report));
                DataService.CheckForError(result.ResultCode, result.ResultBuffer.ToString(), result.CommandSent, "0");
            });
        }

        public ReturnSendData SelectMessageFilter(UserLoginInfo user, string messageFilter)
        {
            return Run(() => Send(user, "SELECTMESSAGEFILTER", "MESSAGEFILTER", messageFilter));
        }

        #endregion

        #region Cards

        public ReturnSendData GetCardInfoList(UserLoginInfo User, String cardInfoID)
        {
            return Run(() => DataService.GetCardInfoList(User.WebKey, Id(cardInfoID)));
        }

        public ReturnSendData GetCardList(UserLoginInfo user, String Filter, Boolean LISTCONTAINT, String listIndex, Int32 listNumberToRead)
        {
            // Arguments follow DataService's order, so listNumberToRead comes before listIndex.
            // The flag is converted to SmartLink's boolean text first.
            return Run(() => DataService.GetCardList(user.WebKey, Filter, Util.CastBoolToSmartLinkBool(LISTCONTAINT), listNumberToRead, listIndex, 0, "", ""));
        }

        public ReturnSendData GetCardInfo(UserLoginInfo user, UserCard usercard)
        {
            return Run(() => Rows(DataService.GetCard(user.WebKey, Id(usercard.PKDATA), null)));
        }

        public ReturnSendData GetCardInfoCSV(UserLoginInfo user, String[] ids)
        {
            // The ids are sent as one tab-joined CARDID value: {"4", "7"} gives "4\t7". A null
            // array sends an empty value.
            return Run(() => Send(user, "GETCARDINFOCSV", "CARDID", String.Join("\t", ids ?? new string[0])));
        }

        public ReturnSendData GetLastTransactionCard(UserLoginInfo user, UserCard usercard)
        {
            return Run(() => Send(user, "GETLASTTRANSACTIONCARD", "CARDID", usercard.PKDATA));
        }

        public ReturnSendData GetLastAddedCard(UserLoginInfo user)
        {
            return Run(() => Send(user, "GETLASTADDEDCARD"));
        }

        public ReturnSendData GetCardPicture(UserLoginInfo user, UserCard usercard)
        {
            return GetPicture(user, "GETCARDPICTURE", usercard);
        }

        public ReturnSendData GetCardSignature(UserLoginInfo user, UserCard usercard)
        {
            return GetPicture(user, "GETCARDSIGNATURE", usercard);
        }

        public ReturnSendData SetCardPicture(UserLoginInfo user, UserCard usercard, int myLength, ref byte[] picture, string ContentType)
        {
            // The picture goes out as given, with myLength deciding how many of its bytes are
            // sent.
            return SendPicture(user, "SETCARDPICTURE", usercard.PKDATA, myLength, picture, ContentType);
        }

        public ReturnSendData SetCardSignature(UserLoginInfo user, int pkData, int myLength, ref byte[] picture, string ContentType)
        {
            // The signature's card id arrives as an int and is sent as its text.
            return SendPicture(user, "SETCARDSIGNATURE", pkData.ToString(), myLength, picture, ContentType);
        }

        public ReturnSendData AddCard(UserLoginInfo user, UserCard usercard)
        {
            return Run(() => IdRow("CARDID", DataService.AddCard(user.WebKey, CardRow(usercard))));
        }

        public ReturnSendData AddModifyCard(UserLoginInfo user, UserCard usercard)
        {
            // A null PKDATA becomes 0 before it reaches AddUpdateCard. The id DataService returns
            // comes back as CARDID.
            return Run(() => IdRow("CARDID", DataService.AddUpdateCard(user.WebKey, CardRow(usercard), Id(usercard.PKDATA ?? "0"))));
        }

        public ReturnSendData UpdateCard(UserLoginInfo user, UserCard usercard)
        {
            return Run(() => IdRow("CARDID", DataService.UpdateCard(user.WebKey, CardRow(usercard), Id(usercard.PKDATA))));
        }

        /// <summary>
        /// Adds a copy of the card, the server copying what the row leaves out from SAVEASCARDID.
        /// </summary>
        public ReturnSendData SaveAsCardID(UserLoginInfo user, UserCard usercard)
        {
            // The source card's PKDATA goes as the SAVEASCARDID field, because CardRow never puts
            // PKDATA in the row.
            return Run(() => IdRow("CARDID", DataService.AddCard(user.WebKey, CardRow(usercard, "SAVEASCARDID", usercard.PKDATA))));
        }

        /// <summary>
        /// Adds the card in the place of the card it names, which the server deletes.
        /// </summary>
        public ReturnSendData DELETECARDID(UserLoginInfo user, UserCard usercard)
        {
            return Run(() => IdRow("CARDID", DataService.AddCard(user.WebKey, CardRow(usercard, "DELETECARDID", usercard.PKDATA))));
        }

        public ReturnSendData DeleteCard(UserLoginInfo user, UserCard usercard)
        {
            return Run(() => DataService.DeleteCard(user.WebKey, Id(usercard.PKDATA), 0, ""));
        }

        public ReturnSendData DeleteCardByNumber(UserLoginInfo user, UserCard usercard)
        {
            return Run(() => Send(user, "DELETECARDBYNUMBER", "CARDNUMBER", usercard.CardNumber));
        }

        #endregion

        #region Doors, elevators, relays, inputs, outputs, controllers, sites

        public ReturnSendData GetDoorStatus(UserLoginInfo user, Door door)
        {
            return Run(() => Rows(DataService.GetDoorStatus(user.WebKey, Id(door.PKDATA))));
        }

        public ReturnSendData GetElevatorStatus(UserLoginInfo user, Door door)
        {
            // Elevator status is read with the door status call, using the same door id.
            return GetDoorStatus(user, door);
        }

        public ReturnSendData GetDoor(UserLoginInfo user, String doorID)
        {
            return Run(() => Rows(DataService.GetDoor(user.WebKey, Id(doorID))));
        }

        public ReturnSendData GetDoorById(UserLoginInfo user, String doorID)
        {
            // Same as GetDoor; the id is parsed as an int.
            return GetDoor(user, doorID);
        }

        public ReturnSendData LockDoor(UserLoginInfo user, Door door)
        {
            return Run(() => DataService.LockDoor(user.WebKey, Id(door.PKDATA)));
        }

        public ReturnSendData UnlockDoor(UserLoginInfo user, Door door)
        {
            return Run(() => DataService.UnlockDoor(user.WebKey, Id(door.PKDATA)));
        }

        public ReturnSendData UnlockTemporaryDoor(UserLoginInfo user, Door door)
        {
            // Delay is passed through as the temporary unlock time.
            return Run(() => DataService.UnlockTemporaryDoor(user.WebKey, Id(door.PKDATA), door.Delay));
        }

        public ReturnSendData EnableDoor(UserLoginInfo user, Door door)
        {
            return Run(() => DataService.EnableDoor(user.WebKey, Id(door.PKDATA), false));
        }

        public ReturnSendData DisableDoor(UserLoginInfo user, Door door)
        {
            return Run(() => DataService.DisableDoor(user.WebKey, Id(door.PKDATA), false));
        }

        public ReturnSendData ReturnToScheduleDoor(UserLoginInfo user, Door door)
        {
            return Run(() => DataService.DoorReturnToSchedule(user.WebKey, Id(door.PKDATA)));
        }

        public ReturnSendData OneTimeAccessDoor(UserLoginInfo userLoginInfo, Door door)
        {
            return Run(() => DataService.DoorOneTimeAccess(userLoginInfo.WebKey, Id(door.PKDATA)));
        }

        public ReturnSendData ModifyDoor(UserLoginInfo user, Door door)
        {
            return Run(() => Send(user, "MODIFYDOOR", "DOORID", door.PKDATA, "PRIMARYNAME", door.PrimaryName, "SECONDARYNAME", door.SecondaryName));
        }

        public ReturnSendData DeleteDoor(UserLoginInfo user, int doorID)
        {
            return Run(() => DataService.DeleteDoor(user.WebKey, doorID));
        }

        public ReturnSendData LockElevatorDoor(UserLoginInfo user, Elevator elevator)
        {
            return Run(() => DataService.LockElevatorDoor(user.WebKey, Id(elevator.PKDATA)));
        }

        public ReturnSendData UnlockElevatorDoor(UserLoginInfo user, Elevator elevator)
        {
            // FloorGroupID selects the floors. The temporary and one-time variants below pass it
            // the same way.
            return Run(() => DataService.UnlockElevatorDoor(user.WebKey, Id(elevator.PKDATA), elevator.FloorGroupID));
        }

        public ReturnSendData UnlockTempoElevatorDoor(UserLoginInfo user, Elevator elevator)
        {
            return Run(() => DataService.UnlockTemporaryElevatorDoor(user.WebKey, Id(elevator.PKDATA), elevator.FloorGroupID, elevator.Delay));
        }

        public ReturnSendData OneTimeAccessElevator(UserLoginInfo userLoginInfo, Elevator elevator)
        {
            return Run(() => DataService.DoorElevatorOneTimeAccess(userLoginInfo.WebKey, Id(elevator.PKDATA), elevator.FloorGroupID));
        }

        public ReturnSendData ReturnScheduleElevatorDoor(UserLoginInfo user, Elevator elevator)
        {
            return Run(() => DataService.ElevatorReturnToSchedule(user.WebKey, Id(elevator.PKDATA)));
        }

        public ReturnSendData EnableElevatorDoor(UserLoginInfo user, Elevator elevator)
        {
            // Enabling and disabling an elevator use the door calls with the elevator's id.
            return Run(() => DataService.EnableDoor(user.WebKey, Id(elevator.PKDATA), false));
        }

        public ReturnSendData DisableElevatorDoor(UserLoginInfo user, Elevator elevator)
        {
            return Run(() => DataService.DisableDoor(user.WebKey, Id(elevator.PKDATA), false));
        }

        public ReturnSendData EnableFloors(UserLoginInfo user, Elevator elevator)
        {
            // FloorList is passed through as text, with its tab-separated floor numbers unchanged.
            return Run(() => DataService.UnlockElevatorFloorWise(user.WebKey, Id(elevator.PKDATA), elevator.FloorList));
        }

        public ReturnSendData DisableFloors(UserLoginInfo user, Elevator elevator)
        {
            return Run(() => DataService.DisableElevatorFloorWise(user.WebKey, Id(elevator.PKDATA), elevator.FloorList));
        }

        public ReturnSendData GetRelay(UserLoginInfo user, String relayID)
        {
            return Run(() => Send(user, "GETRELAY", "RELAYID", relayID));
        }

        public ReturnSendData GetRelayStatus(UserLoginInfo user, Relay relay)
        {
            return Run(() => Rows(DataService.GetRelayStatus(user.WebKey, Id(relay.PKDATA))));
        }

        public ReturnSendData DeactivateRelay(UserLoginInfo user, Relay relay)
        {
            return Run(() => DataService.DeactivateRelay(user.WebKey, Id(relay.PKDATA)));
        }

        public ReturnSendData ActivateRelay(UserLoginInfo user, Relay relay)
        {
            // Activation goes through the raw command with the id as text, while DeactivateRelay
            // above uses DataService with the id parsed.
            return Run(() => Send(user, "ACTIVATERELAY", "RELAYID", relay.PKDATA));
        }

        public ReturnSendData ActivateTempoRelay(UserLoginInfo user, Relay relay)
        {
            // Delay is sent as RELAYDELAY text.
            return Run(() => Send(user, "ACTIVATETEMPORELAY", "RELAYID", relay.PKDATA, "RELAYDELAY", relay.Delay.ToString()));
        }

        public ReturnSendData ReturnToSheduleRelay(UserLoginInfo user, Relay relay)
        {
            return Run(() => DataService.RelayReturnToSchedule(user.WebKey, Id(relay.PKDATA)));
        }

        public ReturnSendData ModifyRelay(UserLoginInfo user, Relay relay)
        {
            return Run(() => Send(user, "MODIFYRELAY", "RELAYID", relay.PKDATA, "PRIMARYNAME", relay.PrimaryName, "SECONDARYNAME", relay.SecondaryName));
        }

        public ReturnSendData DeleteRelay(UserLoginInfo user, int relayID)
        {
            return Run(() => Send(user, "DELETERELAY", "RELAYID", relayID.ToString()));
        }

        public ReturnSendData GetInput(UserLoginInfo user, String inputID)
        {
            return Run(() => Rows(DataService.GetInput(user.WebKey, Id(inputID))));
        }

        public ReturnSendData GetInputStatus(UserLoginInfo user, Input input)
        {
            return Run(() => Rows(DataService.GetInputStatus(user.WebKey, Id(input.PKDATA))));
        }

        public ReturnSendData ShuntInput(UserLoginInfo user, Input input)
        {
            return Run(() => DataService.ShuntInput(user.WebKey, Id(input.PKDATA)));
        }

        public ReturnSendData UnShuntInput(UserLoginInfo user, Input input)
        {
            return Run(() => DataService.UnshuntInput(user.WebKey, Id(input.PKDATA)));
        }

        public ReturnSendData SuperviseInput(UserLoginInfo user, Input input)
        {
            return Run(() => DataService.SuperviseInput(user.WebKey, Id(input.PKDATA)));
        }

        public ReturnSendData ShuntInputTempo(UserLoginInfo user, Input input)
        {
            return Run(() => DataService.ShuntInputTemporary(user.WebKey, Id(input.PKDATA), input.Delay));
        }

        public ReturnSendData ModifyInput(UserLoginInfo user, Input input)
        {
            return Run(() => Send(user, "MODIFYINPUT", "INPUTID", input.PKDATA, "PRIMARYNAME", input.PrimaryName, "SECONDARYNAME", input.SecondaryName));
        }

        public ReturnSendData DeleteInput(UserLoginInfo user, int inputID)
        {
            return Run(() => DataService.DeleteInput(user.WebKey, inputID));
        }

        public ReturnSendData GetOutput(UserLoginInfo user, String outputID)
        {
            return Run(() => Send(user, "GETOUTPUT", "OUTPUTID", outputID));
        }

        public ReturnSendData ModifyOutput(UserLoginInfo user, Output output)
        {
            return Run(() => Send(user, "MODIFYOUTPUT", "OUTPUTID", output.PKDATA, "PRIMARYNAME", output.PrimaryName, "SECONDARYNAME", output.SecondaryName));
        }

        public ReturnSendData DeleteOutput(UserLoginInfo user, int outputID)
        {
            return Run(() => Send(user, "DELETEOUTPUT", "OUTPUTID", outputID.ToString()));
        }

        public ReturnSendData GetController(UserLoginInfo user, String controllerID)
        {
            return Run(() => Send(user, "GETCONTROLLER", "CONTROLLERID", controllerID));
        }

        public ReturnSendData ModifyController(UserLoginInfo user, Controller controller)
        {
            return Run(() => Send(user, "MODIFYCONTROLLER", "CONTROLLERID", controller.PKDATA, "PRIMARYNAME", controller.PrimaryName, "SECONDARYNAME", controller.SecondaryName));
        }

        public ReturnSendData AddControllerToSite(UserLoginInfo User, Int32 siteID, Controller controller)
        {
            return Run(() => Send(User, "ADDCONTROLLER", "SITEID", siteID.ToString(), "PRIMARYNAME", controller.PrimaryName, "SECONDARYNAME", controller.SecondaryName));
        }

        public ReturnSendData GetReaderDriver(UserLoginInfo User, Int32 controllerTypeID)
        {
            return Run(() => Send(User, "GETREADERDRIVER", "CONTROLLERTYPEID", controllerTypeID.ToString()));
        }

        public ReturnSendData GetSite(UserLoginInfo user, String siteID)
        {
            // The reply is created as a Site, so a caller can cast the result back to read it. The
            // site id goes as text.
            return Run<Site>(() => Send(user, "GETSITE", "SITEID", siteID));
        }

        public ReturnSendData AddSite(UserLoginInfo User, Site site)
        {
            return Run(() => Send(User, "ADDSITE", SiteValues(site)));
        }

        public ReturnSendData ModifySite(UserLoginInfo User, Site site)
        {
            // SITEID comes first and the site fields follow. Because the command starts with
            // MODIFY, any null site field is left out, so the stored value stays.
            return Run(() => Send(User, "MODIFYSITE", new[] { "SITEID", site.PKDATA }.Concat(SiteValues(site)).ToArray()));
        }

        private static string[] SiteValues(Site site)
        {
            // For ADDSITE, the same list sends a null field as an empty value.
            return new[] { "PRIMARYNAME", site.PrimaryName, "SECONDARYNAME", site.SecondaryName, "SITECONNECTION", site.ConnectionType, "USEPROTOCOL", site.UseProtocol,
                "IPADDRESS", site.IPAddress, "IPPORT", site.IPPort, "READERTYPE", site.ReaderType, "MACADDRESS", site.MACAddress, "ENABLEMAC", site.EnableMAC, "TIMEZONE", site.TimeZone };
        }

        #endregion

        #region Lists and descriptions

        public ReturnSendData GetList(UserLoginInfo user, String COMPONENTID)
        {
            return Run(() => Send(user, "GETLIST", "COMPONENTID", COMPONENTID));
        }

        public ReturnSendData GetListOwner(UserLoginInfo User, String COMPONENT, String OWNERID)
        {
            return GetListOwner(User, COMPONENT, OWNERID, null, false);
        }

        public ReturnSendData GetListOwner(UserLoginInfo User, String componentID, String ownerID, String[] extendedFields)
        {
            return GetListOwner(User, componentID, ownerID, extendedFields, false);
        }

        public ReturnSendData GetListOwner(UserLoginInfo User, String componentID, String ownerID, String[] extendedFields, Boolean includesUndefined)
        {
            // The short overloads arrive here with no extended fields and includesUndefined false.
            // UNDEFINED is always sent.
            List<string> values = new List<string>() { "COMPONENTID", componentID, "UNDEFINED", Util.CastBoolToSmartLinkBool(includesUndefined) };
            // EXTENDEDFIELD is added only for a non-empty array, as one tab-joined value. With an
            // empty ownerID and fields {"A", "B"}, the request carries COMPONENTID, UNDEFINED and
            // EXTENDEDFIELD "A\tB", but no LISTOWNER.
            if (extendedFields != null && extendedFields.Length > 0)
                values.AddRange(new[] { "EXTENDEDFIELD", String.Join("\t", extendedFields) });
            if (!String.IsNullOrEmpty(ownerID))
                values.AddRange(new[] { "LISTOWNER", ownerID });
            return Run(() => Send(User, "GETLISTOWNERBY", values.ToArray()));
        }

        public ReturnSendData GetListGraphicURL(UserLoginInfo User)
        {
            return Run(() => Send(User, "GETLISTGRAPHICURL"));
        }

        public ReturnSendData GetDescription(UserLoginInfo user, String pkdata)
        {
            return Run(() => Send(user, "GETDESCRIPTION", "PKDATA", pkdata));
        }

        public ReturnSendData GetAccessLevelDescription(UserLoginInfo user, String pkdata)
        {
            return Run(() => Send(user, "GETACCESSLEVELDESCRIPTION", "ACCESSLEVELID", pkdata));
        }

        #endregion

        #region Schedules, event triggers, access levels, holidays, events

        /// <summary>
        /// The schedule's columns: ScheduleID, GatewaySiteID, names, flags, then each interval's
        /// columns suffixed with its position, as the Schedule DTO constructor reads them back.
        /// </summary>
        private static string[] ScheduleValues(Schedule schedule)
        {
            // Keys here are mixed case, unlike most commands. ScheduleID is not in this list:
            // ModifySchedule prepends it, and AddSchedule sends none.
            List<string> values = new List<string>() { "GatewaySiteID", schedule.SiteID, "PrimaryName", schedule.PrimaryName, "SecondaryName", schedule.SecondaryName,
                "Extended", Util.CastBoolToSmartLinkBool(schedule.Extended), "AllValid", Util.CastBoolToSmartLinkBool(schedule.AllValid) };
            int i = 1;
            // Positions start at 1. With two intervals, the keys run IntervalIndex1 through
            // Holiday41, then IntervalIndex2 through Holiday42. A null Intervals sends the
            // schedule fields alone.
            foreach (Interface.IScheduleInterval interval in schedule.Intervals ?? new List<Interface.IScheduleInterval>())
            {
                string n = (i++).ToString();
                values.AddRange(new[] { "IntervalIndex" + n, interval.IntervalIndex.ToString(), "ScheduleID" + n, interval.ScheduleID ?? schedule.ScheduleID,
                    "StartTime" + n, interval.StartTime.ToString(), "EndTime" + n, interval.EndTime.ToString(),
                    "Monday" + n, B(interval.Monday), "Tuesday" + n, B(interval.Tuesday), "Wednesday" + n, B(interval.Wednesday), "Thursday" + n, B(interval.Thursday),
                    "Friday" + n, B(interval.Friday), "Saturday" + n, B(interval.Saturday), "Sunday" + n, B(interval.Sunday),
                    "Holiday1" + n, B(interval.Holiday1), "Holiday2" + n, B(interval.Holiday2), "Holiday3" + n, B(interval.Holiday3), "Holiday4" + n, B(interval.Holiday4) });
            }
            return values.ToArray();
        }

        private static string B(bool value)
        {
            // Shorthand for the boolean conversion, so the interval list above stays readable.
            return Util.CastBoolToSmartLinkBool(value);
        }

        public ReturnSendData AddSchedule(UserLoginInfo User, Schedule schedule)
        {
            return Run(() => Send(User, "ADDSCHEDULE", ScheduleValues(schedule)));
        }

        public ReturnSendData ModifySchedule(UserLoginInfo User, Schedule schedule)
        {
            // ScheduleID is prepended. As a MODIFY command, null names or ids are left out, while
            // the interval numbers and flags are always sent.
            return Run(() => Send(User, "MODIFYSCHEDULE", new[] { "ScheduleID", schedule.ScheduleID }.Concat(ScheduleValues(schedule)).ToArray()));
        }

        public ReturnSendData DeleteSchedule(UserLoginInfo User, String ScheduleID)
        {
            return Run(() => Send(User, "DELETESCHEDULE", "ScheduleID", ScheduleID));
        }

        public Schedule GetSchedule(UserLoginInfo User, String ScheduleID)
        {
            ReturnSendData reply = Run(() => Send(User, "GETSCHEDULE", "ScheduleID", ScheduleID));
            // A Schedule is built only from an "OK" reply with at least one row, and only its
            // first row is read. Otherwise an empty Schedule comes back carrying the reply's
            // Detail.
            Schedule schedule = reply.Detail == "OK" && reply.dataSet.Tables[0].Rows.Count > 0 ? new Schedule(ToDTO(reply.dataSet.Tables[0].Rows[0])) : new Schedule();
            schedule.Detail = reply.Detail;
            // dataSet is copied as well, so the raw reply rows stay available; it is null when the
            // call failed.
            schedule.dataSet = reply.dataSet;
            return schedule;
        }

        public ReturnSendData AddEventTrigger(UserLoginInfo User, EventTrigger eventTrigger)
        {
            return Run(() => Send(User, "ADDEVENTTRIGGER", TriggerValues(eventTrigger)));
        }

        public ReturnSendData ModifyEventTrigger(UserLoginInfo User, EventTrigger eventTrigger)
        {
            // The trigger's ID goes first as TriggerID, followed by its names and the
            // DisableTrigger flag.
            return Run(() => Send(User, "MODIFYEVENTTRIGGER", new[] { "TriggerID", eventTrigger.ID }.Concat(TriggerValues(eventTrigger)).ToArray()));
        }

        public ReturnSendData GetEventTrigger(UserLoginInfo User, String eventTriggerID)
        {
            return Run(() => Send(User, "GETEVENTTRIGGER", "TriggerID", eventTriggerID));
        }

        public ReturnSendData DeleteEventTrigger(UserLoginInfo User, String eventTriggerID)
        {
            return Run(() => Send(User, "DELETEEVENTTRIGGER", "TriggerID", eventTriggerID));
        }

        private static string[] TriggerValues(EventTrigger trigger)
        {
            return new[] { "PrimaryName", trigger.PrimaryName, "SecondaryName", trigger.SecondaryName, "DisableTrigger", B(trigger.DisableTrigger) };
        }

        public ReturnSendData AddAccessLevel(UserLoginInfo User, AccessLevel accessLevel)
        {
            return Run(() => Send(User, "ADDACCESSLEVEL", AccessLevelValues(accessLevel)));
        }

        public ReturnSendData ModifyAccessLevel(UserLoginInfo User, AccessLevel accessLevel)
        {
            return Run(() => Send(User, "MODIFYACCESSLEVEL", new[] { "ACCESSLEVELID", accessLevel.AccessLevelID }.Concat(AccessLevelValues(accessLevel)).ToArray()));
        }

        public ReturnSendData DeleteAccessLevel(UserLoginInfo User, String accessLevelID)
        {
            // The id is parsed as an int inside Run, so a non-numeric id shows up in Detail.
            return Run(() => DataService.DeleteAccessLevel(User.WebKey, Id(accessLevelID)));
        }

        /// <summary>
        /// Names, then one ITEM per entry: door, schedule and floor group ids tab-separated, as
        /// DataService's access level commands send them.
        /// </summary>
        private static string[] AccessLevelValues(AccessLevel accessLevel)
        {
            List<string> values = new List<string>() { "PRIMARYNAME", accessLevel.PrimaryName, "SECONDARYNAME", accessLevel.SecondaryName };
            // One ITEM per entry, with null parts left empty between the tabs: door "3", schedule
            // "5" and a null floor group give "3\t5\t". A null Items sends only the names.
            foreach (Interface.IAccessLevelItem item in accessLevel.Items ?? new List<Interface.IAccessLevelItem>())
                values.AddRange(new[] { "ITEM", item.DoorReferenceID + "\t" + item.ScheduleID + "\t" + item.FloorGroupID });
            return values.ToArray();
        }

        /// <summary>
        /// Read through DataService.GetAccessLevel, which keeps the repeated ITEM fields as the
        /// row's ACCESSLEVELITEMS.
        /// </summary>
        public AccessLevel GetAccessLevel(UserLoginInfo User, String AccessLevelID)
        {
            SmartLinkDataRow row = null;
            // row is captured so its nested items can be read after Run. ToDataSet drops nested
            // tables, so the items are not in dataSet.
            AccessLevel accessLevel = Run<AccessLevel>(() => Rows(row = DataService.GetAccessLevel(User.WebKey, Id(AccessLevelID))));
            // AccessLevelID comes from the argument rather than the reply, so it is set even when
            // the call failed.
            accessLevel.AccessLevelID = AccessLevelID;
            // Items is always non-null, and it is empty on failure.
            accessLevel.Items = new List<Interface.IAccessLevelItem>();
            if (row != null)
            {
                accessLevel.PrimaryName = Text(row, "PRIMARYNAME");
                accessLevel.SecondaryName = Text(row, "SECONDARYNAME");
                // The row must carry ACCESSLEVELITEMS as a table. This step runs outside Run, so
                // anything it throws reaches the caller instead of Detail.
                foreach (SmartLinkDataRow item in (SmartLinkDataTable)row["ACCESSLEVELITEMS"])
                    accessLevel.Items.Add(new AccessLevelItem() { AccessLevelID = AccessLevelID, DoorReferenceID = Text(item, "DOORID"), ScheduleID = Text(item, "SCHEDULEID"), FloorGroupID = Text(item, "FLOORGROUPID") });
            }
            return accessLevel;
        }

        public ReturnSendData GetHolidayByID(UserLoginInfo User, string holidayID)
        {
            return Run(() => Send(User, "GETHOLIDAY", "HOLIDAYID", holidayID));
        }

        public ReturnSendData AddHoliday(UserLoginInfo User, SmartLinkServiceDTO holidayDTO)
        {
            // Every column of the DTO goes out as a name-value pair, in dictionary order. For
            // MODIFYHOLIDAY a null value is left out.
            return Run(() => Send(User, "ADDHOLIDAY", holidayDTO.Columns.SelectMany(c => new[] { c.Key, c.Value }).ToArray()));
        }

        public ReturnSendData ModifyHoliday(UserLoginInfo User, SmartLinkServiceDTO holidayDTO)
        {
            return Run(() => Send(User, "MODIFYHOLIDAY", holidayDTO.Columns.SelectMany(c => new[] { c.Key, c.Value }).ToArray()));
        }

        public ReturnSendData DeleteHoliday(UserLoginInfo User, int holidayID)
        {
            // The holiday id arrives as an int and is sent as its text.
            return Run(() => Send(User, "DELETEHOLIDAY", "HOLIDAYID", holidayID.ToString()));
        }

        /// <summary>
        /// DataService's GETLIST of the holidays under the parent (LISTPARENT), keeping those whose
        /// HOLIDAYRANGE is the range asked.
        /// </summary>
        public HolidayRange GetHolidayByRange(UserLoginInfo User, String RangeID, String ParentID)
        {
            HolidayRange range = Run<HolidayRange>(() =>
            {
                SmartLinkDataTable holidays = new SmartLinkDataTable();
                // Where is lazy, but AddRange enumerates it inside the lambda, so a failing
                // GetList or filter lands in Detail. HOLIDAYRANGE is compared to RangeID as exact
                // text.
                holidays.AddRange(DataService.GetList(User.WebKey, "HOLIDAY", null, null, ParentID, null, null, false, false, null, false, null, null, null, null, null, -1, null)
                    .Where(h => Text(h, "HOLIDAYRANGE") == RangeID));
                return holidays;
            });
            // Holidays is an empty list, never null, when the call failed. Otherwise it holds one
            // DTO per kept row.
            range.Holidays = range.Detail == "OK" ? range.dataSet.Tables[0].Rows.Cast<DataRow>().Select(ToDTO).ToList() : new List<SmartLinkServiceDTO>();
            return range;
        }

        public EventList GetEvents(UserLoginInfo User)
        {
            EventList events = Run<EventList>(() => Send(User, "GETEVENTS"));
            // Each reply row becomes one Event through a case-insensitive DTO. On failure Events
            // is an empty list.
            events.Events = events.Detail == "OK" ? events.dataSet.Tables[0].Rows.Cast<DataRow>().Select(r => new Event(ToDTO(r))).ToList() : new List<Event>();
            return events;
        }

        #endregion
    }
}
