/*
 * Holds one operator's session state: credentials and web key, operator details, card-field labels
 * and settings, system limits, and visibility and access rights. LogOn sends the username and
 * password through this instance's SmartDllConnections. When the reply's Detail is "OK", it copies
 * the first row of the first returned table into the fields, turning text columns into booleans,
 * integers and rights values, and then sets isLoged. Logout sends the same UserLoginInfo object
 * back through the same connection instance. Most properties have public setters, so callers can
 * change values after login.
 */
using System;
using System.Web.SessionState;
using Pelreria.Data.Provider;
using System.Data;
using Pelreria.Util.Security;
using Pelreria.Data.Provider.Base;

namespace Pelreria.Util.Context
{
    /// <summary>
    /// Every field starts at its default (null, 0, false) until a successful LogOn fills it from
    /// the returned row. Because nothing resets the fields, a failed LogOn on a reused instance
    /// leaves the previous operator's values in place.
    /// </summary>
    public class UserContext : IRequiresSessionState
    {
        /// <summary>
        /// Each UserContext owns one SmartDllConnections instance. LogOn and Logout both go through
        /// it.
        /// </summary>
        private SmartDllConnections SmartDllCon = new SmartDllConnections();
        /// <summary>
        /// LogOn writes the credentials and, on success, the WEBKEY into this object. Logout sends
        /// this object unchanged, so it carries whatever LogOn left in it.
        /// </summary>
        private UserLoginInfo _loginstruct = new UserLoginInfo();

        /// <summary>
        /// Replacing the object through this setter changes what a later Logout sends. It does not
        /// touch any of the other fields copied at login.
        /// </summary>
        public UserLoginInfo LoginStruct
        {
            get { return _loginstruct; }
            set { _loginstruct = value; }
        }

        private string _fullname;
        public string FullName
        {
            get { return _fullname; }
            set { _fullname = value; }
        }

        /// <summary>
        /// Exposed through OPERATOREMAIL further down. LogOn fills it from the OPERATOREMAIL
        /// column.
        /// </summary>
        private string _operatorEMail;

        private string _securityLevelName;
        public string SecurityLevelName
        {
            get { return _securityLevelName; }
            set { _securityLevelName = value; }
        }

        private string _lastLogin;
        public string LastLogin
        {
            get { return _lastLogin; }
            set { _lastLogin = value; }
        }

        /// <summary>
        /// Only the success branch of LogOn sets this to true, as its last step. An exception
        /// thrown partway through the copy leaves it unchanged, even though some fields were
        /// already overwritten.
        /// </summary>
        private bool _loged = false;
        public bool isLoged
        {
            get { return _loged; }
            set { _loged = value; }
        }

        /// <summary>
        /// The ten label fields are copied as text from LABELCARDINFO1 to LABELCARDINFO10. A
        /// database null becomes an empty string, because DBNull.ToString() returns "", so these
        /// are never null after a successful LogOn.
        /// </summary>
        private string _labelCardInfo1;
        public string LABELCARDINFO1
        {
            get { return _labelCardInfo1; }
            set { _labelCardInfo1 = value; }
        }
        private string _labelCardInfo2;
        public string LABELCARDINFO2
        {
            get { return _labelCardInfo2; }
            set { _labelCardInfo2 = value; }
        }
        private string _labelCardInfo3;
        public string LABELCARDINFO3
        {
            get { return _labelCardInfo3; }
            set { _labelCardInfo3 = value; }
        }
        private string _labelCardInfo4;
        public string LABELCARDINFO4
        {
            get { return _labelCardInfo4; }
            set { _labelCardInfo4 = value; }
        }
        private string _labelCardInfo5;
        public string LABELCARDINFO5
        {
            get { return _labelCardInfo5; }
            set { _labelCardInfo5 = value; }
        }
        private string _labelCardInfo6;
        public string LABELCARDINFO6
        {
            get { return _labelCardInfo6; }
            set { _labelCardInfo6 = value; }
        }
        private string _labelCardInfo7;
        public string LABELCARDINFO7
        {
            get { return _labelCardInfo7; }
            set { _labelCardInfo7 = value; }
        }
        private string _labelCardInfo8;
        public string LABELCARDINFO8
        {
            get { return _labelCardInfo8; }
            set { _labelCardInfo8 = value; }
        }
        private string _labelCardInfo9;
        public string LABELCARDINFO9
        {
            get { return _labelCardInfo9; }
            set { _labelCardInfo9 = value; }
        }
        private string _labelCardInfo10;
        public string LABELCARDINFO10
        {
            get { return _labelCardInfo10; }
            set { _labelCardInfo10 = value; }
        }

