using System;
using System.Collections.Generic;

/// <summary>
/// Every member except the replacement dictionary is a const, so C# copies its value into each
/// assembly that uses it. After changing one, rebuild the server and the clients together, or they
/// will disagree.
/// </summary>
public static class Constants
{
	#region Constant Variables	

	#region SmartService Version

	/// <summary>
	/// Smart Service version 
	/// </summary>
	public const string SMARTSERVICE_VERSION = "8.71.02";

	#endregion

	#region Web Parameter Name
	/// <summary>
	/// Web Sdk parameter name in HTTP request string to smart service at the Server side 
	/// </summary>
	public const string SDKKeyParamName = "WEBKEY";

	/// <summary>
	/// Command param in HTTP request string to smart service at the Server side
	/// </summary>
	public const string CommandParamName = "COMMAND";

	/// <summary>
	/// Extended field 
	/// </summary>
	public const string EXTENDED_FIELD = "EXTENDEDFIELD";

	#endregion

	#region Fields of Table & Views

	/// <summary>
	/// Field and table names are upper case with no spaces or underscores. The server and the
	/// clients must spell them the same way.
	/// </summary>
	public const string ID_FIELD_NAME = "ID";

	public const string ACCESSLEVEL_FIELD_NAME = "ACCESSLEVEL";

	public const string USER_FIELD_NAME = "USER";

	public const string SCHEDULE_FIELD_NAME = "SCHEDULE";

	#region View Tables Name
	public const string VIEWS_TABLE_NAME = "VIEWS";

	public const string GRAPHICOBJECTS_TABLE_NAME = "GRAPHICOBJECTS";

	public const string LICENSE_DOORS_TABLE_NAME = "LICENSEDOORS";

	#endregion

	#region Modlue Items V5.6
	public const string MODULE_ITEMS_TABLE = "MODULEITEMS";
	public const string MODULE_IOSMARTOSDP_ITEMS_TABLE = "MODULEIOSMARTOSDPITEMS";
	public const string MODULE_OSDP_ITEMS_TABLE = "MODULEOSDPITEMS";
	#endregion

	#region Event Log Table

	public const string EVENTNUMBERS_TABLE_NAME = "EVENTNUMBERS";

	#endregion

	#region Card Transaction Table -- v4.5
	public const string CARD_TRANSACTION_TABLE_NAME = "CARDTRANSACTIONS";
	#endregion

	#region Operation Table -- v4.5
	public const string OPERATION_TABLE_NAME = "OPERATIONS";
	#endregion

	#region Site_Info Table -- v4.5
	public const string SITE_INFOS_TABLE_NAME = "SITEINFOS";
	#endregion

	#region DoorConfig Table -- v4.5
	public const string DOOR_CONFIG_TABLE_NAME = "DOORCONFIGS";
	#endregion

	#region CardAccessLevel Table -- v4.5
	public const string CARD_ACCESS_LEVEL_TABLE = "CARDACCESSLEVELS";
	#endregion

	#region CardUser Table -- v4.5
	public const string CARD_USER_TABLE = "CARDUSERS";
	#endregion

	#region CardSchedule Table -- v4.5
	public const string CARD_SCHEDULE_TABLE = "CARDSCHEDULES";
	#endregion

	#region VirtualKeypadFunctions Table -- v4.5
	public const string VIRTUALKEYPADFUNCTIONS_TABLE_NAME = "VIRTUALKEYPADFUNCTIONS";
	#endregion

	#endregion

	#region Separators

	/// <summary>
	/// Rows and command fields use the same character, 0x1C, so a string split on this separator
	/// cannot tell a row break from a field break.
	/// </summary>
	public const string ROW_SEPARATOR = "\x1C";

	public const string COMMAND_FIELD_SEPARATOR = "\x1C";

	#endregion

	////////////////////// CCTV PART //////////////////////

	#region Preset fields
	public const string PRESET_FIELD_NAME = "PRESET";

	public const string SEQUENCE_FIELD_NAME = "SEQUENCE";

	public const string PRESET_COUNT = "PRESETCOUNT";

	public const string SEQUENCE_COUNT = "SEQUENCECOUNT";

	public const string PRESET_INDEX_FIELD_NAME = "PRESETINDEX";

