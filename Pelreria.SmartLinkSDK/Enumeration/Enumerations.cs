/*
 * Defines the enumerations shared by the SmartLink SDK components, attributes and converters,
 * grouped by device area. Code elsewhere in the document reads them both by name and by number:
 * OutputGuardTourStatus parses guard tour values with a case-insensitive Enum.Parse on the member
 * name, but casts GuardTourExist from an int. Renaming a member can therefore break name-based
 * parsing, and inserting or reordering members can shift the implicit numbers. The [Flags] enums
 * use one bit per member so that values can be combined with bitwise OR.
 */
using System;

namespace Pelreria.Enumeration
{
  #region SmartLink
  #region Device General
  public enum ComponentExists
  {
    DOOREXIST,
    INPUTEXIST,
    RELAYEXIST
  }

  public enum ComponentStateInfos
  {
    Undefined,
    Defined,
    Deleted
  }

  public enum PhysicalAddressPositions { SecurityLevelDefault, Left, Right, None }

  public enum ControllerTypes : int
  {
    KT_200,
    KT_300,
    KT_100,
    KTNCC, /* Recall this was used for the model 576 NCC Module But is also use for 576 NCC Software Gateway */
    KTIP,
    KT_400,
    DoorEntry,    /*Used with KT-401 Model */
    KT_400V1,
    KT_Lite, /*Used to add KT_50 which is a lite controller with KTES*/
    KTONE, /*Used to add KTONE controller with KTES*/
    KTTWO, /*Used to represent the two-door controller that replaced KTONE*/
    /// <summary>
    /// The explicit 100 restarts numbering, so Nxls2 through SmartCardReaderGen2 take 101 to 104
    /// while the earlier members keep 0 to 10.
    /// </summary>
    Nxls1 = 100,
    Nxls2,
    SmartCardReader,
    ioModule,
    SmartCardReaderGen2
  }
  #endregion

  #region Controller
  public enum AntiPassbackTypes { None, SoftAntiPassback, HardAntiPassback, ControllerLocalArea }
  #endregion

  #region KT-400
  //! Connection types
  public enum ConnectionTypes : int
  {
    DIRECT, /*!< Direct Communication  */
    ETHERNET_POLLING, /*!< Remote Communication using Polling Technique  */
    DIALUP, /*!< Remote Communication using DialUp Technique  */
    IP_LINK,
    KT_400,
    KTES,
    /// <summary>
    /// These numbers do not line up with ControllerTypes: KTONE is 6 here but 9 there, so
    /// converting between the two enums needs a mapping rather than a cast.
    /// </summary>
    KTONE,
    KTTWO
  }
  #endregion

  #region Panel
  //! Panel types
  public enum PanelTypes
  {
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no named panel; the same holds for
    /// PanelComponentOfTypes and HolidayRangeType.
    /// </summary>
    DSCPowerSerie = 1,
    DSCMaxsys = 2,
    HoneywellGalaxy = 3,
    BentelKYO = 4,
    Simplex4100 = 5,
    NEO = 6,
  }

  public enum PanelComponentOfTypes
  {
    Zone = 1,
    Partition = 2,
    User = 3,
    VirtualKeypad = 4,
    Output = 5,
    Group = 6,
    System = 7,
    Point = 8,
    VirtualZone = 9
  }
  #endregion

  #region Doors
  public enum DoorLockModes { FailsSecure, FailsSafe }
  public enum DoorReaderTypes { Normal, EntryAndExit, Exit }
  public enum DoorStateNames { OpenState, LockState, ReaderDisable, Armed }
  public enum DoorTypes { Access, Entry, Exit }
  public enum DoubleSwipeAction
  {
    NoAction,
    ArmingAlarmSystemOrPartition,
    ToggleDoorLock,
    TempoUnlockDoor,
    ToggleRelay,
    TempoActivateRelay,
    LockDoor,
    UnlockDoor,
    ActivateRelay,
    DeactivateRelay
  }
  #endregion

  #region Inputs
  public enum InputActivated { Alarm, Activate }
  public enum InputResistorTypes { NoResistor, SingleResistor, DoubleResistor }