        /// <summary>
        /// Five card-number columns, CARDNUMBER1 to CARDNUMBER5, are copied as raw strings with no
        /// parsing.
        /// </summary>
        private string _cardNumber1;
        public string CARDNUMBER1
        {
            get { return _cardNumber1; }
            set { _cardNumber1 = value; }
        }
        private string _cardNumber2;
        public string CARDNUMBER2
        {
            get { return _cardNumber2; }
            set { _cardNumber2 = value; }
        }
        private string _cardNumber3;
        public string CARDNUMBER3
        {
            get { return _cardNumber3; }
            set { _cardNumber3 = value; }
        }
        private string _cardNumber4;
        public string CARDNUMBER4
        {
            get { return _cardNumber4; }
            set { _cardNumber4 = value; }
        }
        private string _cardNumber5;
        public string CARDNUMBER5
        {
            get { return _cardNumber5; }
            set { _cardNumber5 = value; }
        }

        /// <summary>
        /// MANDATORYCARDINFO1 to MANDATORYCARDINFO10 are stored as the text the row holds. No
        /// conversion to bool or int happens here, so consumers must interpret the text themselves.
        /// </summary>
        private string _mandatoryCardInfo1;
        public string MANDATORYCARDINFO1
        {
            get { return _mandatoryCardInfo1; }
            set { _mandatoryCardInfo1 = value; }
        }

        private string _mandatoryCardInfo2;
        public string MANDATORYCARDINFO2
        {
            get { return _mandatoryCardInfo2; }
            set { _mandatoryCardInfo2 = value; }
        }

        private string _mandatoryCardInfo3;
        public string MANDATORYCARDINFO3
        {
            get { return _mandatoryCardInfo3; }
            set { _mandatoryCardInfo3 = value; }
        }

        private string _mandatoryCardInfo4;
        public string MANDATORYCARDINFO4
        {
            get { return _mandatoryCardInfo4; }
            set { _mandatoryCardInfo4 = value; }
        }

        private string _mandatoryCardInfo5;
        public string MANDATORYCARDINFO5
        {
            get { return _mandatoryCardInfo5; }
            set { _mandatoryCardInfo5 = value; }
        }

        private string _mandatoryCardInfo6;
        public string MANDATORYCARDINFO6
        {
            get { return _mandatoryCardInfo6; }
            set { _mandatoryCardInfo6 = value; }
        }

        private string _mandatoryCardInfo7;
        public string MANDATORYCARDINFO7
        {
            get { return _mandatoryCardInfo7; }
            set { _mandatoryCardInfo7 = value; }
        }

        private string _mandatoryCardInfo8;
        public string MANDATORYCARDINFO8
        {
            get { return _mandatoryCardInfo8; }
            set { _mandatoryCardInfo8 = value; }
        }

        private string _mandatoryCardInfo9;
        public string MANDATORYCARDINFO9
        {
            get { return _mandatoryCardInfo9; }
            set { _mandatoryCardInfo9 = value; }
        }

        private string _mandatoryCardInfo10;
        public string MANDATORYCARDINFO10
        {
            get { return _mandatoryCardInfo10; }
            set { _mandatoryCardInfo10 = value; }
        }

        /// <summary>
        /// CARDINFOTYPE1 to CARDINFOTYPE10 are also kept as strings, taken directly from the
        /// matching columns.
        /// </summary>
        private string _CardInfoType1;
        public string CARDINFOTYPE1
        {
            get { return _CardInfoType1; }
            set { _CardInfoType1 = value; }
        }

        private string _CardInfoType2;
        public string CARDINFOTYPE2
        {
            get { return _CardInfoType2; }
            set { _CardInfoType2 = value; }
        }

        private string _CardInfoType3;
        public string CARDINFOTYPE3
        {
            get { return _CardInfoType3; }
            set { _CardInfoType3 = value; }
        }