	public const string SEQUENCE_INDEX_FIELD_NAME = "SEQUENCEINDEX";

	public const string PRESET_DESCRIPTION_FIELD_NAME = "PRESETDESCRIPTION";

	public const string SEQUENCE_DESCRIPTION_FIELD_NAME = "SEQUENCEDESCRIPTION";
	#endregion

	#region Preset Table
	public const string PRESET_TABLE_NAME = "PRESETS";
	public const string SEQUENCE_TABLE_NAME = "SEQUENCES";
	#endregion

	#region Camera, Partition & Zone Table Fields
	public const string CAMERAID_FIELD_NAME = "CAMERAID";

	public const string PARTITIONID_FIELD_NAME = "PARTITIONID";

	public const string ZONEID_FIELD_NAME = "ZONEID";

	#endregion

	#region Action Description Field
	public const string ACTION_DESCRIPTION_FIELD_NAME = "ACTIONDESCRIPTION";
	#endregion

	///////////////////////////////////////////////////////

	#region Tables 5.x
	public const string CAMERA_TABLE_NAME = "CAMERAS";
	public const string PARTITION_TABLE_NAME = "PARTITIONS";
	public const string ZONE_TABLE_NAME = "ZONES";
	public const string PARTITION_OPERATION_TABLE_NAME = "PARTITIONOPERATIONS";
	#endregion

	#region PanelConfiguration
	public const string CONTROLLERID_FIELD_NAME = "CONTROLLERID";

	public const string STATUS_ID_FIELD_NAME = "STATUSID";

	public const string PANELCOMPONENTCREATION_TABLE_NAME = "PANELCOMPONENTCREATIONS";
	public const string PANELMODELDETAILS_TABLE_NAME = "PANELMODELDETAILS";
	#endregion

	#region Date constants
	/// <summary>
	/// The date fields are fixed-width with no separators: year at 0 for 4 characters, month at 4
	/// for 2, day at 6 for 2, and 4 + 2 + 2 gives DATE_LENGTH 8. Check the length against
	/// DATE_LENGTH before calling Substring with these values, or short input throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public const string DATE_FORMAT = "YYYYMMDD";
	public const int DATE_LENGTH = 8;
	public const int YEAR_INDEX = 0;
	public const int YEAR_LENGTH = 4;
	public const int MONTH_INDEX = 4;
	public const int MONTH_LENGTH = 2;
	public const int DAY_INDEX = 6;
	public const int DAY_LENGTH = 2;
	#endregion

	#region Component creation constant
	/// <summary>
	/// The states are distinct powers of two, so they can be kept together as bit flags. DEFINED |
	/// DELETED is 2 | 4 = 6, and a test reads (state &amp; COMPONENT_DELETED) != 0. A new state
	/// needs the next free bit, 8.
	/// </summary>
	public const int COMPONENT_UNDEFINED = 1;
	public const int COMPONENT_DEFINED = 2;
	public const int COMPONENT_DELETED = 4;
	/// <summary>
	/// The '=' is part of the tag, so matching or removing the whole constant also consumes it.
	/// </summary>
	public const string SMARTSERVICESPLITTERTAG = "_SMARTSERVICESPLITTERTAG=";

	#endregion






	#region error Description
	public const string FIRSTLANGUAGEERRORDESCRIPTION_FIELD_NAME = "FIRSTLANGUAGEERRORDESCRIPTION";

	public const string SECONDLANGUAGEERRORDESCRIPTION_FIELD_NAME = "SECONDLANGUAGEERRORDESCRIPTION";

	public const string ERROR_VISIBLE_FIELD_NAME = "ERRORVISIBLE";
	#endregion

	#region technicianLoginAccountValue

	public const string TECHNICIANLOGINACCOUNTVALUE_FIELD_NAME = "TECHNICIANLOGINACCOUNTVALUE";

	public const string TECHNICIANLOGINACCOUNT_FIELD_NAME = "TECHNICIANLOGINACCOUNT";

	public const string TECHNICIANLOGINACCOUNTS_TABLE_NAME = "TECHNICIANLOGINACCOUNTS";

	#endregion