  public enum InputStateNames { State, Supervision, Armed }

  public enum InputStates
  {
    Normal,
    NormalNotSupervised,
    Alarm,
    AlarmNotSupervised,
    Activated,
    ActivatedNotSupervised
  }

  public enum InputTypes { Standard, KTOnePushButton }
  public enum InputZoneSupervisions { Normal, Continuous, None, Reverse }
  #endregion

  #region Language
  public enum KTESLanguages { English, French, Spanish, Custom }
  #endregion

  #region Lines
  public enum LineTypes { Tone, Pulse }
  #endregion

  #region Locks
  public enum LockStates { Lock, UnlockOperator, UnlockSchedule, UnlockInput, LockFirstManIn, OneTimeAccess, UnlockOnAccess }
  public enum LockTypes { DoorLock, MagneticLock }
  #endregion

  #region Outputs
  public enum NormalConditions { Closed, Opened }
  public enum OnOffStates { Off, On }
  public enum OpenStates { Close, Forced, OpenTooLong, PreAlarmOpenTooLong, StillOpen, Open }
  public enum OperationModes { Normal, Inverse }
  public enum RelayActivationType { RelayActivated, RelayTemporaryActivated }
  public enum RelayStateNames { State, ActivateTempo }

  //! Output types
  public enum OutputTypes
  {
    Undefined,
    LED,
    Buzzer,
    Out2,
    Out1,
    SpeakerFrequency,
    ControllerPiezo
  }

  #endregion

  #region Cards
  public enum CardStates { Valid, Invalid, StolenLost, PostDated, Pending = 3, Expired, ToBeActivated }
  public enum CardInfoTypes { Edit, Combo, EditMandatory, ComboMandatory }
  public enum AdviceSelections { None, Always, Once, Date, DateOnce, Disabled }
  public enum LoginCardInfoTypes { EDIT, EDITCOMBO, COMBONOEDIT }
  #endregion

  #region Alarms
	public enum AlarmPriorityCalls { DoNotCall, CallImmediately, CallWhenScheduled }
	public enum EventSeverity { Normal, Low, Medium, High }
	#endregion

  #region Schedule
	public enum HolidayRangeType { HolidayType1 = 1, HolidayType2, HolidayType3, HolidayType4 }
	#endregion

  #region Users
  public enum AccessLevelTypes
  {
    Global,
    Corporate
  }

  #endregion

  #region Card Readers
  public enum KeypadTypes
  {
    KP_1003H,
    KP_500_2000_2500_3000,
    /// <summary>
    /// The explicit 4 leaves 2 and 3 unnamed, POL_2KP_5_Digits takes 5, and None is set apart at
    /// 99.
    /// </summary>
    P5555KP_KP_1000_SH_2KP_HID_PR5355KP = 4,
    POL_2KP_5_Digits,
    None = 99
  }

  //! Input Reader Communication Protocol used for Pelreria IO:Smart or OSDP
  public enum InputReaderCommunicationProtocolType
  {
    Pelreria_ioSmart,
    OSDP,
    OSDP_ioSmart
  } ;

  public enum CredentialTypes
  {
    None = 0,
    HIDMobile = 1
  }

  #endregion

  #region KT-200 (KT-200:KT-300:KT-100)
  /* Recall this was for 576 Model NCC Module In 8.x software it was replaced by the Software Gateway and The last Controller Type KT-NCC is used for both */
  [Flags]
  public enum GatewayTypesFlags
  {
    /// <summary>
    /// Each named value here is a single bit, so values can be combined; its numbers differ from
    /// GatewayTypes, where KT_NCC is 4 rather than 16.
    /// </summary>
    Undefined = 0,
    Multisite = 4,
    Window = 8,
    KT_NCC = 16
  }


  #endregion

  #region KT-400
  public enum KtSubTypes
  {
    /// <summary>
    /// The values are written out of order: KT400 is 0, X001 is 1, X002 is 2 and KT4 is 3.
    /// </summary>
    KT400,
    KT4 = 3,
    X001 = 1,
    X002 = 2,
  }
  #endregion