        private string _CardInfoType4;
        public string CARDINFOTYPE4
        {
            get { return _CardInfoType4; }
            set { _CardInfoType4 = value; }
        }

        private string _CardInfoType5;
        public string CARDINFOTYPE5
        {
            get { return _CardInfoType5; }
            set { _CardInfoType5 = value; }
        }

        private string _CardInfoType6;
        public string CARDINFOTYPE6
        {
            get { return _CardInfoType6; }
            set { _CardInfoType6 = value; }
        }

        private string _CardInfoType7;
        public string CARDINFOTYPE7
        {
            get { return _CardInfoType7; }
            set { _CardInfoType7 = value; }
        }

        private string _CardInfoType8;
        public string CARDINFOTYPE8
        {
            get { return _CardInfoType8; }
            set { _CardInfoType8 = value; }
        }

        private string _CardInfoType9;
        public string CARDINFOTYPE9
        {
            get { return _CardInfoType9; }
            set { _CardInfoType9 = value; }
        }

        private string _CardInfoType10;
        public string CARDINFOTYPE10
        {
            get { return _CardInfoType10; }
            set { _CardInfoType10 = value; }
        }

        /// <summary>
        /// Parsed with Int32.Parse only when the column text is non-empty. An empty or null column
        /// leaves the previous value, which is 0 on a fresh instance. Text such as "2" gives 2.
        /// Text such as "2.5" throws FormatException out of LogOn.
        /// </summary>
        private int _mandatoryCardType;
        public int MANDATORYCARDTYPE
        {
            get { return _mandatoryCardType; }
            set { _mandatoryCardType = value; }
        }

        /// <summary>
        /// Filled like MANDATORYCARDTYPE: parsed when non-empty, otherwise left unchanged.
        /// </summary>
        private int _defaultCardType;
        public int DEFAULTCARDTYPE
        {
            get { return _defaultCardType; }
            set { _defaultCardType = value; }
        }

        /// <summary>
        /// This filter and DEFAULTCARDFILTER use the same rule: the integer is parsed from the row
        /// only when the column is non-empty, otherwise the property keeps 0 or its earlier value.
        /// </summary>
        public int MANDATORYCARDFILTER { get; set; }

        public int DEFAULTCARDFILTER { get; set; }

        /// <summary>
        /// Filled from the MESSAGEFILTER column, not a column of the same name. It is assigned only
        /// when non-empty, so it stays null on a fresh instance whose column is empty. This differs
        /// from the label fields, which become "".
        /// </summary>
        public string DEFAULTMESSAGEFILTER { get; set; }

        /// <summary>
        /// Parsed from DEFAULTBADGING only when non-empty, under the same rule as the other
        /// optional integers.
        /// </summary>
        public int DEFAULTBADGING { get; set; }

        /// <summary>
        /// Kept as text, not a number. It is assigned only when the column is non-empty, so it can
        /// remain null.
        /// </summary>
        public string MAXWEBMESSAGES { get; set; }

        /// <summary>
        /// Taken from ALLOWCHANGEMESSAGEVIEW as text, and only when non-empty.
        /// </summary>
        public string AllowChangeMessageView { get; set; }

        /// <summary>
        /// True only when the column text is exactly "1". Any other text, including "0", "" and
        /// "true", gives false.
        /// </summary>
        public bool BADGECANBEREQUESTED { get; set; }

        /// <summary>
        /// LogOn sets this to the same value as BADGECANBEREQUESTED. Later assignments to
        /// BADGECANBEREQUESTED do not change it, so it keeps the login-time value.
        /// </summary>
        public bool ORIGINAL_BADGECANBEREQUESTED { get; set; }

        /// <summary>
        /// Stored as the column text when non-empty. It is not parsed, so any width format the row
        /// holds passes through unchanged.
        /// </summary>
        public string SIGNATUREPENWIDTH { get; set; }

        /// <summary>
        /// The backing field is written directly by LogOn when the PINLENGTH column is non-empty.
        /// An empty column leaves 0 on a fresh instance.
        /// </summary>
        private int _pinLength;
        public int PINLENGTH
        {
            get { return _pinLength; }
            set { _pinLength = value; }
        }

        public string OPERATOREMAIL
        {
            get { return _operatorEMail; }
            set { _operatorEMail = value; }
        }

