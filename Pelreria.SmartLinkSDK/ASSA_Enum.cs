/*
 * Declares the SDK's integer-backed enumerations for controller, connection, door, input and relay
 * settings and states, together with the names used to pick a state kind for each component type.
 */
namespace Pelreria.SmartLinkSDK
{
    #region INTERNAL ENUMS
    public enum DisableControllerModes
    {
        ControllerEnabled = 0,
        ControllerDisabled = 1,
    }
    public enum ConnectionTypes
    {
        DIRECT = 0,
        ETHERNET_POLLING = 1,
        DIALUP = 2,
        IP_LINK = 3,
        KT_400 = 4,
        KTES = 5,
    }
    public enum Protocols
    {
        TCP = 0,
        UDP = 1,
    }
    public enum AddressTypes
    {
        DHCP = 0,
        STATIC = 1,
    }
    /// <summary>
    /// Numbering starts at 1 with no zero member, so a default or zero-initialized field of this
    /// type holds 0, which matches no named value.
    /// </summary>
    public enum HolidayRangeType
    {
        HolidayType1 = 1,
        HolidayType2 = 2,
        HolidayType3 = 3,
        HolidayType4 = 4,
    }
    public enum LockStates
    {
        Lock = 0,
        UnlockOperator = 1,
        UnlockSchedule = 2,
        UnlockInput = 3,
        LockFirstManIn = 4,
        OneTimeAccess = 5,
        UnlockOnAccess = 6,
    }
    public enum OpenStates
    {
        Close = 0,
        Forced = 1,
        OpenTooLong = 2,
        PreAlarmOpenTooLong = 3,
        StillOpen = 4,
        Open = 5,
    }
    public enum NormalConditions
    {
        Closed = 0,
        Opened = 1,
    }
    public enum InputZoneSupervisions
    {
        Normal = 0,
        Continuous = 1,
        None = 2,
        Reverse = 3,
    }
    /// <summary>
    /// Values run without gaps from 0 to 20, so Enum.IsDefined accepts every integer in that range
    /// and rejects anything outside it.
    /// </summary>
    public enum RelayStates
    {
        Deactivate = 0,
        ActivateOperator = 1,
        ActivateSchedule = 2,
        ActivateInput = 3,
        ActivateEvent = 4,
        ActivateAreaOpen = 5,
        ActivateAreaFull = 6,
        ActivateAlarmSystem = 7,
        ActivateAlarmSystemArm = 8,
        ActivateAlarmSystemDisarm = 9,
        ActivateAlarmSystemStatus = 10,
        ActivateAlarmSystemPostpone = 11,
        ActivateAlarmSystemEntryDelay = 12,
        ActivateAlarmSystemExitDelay = 13,
        ActivateAlarmSystemArmingDelay = 14,
        ActivateAlarmSystemPreventDelay = 15,
        ActivateAlarmSystemPreventArming = 16,
        ActivateAlarmSystemAlarm1 = 17,
        ActivateAlarmSystemAlarm2 = 18,
        ActivateAlarmSystemBell = 19,
        ActivateAlarmSystemExtendedAccessDelay = 20,
    }
    public enum OperationModes
    {
        Normal = 0,
        Inverse = 1,
    }
    /// <summary>
    /// With no explicit values, the compiler numbers members from 0 in declaration order, so Access
    /// is 0, Entry is 1 and Exit is 2; reordering the members changes the numbers they store as.
    /// </summary>
    public enum DoorTypes
    {
        Access,
        Entry,
        Exit,
    }
    /// <summary>
    /// Likewise FailsSecure is 0 and FailsSafe is 1, which makes FailsSecure the default value.
    /// </summary>
    public enum DoorLockModes
    {
        FailsSecure,
        FailsSafe,
    }
    public enum TimeAndAttendances { NoTimeAndAttendance = 0, TimeAndAttendance = 1, }
    public enum ComponentExists { DOOREXIST = 0, INPUTEXIST = 1, RELAYEXIST = 2 }
    public enum SingleGroups { Nonecomponentlink = 0, LinkToSingleComponent = 1, LinkToGroupComponent = 2, }
    public enum ResultValue { NoResult = 0, Yes = 1, No = 2 }
    /// <summary>
    /// Cab1And2 is 3, the same number as Cab1 | Cab2, so the bitwise combination of the two cabs
    /// compares equal to it even though this enum has no Flags attribute.
    /// </summary>
    public enum SelectCabs { NoSelection = 0, Cab1 = 1, Cab2 = 2, Cab1And2 = 3 }
    public enum SystemNames { Global = 0, Corporate = 1, SE = 2 }
    public enum DoorStateNames { OpenState = 0, LockState = 1, ReaderDisable = 2, Armed = 3, }
    public enum InputStateNames { State = 0, Supervision = 1, Armed = 2, }
    public enum RelayStateNames { State = 0, ActivateTempo = 1, }
    #endregion
}
