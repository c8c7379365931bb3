/*
 * Gives callers one flat set of methods for sign-in, card, door, relay, input, elevator, schedule,
 * access-level, holiday, site and account operations, each of which passes its arguments to a
 * single Service object and returns that call's result as is. Apart from one GetListOwner overload
 * that adds an empty owner string, no method adds arguments, validation, exception handling,
 * caching or conversion, so nulls, empty strings and failures behave exactly as Service handles
 * them. The Service is built once per SmartDllConnections object by the field initializer, so
 * every call through one instance reaches the same Service object. Most members return
 * ReturnSendData; a few return Schedule, AccessLevel, HolidayRange or EventList straight from
 * Service, and several call a Service method under a different name.
 */
using System;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.OleDb;
using Pelreria.Data.Provider.Base;

namespace Pelreria.Data.Provider
{
    /// <summary>
    /// The only state is the Service field, so two SmartDllConnections objects mean two separate
    /// Service objects; callers whose calls must reach the same Service have to reuse one instance.
    /// </summary>
    public class SmartDllConnections
    {
        /// <summary>
        /// Set by the field initializer before the constructor body runs, so it is non-null from
        /// construction on; nothing in this class reassigns it, so the Service behind these methods
        /// cannot be swapped from outside.
        /// </summary>
        private Pelreria.Data.Provider.Service _dataService = new Service();
        /// <summary>
        /// The body is empty and all setup happens in the field initializer, so an exception thrown
        /// while constructing Service surfaces from this constructor.
        /// </summary>
        public SmartDllConnections() { }

        /// <summary>
        /// The ReturnSendData is whatever Service produces; this wrapper does not inspect it, so
        /// the caller has to read success or failure from that object.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData Login(Pelreria.Data.Provider.Base.UserLoginInfo User)
        {
            return _dataService.Login(User);
        }

        /// <summary>
        /// Takes only an address string and no UserLoginInfo, unlike most members here; the string
        /// reaches Service unchecked, so null or empty input is left entirely to Service.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData SendPasswordByMail(string email)
        {
            return _dataService.SendPasswordByMail(email);
        }

        /// <summary>
        /// OldPassword and NewPassword are forwarded in that order; both are strings, so swapping
        /// them at a call site compiles without any warning.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData ChangePassword(Pelreria.Data.Provider.Base.UserLoginInfo user, string OldPassword, string NewPassword)
        {
            return _dataService.ChangePassword(user, OldPassword, NewPassword);
        }

        /// <summary>
        /// No login state is recorded in this class, so it cannot tell whether User is currently
        /// logged in; that check is Service's.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData Logout(Pelreria.Data.Provider.Base.UserLoginInfo User)
        {
            return _dataService.Logout(User);
        }

        /// <summary>
        /// cardInfoID is a string and is passed without parsing, so any format rule for it lives in
        /// Service.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetCardInfoList(Pelreria.Data.Provider.Base.UserLoginInfo User, String cardInfoID)
        {
            return _dataService.GetCardInfoList(User, cardInfoID);
        }

        /// <summary>
        /// All five arguments keep their order; for example GetCardList(u, "", false, "0", 50)
        /// hands Service exactly those values, with no defaulting of the empty filter and no range
        /// check on the count.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetCardList(Pelreria.Data.Provider.Base.UserLoginInfo user, String Filter, Boolean LISTCONTAINT, String listIndex, Int32 listNumberToRead)
        {
            return _dataService.GetCardList(user, Filter, LISTCONTAINT, listIndex, listNumberToRead);
        }