  #region KTONE/KTTWO
  public enum KTTypes
  {
    /// <summary>
    /// The first eight members follow the same order as ControllerTypes but are named differently
    /// at 6 and 7 (KTES and KT401 against DoorEntry and KT_400V1); KT_Lite, KTONE and KTTWO share
    /// the values 8, 9 and 10 in both enums.
    /// </summary>
    KT200,
    KT300,
    KT100,
    KT_NCC,
    KT_IP,
    KT400,
    KTES,
    KT401,
    KT_Lite, /* There is no Control Board 4xx model of that type so we use KTTypes to specify this */
    KTONE,
    KTTWO
  }


  #endregion

  #region Selenio
  public enum RegionalSettings
  {
    REGIONAL_SETTING_USA_CANADA,
    REGIONAL_SETTING_AUSTRALIA,
    REGIONAL_SETTING_AUSTRIA,
    REGIONAL_SETTING_BELGIUM,
    REGIONAL_SETTING_BULGARIA,
    REGIONAL_SETTING_CYPRUS,
    REGIONAL_SETTING_CZECH_REPUBLIC,
    REGIONAL_SETTING_DENMARK,
    REGIONAL_SETTING_ECUADOR,
    REGIONAL_SETTING_EL_SALVADOR,
    /// <summary>
    /// This placeholder holds value 10. Removing it would shift every later member down by one, for
    /// example FINLAND from 11 to 10; REGIONAL_SETTING_NOT_USED_2 holds 19 in the same way.
    /// </summary>
    REGIONAL_SETTING_NOT_USED_1,
    REGIONAL_SETTING_FINLAND,
    REGIONAL_SETTING_FRANCE,
    REGIONAL_SETTING_GERMANY,
    REGIONAL_SETTING_GREECE,
    REGIONAL_SETTING_HUNGARY,
    REGIONAL_SETTING_IRELAND,
    REGIONAL_SETTING_ITALY,
    REGIONAL_SETTING_LATVIA,
    REGIONAL_SETTING_NOT_USED_2,
    REGIONAL_SETTING_LUXEMBURG,
    REGIONAL_SETTING_MALTA,
    REGIONAL_SETTING_NETHERLANDS,
    REGIONAL_SETTING_NEW_ZEALAND,
    REGIONAL_SETTING_POLAND,
    REGIONAL_SETTING_PORTUGAL,
    REGIONAL_SETTING_ROMANIA,
    REGIONAL_SETTING_SLOVAKIA,
    REGIONAL_SETTING_SLOVENIA,
    REGIONAL_SETTING_SPAIN,
    REGIONAL_SETTING_SWEDEN,
    REGIONAL_SETTING_UNITED_KINGDOM
  }

  public enum PostalLockSelections { UseCardNumber, UseCardHolder }

  #endregion

  #region CSV import-export
  [Flags]
  public enum CsvImportRights
  {
    None = 0x00,
    Import = 0x01,
    Export = 0x02,
    /// <summary>
    /// 0x7F sets the seven low bits, so it includes Import and Export, but Import | Export alone
    /// gives 0x03 and is not equal to it.
    /// </summary>
    ImportAndExport = 0x7F
  }

  #endregion

  #region Camera
  //! Camera Type for EntryArm
  public enum CameraTypes
  {
    Fix,				/*! Fix camera */
    Dome /*! Dome camera */
  }
  #endregion Camera

  #region Card
  public enum CardNumberStates { Valid, StolenLost }
  #endregion

  #region Doors
  public enum GraphicSizes
  {
    Large = 0,
    Medium,
    Small,
    Tiny,
    LastUsed
  }
  #endregion

  #region Panels
  public enum PanelConnections
  {
    NothingToConfigure,
    GatewaySerial,
    KT400Serial
  }
  #endregion

  #region Users


  public enum PrintCardStates
  {
    None,
    BadgeRequested,
    RequestToPrint,
    Printing,
    FailedToPrint,
    BadgePrinted,
    BadgeVerified,
    BadgeShipped,
    BadgeActivated
  }
  #endregion

  #region Commissionings
  public enum CommissioningStates { NoCommissioning, Request, NotDone, Passed, Failed, Mixed }
  #endregion