        /// <summary>
        /// The raw SYSTEMID text. LogOn matches it against "0", "1" and "2" to choose SystemName
        /// and MaxNameChar.
        /// </summary>
        private string _systemID;
        public string SYSTEMID
        {
            get { return _systemID; }
            set { _systemID = value; }
        }

        /// <summary>
        /// Copied as text from RESETPASSWORD. It is not converted to a boolean.
        /// </summary>
        private string _resetPassword;
        public string RESETPASSWORD
        {
            get { return _resetPassword; }
            set { _resetPassword = value; }
        }

        private string _masterAccountID;
        public string MASTERACCOUNTID
        {
            get { return _masterAccountID; }
            set { _masterAccountID = value; }
        }

        /// <summary>
        /// Set from the ACCOUNTID column. LogOn assigns it before calling GetTemplateID, which
        /// receives it as its argument.
        /// </summary>
        private string _accountID;
        public string ACCOUNTID
        {
            get { return _accountID; }
            set { _accountID = value; }
        }

        private string _accountName;
        public string ACCOUNT_NAME
        {
            get { return _accountName; }
            set { _accountName = value; }
        }

        /// <summary>
        /// Filled by GetTemplateID during LogOn, not from a column of the row.
        /// </summary>
        private string _templateID;
        public string TEMPLATEID
        {
            get { return _templateID; }
            set { _templateID = value; }
        }

        /// <summary>
        /// Set to true only when ENHANCESCHEDULE reads exactly "1". EXTENDEDSCHEDULE below follows
        /// the same rule.
        /// </summary>
        private bool _enhanceSchedule = false;
        public bool ENHANCESCHEDULE
        {
            get { return _enhanceSchedule; }
            set { _enhanceSchedule = value; }
        }

        private bool _extendedSchedule = false;
        public bool EXTENDEDSCHEDULE
        {
            get { return _extendedSchedule; }
            set { _extendedSchedule = value; }
        }

        /// <summary>
        /// The two language labels and the language code are copied as text on every successful
        /// LogOn. Null columns become "".
        /// </summary>
        public string FIRSTLANGUAGELABEL { get; set; }

        public string SECONDLANGUAGELABEL { get; set; }

        public string LANGUAGECODE { get; set; }

        /// <summary>
        /// The numeric values match the SYSTEMID text that LogOn accepts: "0", "1" and "2".
        /// </summary>
        public enum SystemNames
        {
            Global = 0,
            Corporate = 1,
            SE = 2,

        }

        /// <summary>
        /// Left unchanged when SYSTEMID is not one of "0", "1" or "2". On a fresh instance that is
        /// Global, the enum's zero value.
        /// </summary>
        public SystemNames SystemName { get; set; }

        /// <summary>
        /// Maximum name length chosen per system: 100 for Global, 60 for Corporate, 40 for SE. It
        /// stays 0 on a fresh instance when SYSTEMID matches none of these.
        /// </summary>
        public int MaxNameChar { get; set; }

        /// <summary>
        /// Parsed from SWITCHACCOUNTRIGHT by SecurityManager.AccessSimpleRightsParse, together with
        /// the other simple rights near the end of LogOn.
        /// </summary>
        public AccessSimpleRights SWITCHACCOUNTRIGHT { get; set; }

        /// <summary>
        /// Each Hide property comes from its own HIDE column through
        /// SecurityManager.VisibilityRightsParse. The column text is passed through without
        /// checking for emptiness first.
        /// </summary>
        public VisibilityRights HideCardInfo1 { get; set; }
        public VisibilityRights HideCardInfo2 { get; set; }
        public VisibilityRights HideCardInfo3 { get; set; }
        public VisibilityRights HideCardInfo4 { get; set; }
        public VisibilityRights HideCardInfo5 { get; set; }
        public VisibilityRights HideCardInfo6 { get; set; }
        public VisibilityRights HideCardInfo7 { get; set; }
        public VisibilityRights HideCardInfo8 { get; set; }
        public VisibilityRights HideCardInfo9 { get; set; }
        public VisibilityRights HideCardInfo10 { get; set; }
        public VisibilityRights HideCardValidation { get; set; }
        public VisibilityRights HideCardFilter { get; set; }
        public VisibilityRights HideSupervisor { get; set; }
        public VisibilityRights HidePin { get; set; }
        public VisibilityRights HidePinContent { get; set; }
        public VisibilityRights HideUsage { get; set; }
        public VisibilityRights HideComment { get; set; }
        public VisibilityRights HideMiscellaneous { get; set; }
        public VisibilityRights HideCardType { get; set; }
        public VisibilityRights HideBadging { get; set; }
        public VisibilityRights HidePicture { get; set; }
        public VisibilityRights HideSignature { get; set; }
        public VisibilityRights HideViewAccess { get; set; }
        public VisibilityRights HideViewLast { get; set; }