        /// <summary>
        /// COMPONENTID goes to Service.GetList unchanged; owner-scoped component lists go through
        /// the GetListOwner overloads further down instead.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetList(Pelreria.Data.Provider.Base.UserLoginInfo user, String COMPONENTID)
        {
            return _dataService.GetList(user, COMPONENTID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetCardInfo(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.GetCardInfo(user, usercard);
        }

        /// <summary>
        /// The ids array is passed as the same reference, so an empty array, a null array or
        /// repeated ids reach Service just as the caller built them.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetCardInfoCSV(Pelreria.Data.Provider.Base.UserLoginInfo user, String[] ids)
        {
            return _dataService.GetCardInfoCSV(user, ids);
        }


        public Pelreria.Data.Provider.Base.ReturnSendData GetLastTransactionCard(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.GetLastTransactionCard(user, usercard);
        }

        /// <summary>
        /// This read and GetCardSignature identify the card by a UserCard object, whereas
        /// SetCardSignature below identifies the record by an int pkData.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetCardPicture(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.GetCardPicture(user, usercard);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetCardSignature(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.GetCardSignature(user, usercard);
        }

        /// <summary>
        /// picture is passed by ref into Service, so if Service assigns a new array to it, the
        /// caller's variable refers to that array after the call; myLength travels separately and
        /// is not compared with picture.Length here.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData SetCardSignature(Pelreria.Data.Provider.Base.UserLoginInfo user, int pkData, int myLength, ref byte[] picture, string ContentType)
        {
            return _dataService.SetCardSignature(user, pkData, myLength, ref picture, ContentType);
        }

        /// <summary>
        /// Same ref chaining as SetCardSignature, but the card is given as a UserCard rather than
        /// an int key; myLength and ContentType are forwarded without being checked against the
        /// array.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData SetCardPicture(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard, int myLength, ref byte[] picture, string ContentType)
        {
            return _dataService.SetCardPicture(user, usercard, myLength, ref picture, ContentType);
        }

        /// <summary>
        /// One of two members here that need no UserLoginInfo, the other being IsMAC; Config
        /// reaches Service unchanged.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData SetIPorDomain(String Config)
        {
            return _dataService.SetIPorDomain(Config);
        }


        /// <summary>
        /// This and DeleteCardByNumber take the same UserLoginInfo and UserCard pair and differ
        /// only in the Service method that receives them, so which UserCard fields identify the
        /// card is decided there.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData DeleteCard(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.DeleteCard(user, usercard);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteCardByNumber(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.DeleteCardByNumber(user, usercard);
        }

        /// <summary>
        /// AddCard, AddModifyCard, UpdateCard and SaveAsCardID share this signature, and each maps
        /// to the Service method of the same name.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData AddCard(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.AddCard(user, usercard);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData AddModifyCard(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.AddModifyCard(user, usercard);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData UpdateCard(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.UpdateCard(user, usercard);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData SaveAsCardID(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.SaveAsCardID(user, usercard);
        }

        /// <summary>
        /// The public name is DeleteCardID but the target is Service.DELETECARDID, so a search for
        /// the Service method by this wrapper's casing will not find it.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData DeleteCardID(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.UserCard usercard)
        {
            return _dataService.DELETECARDID(user, usercard);
        }