  #region TCPIP
  //! Connection states
  public enum ConnectionStates
  {
    Unknown,
    Connected,
    Failed
  }

  //! IP types
  public enum AddressTypes
  {
    DHCP,
    STATIC
  }

  public enum Protocols
  {
    TCP,
    UDP
  }
  #endregion

  #region DVR
  public enum DVRBrands
  {
    /// <summary>
    /// All is -1, below the vendor range, and the vendors follow from 0; __MAX_VENDOR ends up at 3,
    /// the number of vendor members that come before it.
    /// </summary>
    All = -1,
    CalraNia,
    Panasonic,
    Exacq,
    __MAX_VENDOR
  };

  #endregion

  #region Firmware

  public enum FirmwareTypes
  {
    Standard,
    FullImage
  }
  #endregion

  #region User Preferences
  public enum DefaultLanguage
  {
    /// <summary>
    /// None takes 0 here, so English is 1, whereas English is 0 in KTESLanguages.
    /// </summary>
    None,
    English,
    French,
    Spanish,
    Custom
  }
  #endregion
  #endregion

  [Flags]
  public enum AccessExtendedRights : byte
  {
    /// <summary>
    /// The seven rights fill bits 0x01 to 0x40 of a byte; OR-ing all of them gives 0x7F, the value
    /// that AccessSimpleRights uses for AccessPermitted.
    /// </summary>
    None = 0x00,
    Read = 0x01,
    New = 0x02,
    Save = 0x04,
    SaveAs = 0x08,
    Delete = 0x10,
    Print = 0x20,
    Link = 0x40
  }

  public enum AccessSimpleRights
  {
    AccessDenied = 0x00,
    AccessPermitted = 0x7F
  }

  [Flags]
  public enum AccessVideoRights : int
  {
    None = 0x00,
    View = 0x01,
    Playback = 0x02,
    Export = 0x04,
    /// <summary>
    /// 0x7F covers more bits than View | Playback | Export, which is 0x07.
    /// </summary>
    AllAccessPermitted = 0x7F
  }

  public enum Callbacks { NoCall, Call }
  public enum DisableControllerModes { ControllerEnabled, ControllerDisabled }

  #region Strato

  public enum BillingTypes
  {
    Regular,
    Demo,
    InHouse
  }

  public enum GatewayTypes : int
  {
    Undefined,
    NCC8000,
    Window,
    Multisite,
    KT_NCC
  }

  public enum GuardTourExistTypes
  {
    /// <summary>
    /// OutputGuardTourStatus builds this value by casting int.Parse of the GUARDTOUREXIST column,
    /// so the row's 0 and 1 rely on No staying 0 and Yes staying 1.
    /// </summary>
    No,
    Yes
  }

  public enum GuardTourStatusTypes
  {
    Stop,
    /// <summary>
    /// The constructor reads the other guard tour columns only when STATE parses to Start; for Stop
    /// it fills them with "0" or None defaults.
    /// </summary>
    Start
  }

  public enum GuardTourComponentType
  {
    Door,
    Input,
    /// <summary>
    /// OutputGuardTourStatus substitutes None when the PREVIOUSTYPE or NEXTTYPE column is empty,
    /// and also uses it when the tour is stopped.
    /// </summary>
    None
  }

  public enum GuardTourRunningStatusTypes
  {
    GuardTourPreAlarm,
    GuardTourAlarm,
    GuardTourOk,
    /// <summary>
    /// OutputGuardTourStatus uses this as RunningState when the tour is stopped; otherwise
    /// RUNNINGSTATE is parsed by name.
    /// </summary>
    GuardTourNotStarted
  };

  [Flags]
  public enum PropagateToTenantFields : byte
  {
    /// <summary>
    /// Each field is one bit of a byte, from 0x01 to 0x40; selecting every field gives 0x7F.
    /// </summary>
    None = 0,
    Name = 1,
    State = 2,
    Trace = 4,
    ExtendedDelay = 8,
    StartDate = 0x10,
    UsingEndDate = 0x20,
    EndDate = 0x40
  }
  #endregion
}