	#region User and admin custom fields in HID
	///<summary>
	/// Used in HID, to pass the user / admin name in the custom fields
	/// Used in KT-3022, in HID / OnGuard, we pass the user / admin information (INFORAMTION_FIELD_SEPARATOR in between)
	/// So HIA can process the information and extract the name, phone, email ... and many other fields
	///</summary>
	public const string HID_USER_INFORMATIONS_TAG = "USERINFORMATIONS=";

	#endregion




	#region Definition of SmartLink value

	/// The return of smartlink methods.
	public const string VALUE_OK = "OK";
	/// Full text for True state
	public const string TRUE_AS_STRING = "TRUE";
	/// Full text for false state
	public const string FALSE_AS_STRING = "FALSE";
	/// This constant defines the SMARTLINK OK command.
	public const string SMARTLINK_COMMAND_OK = "SMARTLINK_COMMAND_OK";
	/// This constant defines the SMARTLINK TRUE value.
	public const string SMARTLINK_BOOL_TRUE = "1";
	/// This constant defines the SMARTLINK FALSE value.
	public const string SMARTLINK_BOOL_FALSE = "0";
	/// This constant defines the character to separate the values.
	public const string SMARTLINK_VALUE_SEPARATOR = "\t";
	/// This constant defines the SMARTLINK_COMMAND_INVALID command.
	public const string SMARTLINK_COMMAND_INVALID = "SMARTLINK_COMMAND_INVALID";
	/// This constant defines the SMARTLINK_UNKNOWN_WEB_ID command.
	public const string SMARTLINK_UNKNOWN_WEB_ID = "SMARTLINK_UNKNOWN_WEB_ID";
	/// This constant defines the SMARTLINK Network Error command.
	public const string SMARTLINK_NETWORK_ERROR = "SMARTLINK_NETWORK_ERROR";
	/// This constant defines the SMARTLINK_INVALIDCARDNOTEXIST command.
	public const string SMARTLINK_INVALIDCARDNOTEXIST = "SMARTLINK_INVALIDCARDNOTEXIST";
	/// This constant defines the SMARTLINK_INVALID_PASSWORD command.
	public const string SMARTLINK_INVALID_PASSWORD = "SMARTLINK_INVALID_PASSWORD";
	/// This constant defines the SMARTLINK_INVALIDCARDEXIST command.
	public const string SMARTLINK_INVALIDCARDEXIST = "SMARTLINK_INVALIDCARDEXIST";
	/// This constant defines the SMARTLINK_CARDNUMBER_UNKNOWN_FORMAT command.
	public const string SMARTLINK_CARDNUMBER_UNKNOWN_FORMAT = "SMARTLINK_CARDNUMBER_UNKNOWN_FORMAT";
	///<summary>
	/// This constant defines the SMARTLINK_INVALID_LOGINNAME command, which indicates there is a invalid Loginname.
	///</summary>
	public const string SMARTLINK_INVALID_LOGINNAME = "SMARTLINK_INVALID_LOGINNAME";
	/// <summary>
	/// SMARTLINK_INVALID_LOGINNAME starts with this text, so a StartsWith or Contains check for
	/// SMARTLINK_INVALID_LOGIN also matches the login-name code. Compare whole strings.
	/// </summary>
	public const string SMARTLINK_INVALID_LOGIN = "SMARTLINK_INVALID_LOGIN";
	///<summary>
	/// hidden SmartService to company name  When hidden = 1
	///</summary>
	public const string SMARTLINK_NO_SERVER_CONNECTION = "SMARTLINK_NO_SERVER_CONNECTION";
	///<summary>
	/// no service established to the company name
	///</summary>
	public const string SMARTLINK_ERROR_TCPIP_CONNECTION = "SMARTLINK_ERROR_TCPIP_CONNECTION";
	///<summary>
	///reach maximum connection on service
	///</summary>
	public const string SMARTLINK_REACH_MAXIMUM_CONNECTION = "SMARTLINK_REACH_MAXIMUM_CONNECTION";
	///<summary>
	///operator already logged in
	///</summary>
	public const string SMARTLINK_OPERATOR_ALREADY_LOGIN = "SMARTLINK_OPERATOR_ALREADY_LOGIN";
	/// <summary>
	/// This constant defines the SMARTLINK Unknown web id failure.
	/// </summary>
	public const int SMARTLINK_UNKNOWN_WEB_SKD_ID = 62;
	/// <summary>
	/// This constant defines the SMARTLINK Unknown error failure.
	/// </summary>
	public const int SMARTLINK_UNKNOWN_ERROR = 27;
	/// This constant defines the SMARTLINK No picture failure.
	public const int SMARTLINK_NO_PICTURE = 70;