        /// <summary>
        /// Status is read from a Door object, whereas GetDoor and GetDoorById below take the door
        /// identifier as a string.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetDoorStatus(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.GetDoorStatus(user, door);
        }


        public Pelreria.Data.Provider.Base.ReturnSendData GetDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, String doorID)
        {
            return _dataService.GetDoor(user, doorID);
        }

        /// <summary>
        /// Same string argument as GetDoor; the two differ only in the Service method they call.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetDoorById(Pelreria.Data.Provider.Base.UserLoginInfo user, String doorID)
        {
            return _dataService.GetDoorById(user, doorID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetRelay(Pelreria.Data.Provider.Base.UserLoginInfo user, String relayID)
        {
            return _dataService.GetRelay(user, relayID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetInput(Pelreria.Data.Provider.Base.UserLoginInfo user, String inputID)
        {
            return _dataService.GetInput(user, inputID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetOutput(Pelreria.Data.Provider.Base.UserLoginInfo user, String outputID)
        {
            return _dataService.GetOutput(user, outputID);
        }
        /// <summary>
        /// GetController and GetSite follow the GetDoor pattern of a string identifier.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetController(Pelreria.Data.Provider.Base.UserLoginInfo user, String controllerID)
        {
            return _dataService.GetController(user, controllerID);
        }
        public Pelreria.Data.Provider.Base.ReturnSendData GetSite(Pelreria.Data.Provider.Base.UserLoginInfo user, String siteID)
        {
            return _dataService.GetSite(user, siteID);
        }

        /// <summary>
        /// Takes a Door, not an Elevator, and hands it to Service.GetElevatorStatus, while the
        /// elevator commands further down take an Elevator object.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetElevatorStatus(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.GetElevatorStatus(user, door);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetRelayStatus(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Relay relay)
        {
            return _dataService.GetRelayStatus(user, relay);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetInputStatus(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Input input)
        {
            return _dataService.GetInputStatus(user, input);
        }

        /// <summary>
        /// The door commands (LockDoor, UnlockDoor, UnlockTemporaryDoor, EnableDoor, DisableDoor,
        /// ReturnToScheduleDoor, OneTimeAccessDoor) all take a Door and return Service's result
        /// without waiting, retrying or checking status here.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData LockDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.LockDoor(user, door);
        }

        /// <summary>
        /// The input commands (UnShuntInput, ShuntInput, SuperviseInput, ShuntInputTempo) each pass
        /// the Input object to the Service method of the same name.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData UnShuntInput(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Input input)
        {
            return _dataService.UnShuntInput(user, input);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ShuntInput(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Input input)
        {
            return _dataService.ShuntInput(user, input);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData SuperviseInput(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Input input)
        {
            return _dataService.SuperviseInput(user, input);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ShuntInputTempo(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Input input)
        {
            return _dataService.ShuntInputTempo(user, input);
        }

        /// <summary>
        /// The relay commands take a Relay object; any timing or schedule detail travels inside
        /// that object or is decided in Service, since no extra argument is passed.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData DeactivateRelay(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Relay relay)
        {
            return _dataService.DeactivateRelay(user, relay);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ActivateRelay(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Relay relay)
        {
            return _dataService.ActivateRelay(user, relay);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ActivateTempoRelay(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Relay relay)
        {
            return _dataService.ActivateTempoRelay(user, relay);
        }

        /// <summary>
        /// The name matches Service's ReturnToSheduleRelay exactly, while the door and elevator
        /// counterparts are ReturnToScheduleDoor and ReturnScheduleElevatorDoor, so each must be
        /// called with its own spelling.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData ReturnToSheduleRelay(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Relay relay)
        {
            return _dataService.ReturnToSheduleRelay(user, relay);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData UnlockDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.UnlockDoor(user, door);
        }

        /// <summary>
        /// The elevator commands from here through DisableFloors each take an Elevator object and
        /// map one-to-one onto Service methods with the same names.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData LockElevatorDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.LockElevatorDoor(user, elevator);
        }
        public Pelreria.Data.Provider.Base.ReturnSendData UnlockElevatorDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.UnlockElevatorDoor(user, elevator);
        }
        public Pelreria.Data.Provider.Base.ReturnSendData UnlockTempoElevatorDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.UnlockTempoElevatorDoor(user, elevator);
        }

        /// <summary>
        /// The parameter is named userLoginInfo instead of user but plays the same role as in the
        /// other members.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData OneTimeAccessElevator(Pelreria.Data.Provider.Base.UserLoginInfo userLoginInfo, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.OneTimeAccessElevator(userLoginInfo, elevator);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData OneTimeAccessDoor(Pelreria.Data.Provider.Base.UserLoginInfo userLoginInfo, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.OneTimeAccessDoor(userLoginInfo, door);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ReturnScheduleElevatorDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.ReturnScheduleElevatorDoor(user, elevator);

        }

        public Pelreria.Data.Provider.Base.ReturnSendData EnableElevatorDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.EnableElevatorDoor(user, elevator);

        }

        public Pelreria.Data.Provider.Base.ReturnSendData DisableElevatorDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.DisableElevatorDoor(user, elevator);

        }

        public Pelreria.Data.Provider.Base.ReturnSendData EnableFloors(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.EnableFloors(user, elevator);

        }

        public Pelreria.Data.Provider.Base.ReturnSendData DisableFloors(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Elevator elevator)
        {
            return _dataService.DisableFloors(user, elevator);

        }

        public Pelreria.Data.Provider.Base.ReturnSendData UnlockTemporaryDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.UnlockTemporaryDoor(user, door);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData EnableDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.EnableDoor(user, door);
        }
        public Pelreria.Data.Provider.Base.ReturnSendData DisableDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.DisableDoor(user, door);
        }
        public Pelreria.Data.Provider.Base.ReturnSendData ReturnToScheduleDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.ReturnToScheduleDoor(user, door);
        }


        /// <summary>
        /// The public name starts in lower case while the Service target is GetDescription; pkdata
        /// is forwarded as a string.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData getDescription(Pelreria.Data.Provider.Base.UserLoginInfo user, String pkdata)
        {
            return _dataService.GetDescription(user, pkdata);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetAccessLevelDescription(Pelreria.Data.Provider.Base.UserLoginInfo user, String pkdata)
        {
            return _dataService.GetAccessLevelDescription(user, pkdata);
        }
        /// <summary>
        /// Needs only the login; no card argument is passed.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetLastAddedCard(Pelreria.Data.Provider.Base.UserLoginInfo user)
        {

            return _dataService.GetLastAddedCard(user);
        }

        /// <summary>
        /// The public name is GetLoginStatus but the call goes to Service.GetConnectionState, so
        /// that is the method to look at for its behaviour.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetLoginStatus(Pelreria.Data.Provider.Base.UserLoginInfo User)
        {
            return _dataService.GetConnectionState(User);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData SendReportByMail(Pelreria.Data.Provider.Base.UserLoginInfo User, SendReportData sendReportData)
        {
            return _dataService.SendReportByMail(User, sendReportData);
        }

        /// <summary>
        /// The three-argument overload is the general form that the two-argument overload below
        /// builds on.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetListOwner(Pelreria.Data.Provider.Base.UserLoginInfo User, String COMPONENT, String OWNERID)
        {
            return _dataService.GetListOwner(User, COMPONENT, OWNERID);
        }

        /// <summary>
        /// Supplies an empty string as the owner argument, so GetListOwner(u, "X") and
        /// GetListOwner(u, "X", "") make the same Service call.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetListOwner(Pelreria.Data.Provider.Base.UserLoginInfo User, String COMPONENT)
        {
            return _dataService.GetListOwner(User, COMPONENT, "");
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetListGraphicURL(Pelreria.Data.Provider.Base.UserLoginInfo User)
        {
            return _dataService.GetListGraphicURL(User);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData AddSchedule(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.Schedule schedule)
        {
            return _dataService.AddSchedule(User, schedule);
        }

        /// <summary>
        /// Typed as Schedule rather than ReturnSendData and returns Service's object as is; its
        /// parameter types are written without the namespace prefix, which the using directive for
        /// Pelreria.Data.Provider.Base permits.
        /// </summary>
        public Schedule GetSchedule(UserLoginInfo User, String ScheduleID)
        {
            return _dataService.GetSchedule(User, ScheduleID);
        }
        /// <summary>
        /// Adding and modifying an event trigger pass the whole EventTrigger object, while getting
        /// and deleting one take only its string identifier.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData AddEventTrigger(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.EventTrigger eventTrigger)
        {
            return _dataService.AddEventTrigger(User, eventTrigger);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifyEventTrigger(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.EventTrigger eventTrigger)
        {
            return _dataService.ModifyEventTrigger(User, eventTrigger);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetEventTrigger(Pelreria.Data.Provider.Base.UserLoginInfo User, String eventTriggerID)
        {
            return _dataService.GetEventTrigger(User, eventTriggerID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteEventTrigger(Pelreria.Data.Provider.Base.UserLoginInfo User, String eventTriggerID)
        {
            return _dataService.DeleteEventTrigger(User, eventTriggerID);
        }

        /// <summary>
        /// Needs no login, like SetIPorDomain.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData IsMAC()
        {
            return _dataService.IsMAC();
        }

        /// <summary>
        /// ModifySchedule passes a whole Schedule, while DeleteSchedule needs only its string
        /// identifier.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData ModifySchedule(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.Schedule schedule)
        {
            return _dataService.ModifySchedule(User, schedule);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteSchedule(Pelreria.Data.Provider.Base.UserLoginInfo User, String ScheduleID)
        {
            return _dataService.DeleteSchedule(User, ScheduleID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData AddAccessLevel(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.AccessLevel accessLevel)
        {
            return _dataService.AddAccessLevel(User, accessLevel);
        }

        /// <summary>
        /// Returns an AccessLevel directly instead of a ReturnSendData, like GetSchedule.
        /// </summary>
        public Pelreria.Data.Provider.Base.AccessLevel GetAccessLevel(Pelreria.Data.Provider.Base.UserLoginInfo User, String AccessLevelID)
        {
            return _dataService.GetAccessLevel(User, AccessLevelID);
        }

        /// <summary>
        /// The public name is plural, GetHolidaysByRange, but the Service target is
        /// GetHolidayByRange; RangeID and ParentID keep their order.
        /// </summary>
        public Pelreria.Data.Provider.Base.HolidayRange GetHolidaysByRange(Pelreria.Data.Provider.Base.UserLoginInfo User, String RangeID, String ParentID)
        {
            return _dataService.GetHolidayByRange(User, RangeID, ParentID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifyAccessLevel(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.AccessLevel accessLevel)
        {
            return _dataService.ModifyAccessLevel(User, accessLevel);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteAccessLevel(Pelreria.Data.Provider.Base.UserLoginInfo User, String accessLevelID)
        {
            return _dataService.DeleteAccessLevel(User, accessLevelID);
        }

        /// <summary>
        /// EventList derives from ReturnSendData and adds the Events list, so callers get both;
        /// nothing in this class fills or checks Events.
        /// </summary>
        public Pelreria.Data.Provider.Base.EventList GetEvents(Pelreria.Data.Provider.Base.UserLoginInfo User)
        {
            return _dataService.GetEvents(User);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData SelectMessageFilter(Pelreria.Data.Provider.Base.UserLoginInfo user, string messageFilter)
        {
            return _dataService.SelectMessageFilter(user, messageFilter);
        }

        /// <summary>
        /// The Modify members from here through ModifyOutput each pass the whole entity object to
        /// the Service method of the same name.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData ModifyController(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Controller controller)
        {
            return _dataService.ModifyController(user, controller);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifyDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Door door)
        {
            return _dataService.ModifyDoor(user, door);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifyRelay(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Relay relay)
        {
            return _dataService.ModifyRelay(user, relay);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifyInput(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Input input)
        {
            return _dataService.ModifyInput(user, input);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifyOutput(Pelreria.Data.Provider.Base.UserLoginInfo user, Pelreria.Data.Provider.Base.Output output)
        {
            return _dataService.ModifyOutput(user, output);
        }

        /// <summary>
        /// The Delete members from here through DeleteOutput take an int identifier, while GetDoor
        /// and similar reads take a string, so a caller holding the string form must convert it
        /// before deleting.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData DeleteDoor(Pelreria.Data.Provider.Base.UserLoginInfo user, int doorID)
        {
            return _dataService.DeleteDoor(user, doorID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteRelay(Pelreria.Data.Provider.Base.UserLoginInfo user, int relayID)
        {
            return _dataService.DeleteRelay(user, relayID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteInput(Pelreria.Data.Provider.Base.UserLoginInfo user, int inputID)
        {
            return _dataService.DeleteInput(user, inputID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteOutput(Pelreria.Data.Provider.Base.UserLoginInfo user, int outputID)
        {
            return _dataService.DeleteOutput(user, outputID);
        }

        /// <summary>
        /// GetHolidayByID takes a string id while DeleteHoliday takes an int, and the add and
        /// modify calls take a SmartLinkServiceDTO instead of a Base entity type.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetHolidayByID(Pelreria.Data.Provider.Base.UserLoginInfo User, string holidayID)
        {
            return _dataService.GetHolidayByID(User, holidayID);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifyHoliday(Pelreria.Data.Provider.Base.UserLoginInfo User, SmartLinkServiceDTO holidayDTO)
        {
            return _dataService.ModifyHoliday(User, holidayDTO);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData AddHoliday(Pelreria.Data.Provider.Base.UserLoginInfo User, SmartLinkServiceDTO holidayDTO)
        {
            return _dataService.AddHoliday(User, holidayDTO);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData DeleteHoliday(Pelreria.Data.Provider.Base.UserLoginInfo User, int holidayID)
        {
            return _dataService.DeleteHoliday(User, holidayID);
        }

        /// <summary>
        /// AddSite and ModifySite both pass the whole Site object.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData AddSite(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.Site site)
        {
            return _dataService.AddSite(User, site);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData ModifySite(Pelreria.Data.Provider.Base.UserLoginInfo User, Pelreria.Data.Provider.Base.Site site)
        {
            return _dataService.ModifySite(User, site);
        }

        /// <summary>
        /// This overload and the next add extendedFields and includesUndefined; the array is passed
        /// as the same reference, so null or empty arrays reach Service as given.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetListOwner(Pelreria.Data.Provider.Base.UserLoginInfo User, String componentID, String ownerID, String[] extendedFields)
        {
            return _dataService.GetListOwner(User, componentID, ownerID, extendedFields);
        }

        public Pelreria.Data.Provider.Base.ReturnSendData GetListOwner(Pelreria.Data.Provider.Base.UserLoginInfo User, String componentID, String ownerID, String[] extendedFields, Boolean includesUndefined)
        {
            return _dataService.GetListOwner(User, componentID, ownerID, extendedFields, includesUndefined);
        }


        /// <summary>
        /// controllerTypeID is an Int32, unlike the string identifiers used by the Get members
        /// above.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetReaderDriver(Pelreria.Data.Provider.Base.UserLoginInfo User, Int32 controllerTypeID)
        {
            return _dataService.GetReaderDriver(User, controllerTypeID);
        }

        /// <summary>
        /// siteID comes before the Controller and is an Int32, whereas GetSite takes its identifier
        /// as a string.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData AddControllerToSite(UserLoginInfo User, Int32 siteID, Controller controller)
        {
            return _dataService.AddControllerToSite(User, siteID, controller);
        }

        /// <summary>
        /// accountID is forwarded as given; no range or sign check is made here.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData SwitchAccount(Pelreria.Data.Provider.Base.UserLoginInfo User, Int32 accountID)
        {
            return _dataService.SwitchAccount(User, accountID);
        }
        /// <summary>
        /// Takes only the login and returns Service's ReturnSendData unchanged.
        /// </summary>
        public Pelreria.Data.Provider.Base.ReturnSendData GetTimeZone(Pelreria.Data.Provider.Base.UserLoginInfo User)
        {
            return _dataService.GetTimeZone(User);
        }

    }
}