        /// <summary>
        /// Report, URL and device-operation rights are parsed as simple rights from REPORTRIGHT,
        /// URLRIGHT and the matching OPERATIONRIGHT columns.
        /// </summary>
        public AccessSimpleRights ReportRight { get; set; }
        public AccessSimpleRights UrlRight { get; set; }

        public AccessSimpleRights DoorOperationRight { get; set; }
        public AccessSimpleRights ElevatorOperationRight { get; set; }
        public AccessSimpleRights RelayOperationRight { get; set; }
        public AccessSimpleRights InputOperationRight { get; set; }



        /// <summary>
        /// EmailAlertsRight is not read from the row. LogOn sets it to
        /// AccessSimpleRights.AccessPermitted.
        /// </summary>
        public AccessSimpleRights CustomizationRight { get; set; }
        public AccessSimpleRights EmailAlertsRight { get; set; }
        public AccessSimpleRights AccountsRight { get; set; }
        /// <summary>
        /// These extended rights are parsed by SecurityManager.AccessRightsParse from the columns
        /// named in LogOn. The Device rights use mixed-case column names.
        /// </summary>
        public AccessExtendedRights ScheduleRight { get; set; }
        public AccessExtendedRights EventTriggerRight { get; set; }
        public AccessExtendedRights AccessLevelRight { get; set; }
        public AccessExtendedRights CardRight { get; set; }
        public AccessExtendedRights HolidayRight { get; set; }
        public AccessExtendedRights DeviceControllerRight { get; set; }
        public AccessExtendedRights DeviceDoorRight { get; set; }
        public AccessExtendedRights DeviceRelayRight { get; set; }
        public AccessExtendedRights DeviceInputRight { get; set; }
        public AccessExtendedRights DeviceOutputRight { get; set; }
        public AccessExtendedRights DeviceSiteRight { get; set; }

        /// <summary>
        /// Parsed from CSVIMPORTRIGHT as a simple right.
        /// </summary>
        public AccessSimpleRights CSVIMPORTRIGHT { get; set; }