	/// This constant defines the SMARTLINK Feature not exist failure.
	public const int SMARTLINK_FEATURE_NOT_EXIST = 95;

	public const String Smartlink_Network33Error = "Network error (33)";

	public const String VIRTUAL_KEYPAD = "4";
	public const String PANELCOMPONENT = "37";
	/// <summary>
	/// 2097152 is 2 × 1024 × 1024, two MiB.
	/// </summary>
	public const Int32 DEFAULT_BYTES_TO_ALLOCATE = 2097152;

	/// <summary>
	/// 5000000 is a round decimal count, about 4.77 MiB, and not a power of two like the other
	/// sizes.
	/// </summary>
	public const Int32 VIRTUAL_KEYPAD_BYTES_TO_ALLOCATE = 5000000;

	/// <summary>
	/// 8388608 is 8 × 1024 × 1024, eight MiB, four times the default.
	/// </summary>
	public const Int32 MAX_IMAGE_BYTES_TO_ALLOCATE = 8388608;




	public const string SMARTLINK_VALUE_NOT_SET = "SMARTLINK_VALUE_NOT_SET";

	/// <summary>
	/// This is the char form of SMARTLINK_VALUE_SEPARATOR, for string.Split and IndexOf overloads
	/// that take a char.
	/// </summary>
	public const char TAB_CHAR = '\t';

	#endregion

	#region Event logs filter
	/// <summary>
	/// Each numeric filter code pairs by position with the name below it: "0" ALL, "1" NORMAL, "2"
	/// ABNORMAL, "3" WATCHABLE, "4" CUSTOM. A new event type needs an entry in both lists.
	/// </summary>
	public const string EVENT_TYPE_ALL_VALUE = "0";
	public const string EVENT_TYPE_NORMAL_VALUE = "1";
	public const string EVENT_TYPE_ABNORMAL_VALUE = "2";
	public const string EVENT_TYPE_WATCHABLE_VALUE = "3";
	public const string EVENT_TYPE_CUSTOM_VALUE = "4";

	public const string EVENT_TYPE_ALL = "ALL";
	public const string EVENT_TYPE_NORMAL = "NORMAL";
	public const string EVENT_TYPE_ABNORMAL = "ABNORMAL";
	public const string EVENT_TYPE_WATCHABLE = "WATCHABLE";
	public const string EVENT_TYPE_CUSTOM = "CUSTOM";





	#endregion



	#region SigniPostCardMessagePOC
	public const string GUARDTOURID = "GUARDTOURID";

	public const string CARDID = "CARDID";

	public const string STEP = "STEP";

	public const string DELAY = "DELAY";



	public const string STOPGUARDTOUR = "STOPGUARDTOUR";

	public const string CHANGEGUARDTOUR = "CHANGEGUARDTOUR";

	public const string STARTGUARDTOUR = "STARTGUARDTOUR";

	public const string CHANGEGUARDTOURDELAY = "CHANGEGUARDTOURDELAY";

	public const string GUARDTOURSTATUS = "GUARDTOURSTATUS";

	public const string GUARDTOURSTATIONLIST = "GUARDTOURSTATIONLIST";

	#endregion


	/// <summary>
	/// Dictionary that describes characters in an ID to replace before executing a request.
	/// </summary>
	public static Dictionary<string, string> URLConditionsReplacements = new Dictionary<string, string>() {
		{ "[EQUAL]", " = " },
		{ "[NOT_EQUAL]", " <> " },
		{ "[OPEN_PAR]", "(" },
		{ "[CLOSE_PAR]", ")" },
		{ "[AND]", " AND " },
		{ "[OR]", " OR " },
		{ "[COLON]", ":" },
		{ "+", " " }
	};
	#endregion
}