        /// <summary>
        /// Returns the server's Detail string in every case, so callers decide success by comparing
        /// it to "OK". Only an exact, case-sensitive "OK" triggers the copy. Any other reply leaves
        /// the instance as it was, apart from the credentials written into the login struct.
        /// </summary>
        public virtual string LogOn(string username, string password)
        {


            // The credentials go into the shared struct before the call because Login receives the
            // whole struct, not separate arguments.
            _loginstruct.UserName = username;
            _loginstruct.PassWord = password;
            // Nothing in this method handles an exception from Login, so any exception thrown
            // there reaches the caller directly.
            ReturnSendData val = SmartDllCon.Login(_loginstruct);

            if (val.Detail == "OK")
            {
                // Only the first table and its first row are read. An empty table makes Rows[0]
                // throw, and any further rows are ignored.
                DataTable t = val.dataSet.Tables[0];
                DataRow r = t.Rows[0];

                // The WEBKEY is kept in the login struct, so Logout sends it back with the
                // credentials.
                _loginstruct.WebKey = r["WEBKEY"].ToString();
                _loginstruct.UserName = username;
                // Every r["..."] lookup throws if the named column is missing from the table. The
                // reply must therefore contain every column listed here.
                _fullname = r["OPERATORNAME"].ToString();
                _securityLevelName = r["SECURITYLEVELNAME"].ToString();
                _lastLogin = r["LASTLOGIN"].ToString();
                _resetPassword = r["RESETPASSWORD"].ToString();
                _labelCardInfo1 = r["LABELCARDINFO1"].ToString();
                _labelCardInfo2 = r["LABELCARDINFO2"].ToString();
                _labelCardInfo3 = r["LABELCARDINFO3"].ToString();
                _labelCardInfo4 = r["LABELCARDINFO4"].ToString();
                _labelCardInfo5 = r["LABELCARDINFO5"].ToString();
                _labelCardInfo6 = r["LABELCARDINFO6"].ToString();
                _labelCardInfo7 = r["LABELCARDINFO7"].ToString();
                _labelCardInfo8 = r["LABELCARDINFO8"].ToString();
                _labelCardInfo9 = r["LABELCARDINFO9"].ToString();
                _labelCardInfo10 = r["LABELCARDINFO10"].ToString();
                _cardNumber1 = r["CARDNUMBER1"].ToString();
                _cardNumber2 = r["CARDNUMBER2"].ToString();
                _cardNumber3 = r["CARDNUMBER3"].ToString();
                _cardNumber4 = r["CARDNUMBER4"].ToString();
                _cardNumber5 = r["CARDNUMBER5"].ToString();
                _CardInfoType1 = r["CARDINFOTYPE1"].ToString();
                _CardInfoType2 = r["CARDINFOTYPE2"].ToString();
                _CardInfoType3 = r["CARDINFOTYPE3"].ToString();
                _CardInfoType4 = r["CARDINFOTYPE4"].ToString();
                _CardInfoType5 = r["CARDINFOTYPE5"].ToString();
                _CardInfoType6 = r["CARDINFOTYPE6"].ToString();
                _CardInfoType7 = r["CARDINFOTYPE7"].ToString();
                _CardInfoType8 = r["CARDINFOTYPE8"].ToString();
                _CardInfoType9 = r["CARDINFOTYPE9"].ToString();
                _CardInfoType10 = r["CARDINFOTYPE10"].ToString();
                _mandatoryCardInfo1 = r["MANDATORYCARDINFO1"].ToString();
                _mandatoryCardInfo2 = r["MANDATORYCARDINFO2"].ToString();
                _mandatoryCardInfo3 = r["MANDATORYCARDINFO3"].ToString();
                _mandatoryCardInfo4 = r["MANDATORYCARDINFO4"].ToString();
                _mandatoryCardInfo5 = r["MANDATORYCARDINFO5"].ToString();
                _mandatoryCardInfo6 = r["MANDATORYCARDINFO6"].ToString();
                _mandatoryCardInfo7 = r["MANDATORYCARDINFO7"].ToString();
                _mandatoryCardInfo8 = r["MANDATORYCARDINFO8"].ToString();
                _mandatoryCardInfo9 = r["MANDATORYCARDINFO9"].ToString();
                _mandatoryCardInfo10 = r["MANDATORYCARDINFO10"].ToString();
                // The operator email is stored in the field that OPERATOREMAIL exposes.
                _operatorEMail = r["OPERATOREMAIL"].ToString();


                _accountID = r["ACCOUNTID"].ToString();
                // This call must come after the line above, because it uses the account ID just
                // read.
                _templateID = GetTemplateID(_accountID);
                _systemID = r["SYSTEMID"].ToString();
                // An exact string match: "1" selects Corporate with 60 characters. Text such as "
                // 1" or "01" falls to the default case and changes nothing.
                switch (_systemID)
                {
                    case "0":
                        SystemName = SystemNames.Global;
                        MaxNameChar = 100;
                        break;
                    case "1":
                        SystemName = SystemNames.Corporate;
                        MaxNameChar = 60;
                        break;
                    case "2":
                        SystemName = SystemNames.SE;
                        MaxNameChar = 40;
                        break;
                    // With no match, SystemName and MaxNameChar keep whatever they held before. On
                    // a fresh instance that is Global and 0.
                    default:
                        break;
                }

                // A null column becomes "", which gives false.
                ENHANCESCHEDULE = r["ENHANCESCHEDULE"].ToString() == "1" ? true : false;
                EXTENDEDSCHEDULE = r["EXTENDEDSCHEDULE"].ToString() == "1" ? true : false;

                BADGECANBEREQUESTED = r["BADGECANBEREQUESTED"].ToString() == "1" ? true : false;
                // This copy must follow the assignment above it; otherwise it would capture the
                // value left from a previous login.
                ORIGINAL_BADGECANBEREQUESTED = BADGECANBEREQUESTED;

                FIRSTLANGUAGELABEL = r["FIRSTLANGUAGELABEL"].ToString();
                SECONDLANGUAGELABEL = r["SECONDLANGUAGELABEL"].ToString();
                LANGUAGECODE = r["LANGUAGECODE"].ToString();
                // Each optional numeric column is parsed only when non-empty. A non-numeric value
                // throws FormatException, which stops the copy and leaves isLoged unchanged.
                if (r["PINLENGTH"].ToString() != String.Empty)
                {
                    _pinLength = Int32.Parse(r["PINLENGTH"].ToString());
                }
                if (r["MANDATORYCARDTYPE"].ToString() != String.Empty)
                {
                    MANDATORYCARDTYPE = Int32.Parse(r["MANDATORYCARDTYPE"].ToString());
                }
                if (r["MANDATORYCARDFILTER"].ToString() != String.Empty)
                {
                    MANDATORYCARDFILTER = Int32.Parse(r["MANDATORYCARDFILTER"].ToString());
                }
                if (r["DEFAULTCARDFILTER"].ToString() != String.Empty)
                {
                    DEFAULTCARDFILTER = Int32.Parse(r["DEFAULTCARDFILTER"].ToString());
                }
                if (r["DEFAULTCARDTYPE"].ToString() != String.Empty)
                {
                    DEFAULTCARDTYPE = Int32.Parse(r["DEFAULTCARDTYPE"].ToString());
                }
                // These optional text settings are assigned only when the column is non-empty, so
                // a null column leaves the property null or at its previous value.
                if (r["MESSAGEFILTER"].ToString() != String.Empty)
                {
                    DEFAULTMESSAGEFILTER = r["MESSAGEFILTER"].ToString();
                }
                if (r["ALLOWCHANGEMESSAGEVIEW"].ToString() != String.Empty)
                {
                    AllowChangeMessageView = r["ALLOWCHANGEMESSAGEVIEW"].ToString();
                }

                if (r["SIGNATUREPENWIDTH"].ToString() != String.Empty)
                {
                    SIGNATUREPENWIDTH = r["SIGNATUREPENWIDTH"].ToString();
                }

                if (r["MAXWEBMESSAGES"].ToString() != String.Empty)
                {
                    MAXWEBMESSAGES = r["MAXWEBMESSAGES"].ToString();
                }
                if (r["DEFAULTBADGING"].ToString() != String.Empty)
                {
                    DEFAULTBADGING = Int32.Parse(r["DEFAULTBADGING"].ToString());
                }

                // The visibility rights are parsed one column per property. How empty or
                // unexpected text maps to a value is decided by SecurityManager.
                HideCardInfo1 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO1"].ToString());
                HideCardInfo2 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO2"].ToString());
                HideCardInfo3 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO3"].ToString());
                HideCardInfo4 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO4"].ToString());
                HideCardInfo5 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO5"].ToString());
                HideCardInfo6 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO6"].ToString());
                HideCardInfo7 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO7"].ToString());
                HideCardInfo8 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO8"].ToString());
                HideCardInfo9 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO9"].ToString());
                HideCardInfo10 = SecurityManager.VisibilityRightsParse(r["HIDECARDINFO10"].ToString());
                HideCardValidation = SecurityManager.VisibilityRightsParse(r["HIDECARDVALIDATION"].ToString());
                HideSupervisor = SecurityManager.VisibilityRightsParse(r["HIDESUPERVISOR"].ToString());
                HidePin = SecurityManager.VisibilityRightsParse(r["HIDEPIN"].ToString());
                HidePinContent = SecurityManager.VisibilityRightsParse(r["HidePinContent"].ToString());
                HideUsage = SecurityManager.VisibilityRightsParse(r["HIDEUSAGE"].ToString());
                HideComment = SecurityManager.VisibilityRightsParse(r["HIDECOMMENT"].ToString());
                HideMiscellaneous = SecurityManager.VisibilityRightsParse(r["HIDEMISCELLANEOUS"].ToString());
                HideCardType = SecurityManager.VisibilityRightsParse(r["HIDECARDTYPE"].ToString());
                HideBadging = SecurityManager.VisibilityRightsParse(r["HIDEBADGING"].ToString());
                HidePicture = SecurityManager.VisibilityRightsParse(r["HIDEPICTURE"].ToString());
                HideSignature = SecurityManager.VisibilityRightsParse(r["HIDESIGNATURE"].ToString());
                HideViewAccess = SecurityManager.VisibilityRightsParse(r["HIDEVIEWACCESS"].ToString());
                HideViewLast = SecurityManager.VisibilityRightsParse(r["HIDEVIEWLAST"].ToString());
                HideCardFilter = SecurityManager.VisibilityRightsParse(r["HIDECARDFILTER"].ToString());

                // EventTriggerRight and ScheduleRight are both read from the SCHEDULERIGHT column.
                EventTriggerRight = SecurityManager.AccessRightsParse(r["SCHEDULERIGHT"].ToString());
                ScheduleRight = SecurityManager.AccessRightsParse(r["SCHEDULERIGHT"].ToString());
                AccessLevelRight = SecurityManager.AccessRightsParse(r["ACCESSLEVELRIGHT"].ToString());
                CardRight = SecurityManager.AccessRightsParse(r["CARDRIGHT"].ToString());
                DeviceControllerRight = SecurityManager.AccessRightsParse(r["DeviceControllerRight"].ToString());
                DeviceDoorRight = SecurityManager.AccessRightsParse(r["DeviceDoorRight"].ToString());
                DeviceInputRight = SecurityManager.AccessRightsParse(r["DeviceInputRight"].ToString());
                DeviceOutputRight = SecurityManager.AccessRightsParse(r["DeviceOutputRight"].ToString());
                DeviceRelayRight = SecurityManager.AccessRightsParse(r["DeviceRelayRight"].ToString());
                DeviceSiteRight = SecurityManager.AccessRightsParse(r["DeviceSiteRight"].ToString());
                HolidayRight = SecurityManager.AccessRightsParse(r["HOLIDAYRIGHT"].ToString());
                // The only right that is set directly rather than parsed from a column.
                EmailAlertsRight = AccessSimpleRights.AccessPermitted;

                // Simple rights go through AccessSimpleRightsParse. The extended rights above go
                // through AccessRightsParse.
                CustomizationRight = SecurityManager.AccessSimpleRightsParse(r["CUSTOMIZATIONRIGHT"].ToString());
                CSVIMPORTRIGHT = SecurityManager.AccessSimpleRightsParse(r["CSVIMPORTRIGHT"].ToString());
                SWITCHACCOUNTRIGHT = SecurityManager.AccessSimpleRightsParse(r["SWITCHACCOUNTRIGHT"].ToString());
                ReportRight = SecurityManager.AccessSimpleRightsParse(r["REPORTRIGHT"].ToString());
                UrlRight = SecurityManager.AccessSimpleRightsParse(r["URLRIGHT"].ToString());
                DoorOperationRight = SecurityManager.AccessSimpleRightsParse(r["DOOROPERATIONRIGHT"].ToString());
                ElevatorOperationRight = SecurityManager.AccessSimpleRightsParse(r["ELEVATOROPERATIONRIGHT"].ToString());
                RelayOperationRight = SecurityManager.AccessSimpleRightsParse(r["RELAYOPERATIONRIGHT"].ToString());
                InputOperationRight = SecurityManager.AccessSimpleRightsParse(r["INPUTOPERATIONRIGHT"].ToString());
                // Set last, so it becomes true only after every field above has been copied
                // without an exception.
                _loged = true;
            }
            // This is the same Detail the success test checked, returned unchanged whether it was
            // "OK" or not.
            return val.Detail;
        }

        /// <summary>
        /// Returns "0" for any accountID, including null. Every successful LogOn therefore sets
        /// TEMPLATEID to "0".
        /// </summary>
        private string GetTemplateID(string accountID)
        {
            return "0";
        }

        /// <summary>
        /// Sends the current login struct, with whatever credentials and WEBKEY it holds, and
        /// returns the reply's Detail. It does not reset isLoged or any other field.
        /// </summary>
        public virtual string Logout()
        {
            ReturnSendData val = SmartDllCon.Logout(_loginstruct);
            return val.Detail;
        }



    }
}
