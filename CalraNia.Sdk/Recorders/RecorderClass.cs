/*
 * Declares a managed wrapper class for a COM recorder component. Every member is an extern stub
 * with no managed body, so the runtime hands each call to the COM object created from the class's
 * Guid. The members cover these areas: recorder identity and status, storage and retention, video
 * vaulting, alarm settings, clip retrieval, media and analytic searches, dry contacts, audio
 * inputs, per-camera settings, pan-tilt-zoom control and time-zone queries. Strings cross as BSTRs
 * and lists as SAFEARRAYs. Most results come back through out parameters, next to a ResultCode
 * return value. The class declares no fields, so the managed side keeps no state; any ordering or
 * validation of calls happens inside the component.
 */
namespace CalraNia.Sdk.Recorders
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport together with the Guid makes new RecorderClass() create the registered COM class
    /// with that CLSID, so creating an instance needs that class registered on the machine.
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers work
    /// through the listed interfaces. ComSourceInterfaces names four event source interfaces in one
    /// string: each name ends with a NUL character and the list ends with a second NUL. The class
    /// also lists a matching _Event interface for each of those sources.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9A52B078-82F3-4E76-AA24-022E7D0F42A4")]
    [ComImport]
    [ComSourceInterfaces("CalraNia.Sdk.NotificationEvents\0CalraNia.Sdk.ClipRetrieveEvents\0CalraNia.Sdk.MediaSearchEvents\0CalraNia.Sdk.PtzEvents\0\0")]
    public class RecorderClass : IRecorder, Recorder, NotificationEvents_Event, INotificationConnection, IAlarmSetting, IClipRetrieval, IMediaSearch, IDryContact, IAudioInput, ICamera, ICamera2, ICamera3, IPtz, IRecorderDateTime, ClipRetrieveEvents_Event, MediaSearchEvents_Event, PtzEvents_Event
    {
        /// <summary>
        /// Carries DispId 1000, far from the 1 to 57 range the recorder members use, so a
        /// late-bound caller reaches it by that number. The name goes in as a BSTR. The result
        /// comes back as an IDispatch pointer wrapped as object. A caller can invoke it late-bound,
        /// for example through dynamic, or cast it to a managed interface; the cast makes the
        /// runtime issue a QueryInterface, which fails with an exception if the object lacks that
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1000)]
        public virtual extern object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string interfaceName);
        /// <summary>
        /// DispIds 1 through 15 follow declaration order, but late-bound callers using IDispatch
        /// find members by these numbers, not by where a member sits in the class. Moving a
        /// declaration therefore changes nothing for them; changing a DispId does. The out string
        /// arrives as a BSTR that the marshaller copies into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern ResultCode GetApiVersion([MarshalAs(UnmanagedType.BStr)] out string apiVersion);
        /// <summary>
        /// The marshaller frees the BSTR the component hands back after copying it, so callers of
        /// this and the other string getters have nothing to release. A null BSTR becomes a null
        /// string, not an empty one, so check for null before using the text.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetRecorderName([MarshalAs(UnmanagedType.BStr)] out string recorderName);
        /// <summary>
        /// Sits beside GetApiVersion (DispId 1) and GetLicenseVersion (DispId 5). Each returns its
        /// own independent string, so code that compares versions has to pick the getter that
        /// matches what it is checking.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetVersion([MarshalAs(UnmanagedType.BStr)] out string version);
        /// <summary>
        /// Reports license information as one int, while GetLicenseVersion just below returns text.
        /// The meaning of the int's value is set by the component, not by this class.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetLicenseInfo(out int licenseInfo);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetLicenseVersion([MarshalAs(UnmanagedType.BStr)] out string licenseVersion);
        /// <summary>
        /// Enum out parameters such as this one marshal as their underlying integer. A value with
        /// no named member in the managed enum still arrives, just unnamed, so a switch over the
        /// enum needs a default branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        public virtual extern ResultCode GetRecorderType(out RecorderType RecorderType);
        /// <summary>
        /// The notification stream address comes back as text and its port from the separate
        /// GetNotificationPort. Because the two are read by separate calls, nothing here guarantees
        /// they describe the same moment if the component changes them between the two.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetNotificationStream([MarshalAs(UnmanagedType.BStr)] out string notificationURL);
        /// <summary>
        /// The port is a plain int with no range check on this side. A TCP or UDP port must lie in
        /// 0 to 65535, so a caller building an endpoint should confirm the value fits; for example,
        /// 70000 would be passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern ResultCode GetNotificationPort(out int eventPort);
        /// <summary>
        /// Mirrors the notification pair above: GetMediaStream returns the address as a string and
        /// GetMediaPort returns the port as an int. The same separate-call and range considerations
        /// apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern ResultCode GetMediaStream([MarshalAs(UnmanagedType.BStr)] out string mediaURI);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetMediaPort(out int mediaPort);
        /// <summary>
        /// The product id is text, unlike the int license info, so compare it as a string. A null
        /// result is possible, as with every BSTR getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern ResultCode GetProductId([MarshalAs(UnmanagedType.BStr)] out string productId);
        /// <summary>
        /// Status, protection mode and security mode each use their own call and their own enum.
        /// Reading all three takes three round trips, so the results need not reflect the same
        /// instant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern ResultCode GetRecorderStatus(out RecorderState recorderStatus);
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetProtectionMode(out RecorderProtectionStatus protectionMode);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetSecurityMode(out RecorderSecurityStatus securityMode);
        /// <summary>
        /// Returns the analog video standard through the VideoStandard enum. The out parameter's
        /// name is the same as its type; that is legal C# and has no effect on marshalling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public virtual extern ResultCode GetAnalogVideoStandard(out VideoStandard VideoStandard);
        /// <summary>
        /// DispIds switch to hexadecimal literals from here, mixed with some decimal ones: 0x10 is
        /// 16, then 17, 18 and 19 in hex, then 20 in decimal, so the numbering stays contiguous.
        /// Out bools cross as VARIANT_BOOL in COM interop by default, where true is -1 and false is
        /// 0; the marshaller turns any nonzero value into true.
        /// </summary>
        [DispId(0x10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetIsIPSource(out bool isIPSource);
        /// <summary>
        /// The IP-source and analog-source flags come from separate calls. The signatures allow
        /// both to be true or both false, so don't derive one as the negation of the other.
        /// </summary>
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetIsAnalogSource(out bool isAnalogSource);
        /// <summary>
        /// Base image size is a single int; its unit and encoding are whatever the component uses.
        /// </summary>
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAnalogBaseImageSize(out int baseImageSize);
        /// <summary>
        /// Get/Set pairs such as GetAutoNormalRate (19) and SetAutoNormalRate (20) have separate
        /// DispIds. Nothing in this class checks a setter's ResultCode, so a caller should check it
        /// before trusting a value read back afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x13)]
        public virtual extern ResultCode GetAutoNormalRate(out int AutoNormalRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        public virtual extern ResultCode SetAutoNormalRate([In] int AutoNormalRate);
        /// <summary>
        /// Alarm rate follows the same pattern with DispIds 21 and 22. The int passes unchecked, so
        /// a negative or oversized rate reaches the component as given.
        /// </summary>
        [DispId(0x15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAutoAlarmRate(out int AutoAlarmRate);
        [DispId(0x16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAutoAlarmRate([In] int AutoAlarmRate);
        /// <summary>
        /// Single-camera rate is the third rate pair (23 and 24). Like the others it is
        /// recorder-wide; per-camera rates are set through the camera members further down.
        /// </summary>
        [DispId(0x17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetSingleCamRate(out int SingleCamRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x18)]
        public virtual extern ResultCode SetSingleCamRate([In] int SingleCamRate);
        /// <summary>
        /// DatalifetimeMode, DatalifetimeStart and DatalifetimeDays make up the recorder-wide
        /// retention settings. Each is a separate call, so a caller changing the mode and days
        /// together makes two writes, and the component may see the first before the second
        /// arrives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x19)]
        public virtual extern ResultCode GetDatalifetimeMode(out Datalifetime DatalifetimeMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x1a)]
        public virtual extern ResultCode SetDatalifetimeMode([In] Datalifetime DatalifetimeMode);
        /// <summary>
        /// DateTime values cross as an OLE Automation DATE: a double counting whole days, with the
        /// time of day as the fraction, so .5 means noon. A DATE carries no DateTimeKind, so the
        /// returned DateTime has an unspecified kind, and nothing here converts between local time
        /// and UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x1b)]
        public virtual extern ResultCode GetDatalifetimeStart(out DateTime DatalifetimeStart);
        /// <summary>
        /// The DateTime is converted to a DATE on the way in. Its Kind is dropped, so a caller
        /// holding a UTC value and a component expecting local time, or the reverse, would disagree
        /// by the zone offset with no error raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x1c)]
        public virtual extern ResultCode SetDatalifetimeStart([In] DateTime DatalifetimeStart);
        /// <summary>
        /// Retention days travel as an int. Zero or negative values are not rejected here and reach
        /// the component unchanged.
        /// </summary>
        [DispId(0x1d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDatalifetimeDays(out int DatalifetimeDays);
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetDatalifetimeDays([In] int DatalifetimeDays);
        /// <summary>
        /// This class offers only getters for RecordMode, RecordState and RecordRate, unlike the
        /// neighbouring rate and lifetime settings, which have setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x1f)]
        public virtual extern ResultCode GetRecordMode(out RecordMode RecordMode);
        [DispId(0x20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetRecordState(out RecordState RecordState);
        [DispId(0x21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetRecordRate(out int RecordRate);
        /// <summary>
        /// DispIds jump to 50 and 51 for the two storage queries, then drop back to 34 (0x22) for
        /// GetTimeSpan. Number 49 is not assigned in this class. Late-bound callers depend on the
        /// numbers, not on declaration order.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetStorageStatus(out StorageStatus StorageStatus);
        /// <summary>
        /// The disk is named by a string passed as a BSTR and is not checked here; a null string
        /// crosses as a null BSTR. Any report about an unknown disk comes back from the component.
        /// </summary>
        [DispId(0x33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDiskStatus([MarshalAs(UnmanagedType.BStr), In] string disk, out DiskStatus status);
        /// <summary>
        /// The span is returned as an int, not a System.TimeSpan, despite the parameter's name. Its
        /// unit is whatever the component uses; the method has no body, so the name causes no
        /// conflict.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x22)]
        public virtual extern ResultCode GetTimeSpan(out int TimeSpan);
        /// <summary>
        /// Total and remaining image counts are 32-bit ints. On this side they cannot exceed
        /// 2,147,483,647, and arithmetic on them, such as summing several recorders, can overflow
        /// without a checked context.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x23)]
        public virtual extern ResultCode GetTotalNumImages(out int TotalNumImages);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x24)]
        public virtual extern ResultCode GetRemainNumImages(out int RemainNumImages);
        /// <summary>
        /// Schedule mode is read-only here. Auto-rate mode has a get/set pair of bools (DispIds 38
        /// and 39), both marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetScheduleMode(out ScheduleMode ScheduleMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x26)]
        public virtual extern ResultCode GetAutoRateMode(out bool AutoRateMode);
        [DispId(0x27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAutoRateMode([In] bool AutoRateMode);
        /// <summary>
        /// The count getters for cameras, audio inputs, dry contacts and encoders return plain
        /// ints. The class also has GetCameraList, GetDryContactList and GetAudioInputList, which
        /// return SAFEARRAYs of ints instead of a single number.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraCount(out int cameraCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x29)]
        public virtual extern ResultCode GetAudioInputCount(out int audioInputCount);
        [DispId(0x2a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDryContactCount(out int dryContactCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x2b)]
        public virtual extern ResultCode GetEncoderCount(out int encoderCount);
        /// <summary>
        /// Takes one bool flag, sent as VARIANT_BOOL (-1 or 0). What the flag selects is decided by
        /// the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x2c)]
        public virtual extern ResultCode Reboot([In] bool fschk);
        /// <summary>
        /// The DateTime is sent as a DATE with no time-zone kind, so the caller must pass the value
        /// in the clock the component expects; nothing here adjusts it.
        /// </summary>
        [DispId(0x2d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SyncTime([In] DateTime syncDateTime);
        /// <summary>
        /// The out interface pointer is wrapped in a runtime callable wrapper, and each call
        /// produces a wrapper the caller holds. The underlying COM reference is released when that
        /// wrapper is collected or when Marshal.ReleaseComObject is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x2e)]
        public virtual extern ResultCode GetRecorderInfo([MarshalAs(UnmanagedType.Interface)] out IRecorderInfo info);
        /// <summary>
        /// The list is declared as Array rather than int[], so callers cast or use GetValue. A
        /// one-dimensional SAFEARRAY with lower bound 0 casts straight to int[]; one with another
        /// lower bound arrives as an Array with that bound, and the cast to int[] throws.
        /// </summary>
        [DispId(0x2f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array cameraList);
        /// <summary>
        /// Maps a camera name, passed as a BSTR, to an int index of the same type the per-camera
        /// methods take as cameraIndex. An unmatched name is reported by the component.
        /// </summary>
        [DispId(0x30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIndex([MarshalAs(UnmanagedType.BStr), In] string cameraName, out int cameraIndex);
        /// <summary>
        /// The vault members exchange the vault table as one string, whose layout belongs to the
        /// component. LoadVaultInfo reads it for the whole recorder, and LoadCameraVaultInfo reads
        /// it for one camera named by string rather than by int index.
        /// </summary>
        [DispId(0x34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode LoadVaultInfo([MarshalAs(UnmanagedType.BStr)] out string vaultTable);
        [DispId(0x35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode LoadCameraVaultInfo([MarshalAs(UnmanagedType.BStr), In] string camera, [MarshalAs(UnmanagedType.BStr)] out string vaultTable);
        /// <summary>
        /// Sends an Array of ints by reference as a SAFEARRAY of VT_I4 and returns the resulting
        /// vault table as a string. The Array's elements must be Int32 to match the declared
        /// subtype; an object[] or long[] does not match.
        /// </summary>
        [DispId(0x36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode UpdateVaultInfo([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4), In] ref Array ids, [MarshalAs(UnmanagedType.BStr)] out string vaultTable);
        /// <summary>
        /// Returns ids in the same VT_I4 SAFEARRAY form that UpdateVaultInfo takes, so the Array
        /// can be handed straight back to it.
        /// </summary>
        [DispId(0x37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetVaultInfo([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array ids);
        /// <summary>
        /// Start and end times go in as strings, not DateTimes, so their format is whatever the
        /// component parses. The actual start and end come back in their own out parameters, so
        /// read those rather than assuming they equal the request. The returned vaultId is a string
        /// of the same kind DeleteVaultClip takes.
        /// </summary>
        [DispId(0x38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode VaultClip([MarshalAs(UnmanagedType.BStr), In] string camera, [MarshalAs(UnmanagedType.BStr), In] string startTime, [MarshalAs(UnmanagedType.BStr), In] string endTime, [MarshalAs(UnmanagedType.BStr)] out string actualStartTime, [MarshalAs(UnmanagedType.BStr)] out string actualEndTime, [MarshalAs(UnmanagedType.BStr)] out string vaultId);
        /// <summary>
        /// Takes a vault id string, as produced by VaultClip. The result is only a ResultCode, so a
        /// caller learns whether the delete succeeded only by checking it.
        /// </summary>
        [DispId(0x39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode DeleteVaultClip([MarshalAs(UnmanagedType.BStr), In] string vaultId);
        /// <summary>
        /// From here on, members carry no DispId attribute. This connect call and its matching
        /// disconnect return void, so no ResultCode reports the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ConnectNotificationStream();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisconnectNotificationStream();
        /// <summary>
        /// Alarm record duration is a plain int, passed without a range check. The following
        /// setters use enums for sensitivity, resolution and quality, so only the duration can go
        /// out as a raw number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmRecordDuration(out int RecordDuration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmRecordDuration([In] int RecordDuration);
        /// <summary>
        /// The sensitivity, resolution and quality enums marshal as their underlying integers.
        /// Casting an out-of-range integer to one of these enums compiles and is sent unchanged to
        /// the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmRecordSensitivity(out RecordSensitivity RecordSensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmRecordSensitivity([In] RecordSensitivity RecordSensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmRecordResolution(out RecordResolution RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmRecordResolution([In] RecordResolution RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmRecordQuality(out RecordQuality RecordQuality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmRecordQuality([In] RecordQuality RecordQuality);
        /// <summary>
        /// The latch, unit alarm out, display message, video loss and message alarm settings are
        /// each a get/set pair of VARIANT_BOOLs. Each pair is independent, so turning several on
        /// takes one setter call each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmLatchMessage(out bool LatchMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmLatchMessage([In] bool LatchMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmUnitAlarmOut(out bool UnitAlarmOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmUnitAlarmOut([In] bool UnitAlarmOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmDisplayMessage(out bool DisplayMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmDisplayMessage([In] bool DisplayMessage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmVideoLoss(out bool VideoLoss);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmVideoLoss([In] bool VideoLoss);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAlarmMessageAlarm(out bool MessageAlarm);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAlarmMessageAlarm([In] bool MessageAlarm);
        /// <summary>
        /// Two overloads exist: this one takes only the args object, and the next also takes a
        /// storePath string. Both return a string rather than a ResultCode. The args cross as an
        /// interface pointer, so they can be a COM object or a managed class implementing
        /// IRetrieveClipArgs; for the latter, the runtime builds a COM-callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string RetrieveClips([In, MarshalAs(UnmanagedType.Interface)] IRetrieveClipArgs args);
        /// <summary>
        /// Adds storePath as a BSTR. A null path crosses as a null BSTR, and what the component
        /// does with that is its own choice.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string RetrieveClips([In, MarshalAs(UnmanagedType.Interface)] IRetrieveClipArgs args, [In, MarshalAs(UnmanagedType.BStr)] string storePath);
        /// <summary>
        /// Takes a source id string and returns a bool rather than a ResultCode. The bool crosses
        /// as VARIANT_BOOL, so true stands for the native value -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CancelRetrieveClips([In, MarshalAs(UnmanagedType.BStr)] string SourceId);
        /// <summary>
        /// Checks a clip by file name and answers with a bool. The file name passes unchanged as a
        /// BSTR, so relative paths are resolved by the component, not by this process.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool VerifyClip([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Cancels a search by its int id. The PerformMotionDetectionSearch overloads below return
        /// an int rather than a ResultCode, the same type this method takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode CancelMotionDetectionSearch([In] int SearchId);
        /// <summary>
        /// Returns a SupportedSearchTypes value for one channel number. IsSupported below takes a
        /// value of the same enum together with a channel number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode QuerySearchCapabilities([In] int channelNumber, out SupportedSearchTypes cameraCapabilities);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode CancelMediaSearch([In] int SearchId);
        /// <summary>
        /// The answer comes back as an int, not a bool, and alongside the ResultCode. Its values
        /// are set by the component, so compare it with the values the component documents rather
        /// than treating any nonzero value as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode IsSupported([In] int channelNumber, [In] SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);
        /// <summary>
        /// The grid is a SAFEARRAY of VT_BOOL, so each cell crosses as -1 or 0. Its dimensions go
        /// in separately as dimGridRegionX and dimGridRegionY, and nothing here checks that the
        /// Array's size matches them. Both DateTimes lose their kind when converted to DATE, so
        /// values must already be UTC, as the parameter names ask.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);
        /// <summary>
        /// Adds motionSensitivity as a trailing int. Every other argument keeps the same position
        /// as in the first overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int motionSensitivity);
        /// <summary>
        /// Here durationTime comes before motionSensitivity. Code moving from the second overload
        /// to this one must insert the new value ahead of the sensitivity rather than append it;
        /// both are ints, so a swapped pair such as (5, 80) for (80, 5) still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity);
        /// <summary>
        /// Extends the third overload with a MotionDirection value at the end. The duration and
        /// sensitivity keep their positions, so this overload's argument list is the third
        /// overload's plus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity, [In] MotionDirection MotionDirection);
        /// <summary>
        /// The analytic searches share the camera, grid, dimension and UTC window arguments of the
        /// motion search, then add an int overlap. Like the motion search, they return an int
        /// instead of a ResultCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformAnalyticForegroundSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        /// <summary>
        /// The direction search adds lingerDuration as a float, a 4-byte single-precision value, so
        /// a double argument needs an explicit cast. It also adds an AnalyticDirection value as the
        /// last argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformAnalyticDirectionSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] AnalyticDirection direction);
        /// <summary>
        /// Enter and exit searches take exactly the same arguments as the foreground search. A call
        /// can switch between the three by changing only the method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformAnalyticEnterSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformAnalyticExitSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        /// <summary>
        /// The linger search takes overlap and then a float lingerDuration, the same pair that
        /// starts the direction search's extra arguments, minus the direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformAnalyticLingerSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);
        /// <summary>
        /// The background search adds an int change and then a float duration. By contrast, the
        /// motion search's durationTime is an int, so the two durations cannot be passed
        /// interchangeably without a conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PerformAnalyticBackgroundSearch([In] int cameraChannelNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL), In] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] int change, [In] float duration);
        /// <summary>
        /// Dry contact members take an int index first. GetDryContactList returns a SAFEARRAY of
        /// ints through which the recorder reports its dry contacts. The input state comes back as
        /// a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDryContactInputState([In] int drycontactIndex, out bool state);
        /// <summary>
        /// The debounce value is an int get/set pair with no range check here; its unit is the
        /// component's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDryContactInputDeBounce([In] int drycontactIndex, out int DeBounce);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetDryContactInputDeBounce([In] int drycontactIndex, [In] int DeBounce);
        /// <summary>
        /// The active state is text in both directions, so the accepted strings are defined by the
        /// component and any other string is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDryContactInputActiveState([In] int drycontactIndex, [MarshalAs(UnmanagedType.BStr)] out string ActiveState);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetDryContactInputActiveState([In] int drycontactIndex, [MarshalAs(UnmanagedType.BStr), In] string ActiveState);
        /// <summary>
        /// A dry contact is associated with a single camera as an int. By contrast,
        /// GetAudioInputCameraAssociation returns an array, so an audio input can report several
        /// cameras.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDryContactInputCameraAssociation([In] int drycontactIndex, out int CameraAssociation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetDryContactInputCameraAssociation([In] int drycontactIndex, [In] int CameraAssociation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetDryContactList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array dryContactList);
        /// <summary>
        /// Returns the encoder as a string, while GetAudioInputEncoderIndex returns it as an int.
        /// They are two views the component reports separately, not values derived from each other
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputEncoder([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr)] out string Encoder);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputEncoderIndex([In] int audioinputIndex, out int EncoderIndex);
        /// <summary>
        /// Volume is an int get/set pair. Its scale is the component's, and out-of-scale values are
        /// sent unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputVolume([In] int audioinputIndex, out int Volume);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAudioInputVolume([In] int audioinputIndex, [In] int Volume);
        /// <summary>
        /// Codec lookups chain through their parameters. The codec count bounds nCodecIndex in
        /// GetAudioInputCodecId, that id string selects the name, MIME type and stream, and the
        /// stream string is what the bit rate and quality members take. For example, a count of 2
        /// suggests indexes 0 and 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputCodecCount([In] int audioinputIndex, out int CodecCount);
        /// <summary>
        /// The camera association comes back as a VT_I4 SAFEARRAY, so the same lower-bound casting
        /// rule applies as for GetCameraList.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputCameraAssociation([In] int audioinputIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array CameraAssociation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputCodecId([In] int audioinputIndex, [In] int nCodecIndex, [MarshalAs(UnmanagedType.BStr)] out string strCodecId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputCodecName([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr), In] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strCodecName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputCodecMime([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr), In] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strMime);
        /// <summary>
        /// Returns the stream string for one codec id. That string, not the codec id, is the key
        /// the bit rate and quality getters and setters expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputStream([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr), In] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strStream);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputCodecBitRate([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr), In] string strStream, out int nBitRate);
        /// <summary>
        /// nBitRate has no [In] attribute. For a by-value int that changes nothing, because
        /// by-value arguments are only marshalled inward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAudioInputCodecBitRate([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr), In] string strStream, int nBitRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputCodecQuality([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr), In] string strStream, out int nQuality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetAudioInputCodecQuality([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr), In] string strStream, [In] int nQuality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAudioInputList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array audioInputList);
        /// <summary>
        /// Returns one camera's information as an interface pointer wrapped in a runtime callable
        /// wrapper; each call gives the caller a new reference to hold or release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCamera([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraInfo info);
        /// <summary>
        /// Returns a SAFEARRAY of IDispatch pointers whose user-defined subtype is ICameraInfo.
        /// Each element arrives as an object to cast to ICameraInfo, and the lower-bound casting
        /// rule applies to the Array itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetAllCameras([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ICameraInfo))] out Array cameras);
        /// <summary>
        /// The alarm pre- and post-buffer times are int get/set pairs per camera. The pre-buffer
        /// pair follows; the two are independent settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraAlarmPostBuffer([In] int cameraIndex, out int AlarmRecordPostTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraAlarmPostBuffer([In] int cameraIndex, [In] int AlarmRecordPostTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraAlarmPreBuffer([In] int cameraIndex, out int AlarmRecordPreTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraAlarmPreBuffer([In] int cameraIndex, [In] int AlarmRecordPreTime);
        /// <summary>
        /// Gain mode and termination apply to analog inputs, per their names. Nothing here checks
        /// GetCameraTypeIsIP first, so calling them for any camera passes straight to the
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraAnalogGainMode([In] int cameraIndex, out GainMode GainMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraAnalogGainMode([In] int cameraIndex, [In] GainMode GainMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraAnalogTermination([In] int cameraIndex, out bool Termination);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraAnalogTermination([In] int cameraIndex, [In] bool Termination);
        /// <summary>
        /// The bandwidth limit has an enable flag and a value, each with its own get/set pair.
        /// Setting the value does not enable the limit, and enabling it does not set the value;
        /// they are separate calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraBandwidthLimitIsEnabled([In] int cameraIndex, out bool EnableBandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraBandwidthLimitEnabled([In] int cameraIndex, [In] bool EnableBandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraBandwidthLimit([In] int cameraIndex, out int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraBandwidthLimit([In] int cameraIndex, [In] int BandwidthLimit);
        /// <summary>
        /// Per-camera retention has its own enable flag and day count, separate from the
        /// recorder-wide DatalifetimeMode and DatalifetimeDays above. How the two levels combine is
        /// decided by the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraDatalifetimeIsEnabled([In] int cameraIndex, out bool DatalifetimeEnabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraDatalifetimeEnabled([In] int cameraIndex, [In] bool DatalifetimeEnabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraDatalifetimeDays([In] int cameraIndex, out int DatalifetimeDays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraDatalifetimeDays([In] int cameraIndex, [In] int DatalifetimeDays);
        /// <summary>
        /// The alarmed, audio-associated, connected, controllable and recording flags are getters
        /// only. Covert, enabled and locked-out also have setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsAlarmed([In] int cameraIndex, out bool IsAlarmed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsAudioAssociated([In] int cameraIndex, out bool AudioAssociated);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsConnected([In] int cameraIndex, out bool Connected);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsControlable([In] int cameraIndex, out bool Controlable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsCovert([In] int cameraIndex, out bool Covert);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraIsCovert([In] int cameraIndex, [In] bool Covert);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsEnabled([In] int cameraIndex, out bool Enabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraIsEnabled([In] int cameraIndex, [In] bool Enabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsLockedOut([In] int cameraIndex, out bool LockOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraIsLockedOut([In] int cameraIndex, [In] bool LockOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraIsRecording([In] int cameraIndex, out bool IsRecording);
        /// <summary>
        /// The live codec name is read-only text. Live quality and sensitivity are int get/set
        /// pairs, checked only by the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveCodec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraLiveCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraLiveCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        /// <summary>
        /// The live rate has separate Max and Min getters, and nothing here clamps a request. With
        /// a minimum of 1 and a maximum of 30, a SetCameraLiveRate of 45 is sent as 45, so a caller
        /// wanting a valid rate clamps it first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveRate([In] int cameraIndex, out int LiveFrameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraLiveRate([In] int cameraIndex, [In] int LiveFrameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveRateMin([In] int cameraIndex, out int minRate);
        /// <summary>
        /// Live, alarm and record resolutions are strings in both directions, so their format comes
        /// from the component. Read one back with the getter to see the form it uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string LiveResolution);
        /// <summary>
        /// Location and name are free text get/set pairs. GetCameraIndex elsewhere maps a name back
        /// to an index, so renaming a camera changes what that lookup finds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Location);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Location);
        /// <summary>
        /// The model name's out parameter is called IPServerType; the value arrives as a string
        /// whatever that name suggests.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraModelName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string IPServerType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Name);
        /// <summary>
        /// The alarm recording codec mirrors the live settings: a read-only codec name, then
        /// quality and sensitivity int pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordAlarmCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string codecName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordAlarmCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordAlarmCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        /// <summary>
        /// Alarm recording rate has get/set plus Max and Min getters, the same unchecked-range rule
        /// as the live rate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordAlarmRate([In] int cameraIndex, out int frameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordAlarmRate([In] int cameraIndex, [In] int frameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordAlarmRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordAlarmRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string alarmResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmResolution);
        /// <summary>
        /// The record codec, quality, sensitivity, rate and resolution members repeat the alarm set
        /// for normal recording, with their own values per camera.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordCodec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        /// <summary>
        /// Same clamping caution as the live rate: read GetCameraRecordRateMin and
        /// GetCameraRecordRateMax and keep the requested rate between them before calling the
        /// setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordRate([In] int cameraIndex, out int RecordRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordRate([In] int cameraIndex, [In] int RecordRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string RecordResolution);
        /// <summary>
        /// Returns a CameraStatus enum value. It is read separately from the individual bool flags
        /// above, so the two can differ if state changes between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraStatus([In] int cameraIndex, out CameraStatus status);
        /// <summary>
        /// Reports whether a camera is an IP camera as a VARIANT_BOOL, one call per camera index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraTypeIsIP([In] int cameraIndex, out bool IsIPType);
        /// <summary>
        /// The live tool is an enum getter; unknown integer values still arrive as the enum type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveTool([In] int cameraIndex, out LiveTool LiveTool);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraLiveVideoPermission([In] int cameraIndex, out bool LiveVideoPermission);
        /// <summary>
        /// MaxStreams and the sequenced flag are read-only per-camera values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraMaxStreams([In] int cameraIndex, out int MaxStreams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraSequenced([In] int cameraIndex, out bool Sequenced);
        /// <summary>
        /// The explicit ICamera2 implementations repeat the per-camera members above with identical
        /// signatures. They are reachable only through an ICamera2 reference, as in
        /// ((ICamera2)recorder).GetCameraName(0, out name). A plain recorder.GetCameraName call
        /// binds to the public virtual member, which also serves any listed interface with a
        /// matching member that is not implemented explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCamera([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraInfo info);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetAllCameras([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ICameraInfo))] out Array cameras);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraAlarmPostBuffer([In] int cameraIndex, out int AlarmRecordPostTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraAlarmPostBuffer([In] int cameraIndex, [In] int AlarmRecordPostTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraAlarmPreBuffer([In] int cameraIndex, out int AlarmRecordPreTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraAlarmPreBuffer([In] int cameraIndex, [In] int AlarmRecordPreTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraAnalogGainMode([In] int cameraIndex, out GainMode GainMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraAnalogGainMode([In] int cameraIndex, [In] GainMode GainMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraAnalogTermination([In] int cameraIndex, out bool Termination);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraAnalogTermination([In] int cameraIndex, [In] bool Termination);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraBandwidthLimitIsEnabled([In] int cameraIndex, out bool EnableBandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraBandwidthLimitEnabled([In] int cameraIndex, [In] bool EnableBandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraBandwidthLimit([In] int cameraIndex, out int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraBandwidthLimit([In] int cameraIndex, [In] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraDatalifetimeIsEnabled([In] int cameraIndex, out bool DatalifetimeEnabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraDatalifetimeEnabled([In] int cameraIndex, [In] bool DatalifetimeEnabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraDatalifetimeDays([In] int cameraIndex, out int DatalifetimeDays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraDatalifetimeDays([In] int cameraIndex, [In] int DatalifetimeDays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsAlarmed([In] int cameraIndex, out bool IsAlarmed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsAudioAssociated([In] int cameraIndex, out bool AudioAssociated);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsConnected([In] int cameraIndex, out bool Connected);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsControlable([In] int cameraIndex, out bool Controlable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsCovert([In] int cameraIndex, out bool Covert);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraIsCovert([In] int cameraIndex, [In] bool Covert);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsEnabled([In] int cameraIndex, out bool Enabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraIsEnabled([In] int cameraIndex, [In] bool Enabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsLockedOut([In] int cameraIndex, out bool LockOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraIsLockedOut([In] int cameraIndex, [In] bool LockOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraIsRecording([In] int cameraIndex, out bool IsRecording);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveCodec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraLiveCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraLiveCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveRate([In] int cameraIndex, out int LiveFrameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraLiveRate([In] int cameraIndex, [In] int LiveFrameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string LiveResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Location);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Location);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraModelName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string IPServerType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordAlarmCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string codecName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordAlarmCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordAlarmCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordAlarmRate([In] int cameraIndex, out int frameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordAlarmRate([In] int cameraIndex, [In] int frameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordAlarmRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordAlarmRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string alarmResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordCodec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordRate([In] int cameraIndex, out int RecordRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordRate([In] int cameraIndex, [In] int RecordRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.SetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraStatus([In] int cameraIndex, out CameraStatus status);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraTypeIsIP([In] int cameraIndex, out bool IsIPType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveTool([In] int cameraIndex, out LiveTool LiveTool);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraLiveVideoPermission([In] int cameraIndex, out bool LiveVideoPermission);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraMaxStreams([In] int cameraIndex, out int MaxStreams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera2.GetCameraSequenced([In] int cameraIndex, out bool Sequenced);
        /// <summary>
        /// GenerateAlarm and its duration and message variants are public here and appear again as
        /// explicit ICamera3 members further down. A RecorderClass reference reaches these public
        /// forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GenerateAlarm([In] int cameraIndex);
        /// <summary>
        /// The alarm duration is an int whose unit is the component's. Zero or negative values are
        /// sent as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GenerateAlarmWithDuration([In] int cameraIndex, [In] int alarmDuration);
        /// <summary>
        /// The message goes in as a BSTR; a null string crosses as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GenerateAlarmWithMessage([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmMessage);
        /// <summary>
        /// The explicit ICamera3 implementations repeat the per-camera set again and add the three
        /// alarm generators. Calls through an ICamera3 reference land here rather than on the
        /// public members, so which entry a call takes follows the static type of the reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCamera([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraInfo info);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetAllCameras([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ICameraInfo))] out Array cameras);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraAlarmPostBuffer([In] int cameraIndex, out int AlarmRecordPostTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraAlarmPostBuffer([In] int cameraIndex, [In] int AlarmRecordPostTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraAlarmPreBuffer([In] int cameraIndex, out int AlarmRecordPreTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraAlarmPreBuffer([In] int cameraIndex, [In] int AlarmRecordPreTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraAnalogGainMode([In] int cameraIndex, out GainMode GainMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraAnalogGainMode([In] int cameraIndex, [In] GainMode GainMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraAnalogTermination([In] int cameraIndex, out bool Termination);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraAnalogTermination([In] int cameraIndex, [In] bool Termination);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraBandwidthLimitIsEnabled([In] int cameraIndex, out bool EnableBandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraBandwidthLimitEnabled([In] int cameraIndex, [In] bool EnableBandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraBandwidthLimit([In] int cameraIndex, out int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraBandwidthLimit([In] int cameraIndex, [In] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraDatalifetimeIsEnabled([In] int cameraIndex, out bool DatalifetimeEnabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraDatalifetimeEnabled([In] int cameraIndex, [In] bool DatalifetimeEnabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraDatalifetimeDays([In] int cameraIndex, out int DatalifetimeDays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraDatalifetimeDays([In] int cameraIndex, [In] int DatalifetimeDays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsAlarmed([In] int cameraIndex, out bool IsAlarmed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsAudioAssociated([In] int cameraIndex, out bool AudioAssociated);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsConnected([In] int cameraIndex, out bool Connected);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsControlable([In] int cameraIndex, out bool Controlable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsCovert([In] int cameraIndex, out bool Covert);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraIsCovert([In] int cameraIndex, [In] bool Covert);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsEnabled([In] int cameraIndex, out bool Enabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraIsEnabled([In] int cameraIndex, [In] bool Enabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsLockedOut([In] int cameraIndex, out bool LockOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraIsLockedOut([In] int cameraIndex, [In] bool LockOut);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraIsRecording([In] int cameraIndex, out bool IsRecording);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveCodec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraLiveCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraLiveCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveRate([In] int cameraIndex, out int LiveFrameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraLiveRate([In] int cameraIndex, [In] int LiveFrameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string LiveResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Location);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Location);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraModelName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string IPServerType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordAlarmCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string codecName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordAlarmCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordAlarmCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordAlarmRate([In] int cameraIndex, out int frameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordAlarmRate([In] int cameraIndex, [In] int frameRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordAlarmRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordAlarmRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string alarmResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordCodec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordCodecQuality([In] int cameraIndex, out int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordCodecQuality([In] int cameraIndex, [In] int Quality);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordRate([In] int cameraIndex, out int RecordRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordRate([In] int cameraIndex, [In] int RecordRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordRateMax([In] int cameraIndex, out int maxRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordRateMin([In] int cameraIndex, out int minRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.SetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraStatus([In] int cameraIndex, out CameraStatus status);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraTypeIsIP([In] int cameraIndex, out bool IsIPType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveTool([In] int cameraIndex, out LiveTool LiveTool);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraLiveVideoPermission([In] int cameraIndex, out bool LiveVideoPermission);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraMaxStreams([In] int cameraIndex, out int MaxStreams);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GetCameraSequenced([In] int cameraIndex, out bool Sequenced);
        /// <summary>
        /// The ICamera3 forms of the alarm generators. They share signatures with the public ones
        /// above but are separate members, reached only through an ICamera3 reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GenerateAlarm([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GenerateAlarmWithDuration([In] int cameraIndex, [In] int alarmDuration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode ICamera3.GenerateAlarmWithMessage([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmMessage);
        /// <summary>
        /// The per-camera record mode uses the CameraRecordMode enum, distinct from the
        /// recorder-wide RecordMode returned by GetRecordMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraRecordMode([In] int cameraIndex, out CameraRecordMode RecordMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetCameraRecordMode([In] int cameraIndex, [In] CameraRecordMode RecordMode);
        /// <summary>
        /// StartSession and StopSession take only a camera index and return a ResultCode. Nothing
        /// in this class tracks whether a session is open, so a caller pairs the calls itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode StartSession([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode StopSession([In] int cameraIndex);
        /// <summary>
        /// The pan-tilt-zoom commands from here on take the camera index first and return a
        /// ResultCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode Flip([In] int cameraIndex);
        /// <summary>
        /// Takes a camera index and a preset index; GetPresetList returns the preset indexes the
        /// camera reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode RunPreset([In] int cameraIndex, [In] int presetIndex);
        /// <summary>
        /// FocusFar and FocusNear pair with FocusStop, as iris, track, zoom and move pair with
        /// their own stop calls. Each start is a separate command, and nothing here times it out,
        /// so the caller sends the matching stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode FocusFar([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode FocusNear([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode FocusStop([In] int cameraIndex);
        /// <summary>
        /// IrisAuto, IrisClose and IrisOpen each take only the camera index; IrisStop is the
        /// matching stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode IrisAuto([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode IrisClose([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode IrisOpen([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode IrisStop([In] int cameraIndex);
        /// <summary>
        /// The Direction argument has no [In]; as a by-value enum it is marshalled inward only
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode Nudge([In] int cameraIndex, Direction direction);
        /// <summary>
        /// TrackLeft and TrackRight take an int speed whose scale is the component's. TrackStop
        /// ends the motion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode TrackLeft([In] int cameraIndex, [In] int speed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode TrackRight([In] int cameraIndex, [In] int speed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode TrackStop([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode ZoomIn([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode ZoomOut([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode ZoomStop([In] int cameraIndex);
        /// <summary>
        /// Move takes pan, tilt and zoom as three ints in that order, and MoveStop ends the motion.
        /// All three are ints, so swapped arguments still compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode Move([In] int cameraIndex, [In] int pan, [In] int tilt, [In] int zoom);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode MoveStop([In] int cameraIndex);
        /// <summary>
        /// AddPreset takes only a camera index, while SetPreset and ClearPreset take an explicit
        /// preset index. GetPresetList shows which indexes exist after adding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode AddPreset([In] int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode ClearPreset([In] int cameraIndex, [In] int presetIndex);
        /// <summary>
        /// The preset, pattern and sequence lists come back as VT_I4 SAFEARRAYs. The usual
        /// lower-bound rule applies when casting to int[].
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPresetList([In] int cameraIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array presetIndexList);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPreset([In] int cameraIndex, [In] int presetIndex);
        /// <summary>
        /// Defining a pattern uses BeginDefinePattern, then EndDefinePattern or
        /// CancelDefinePattern, all with the same camera and pattern index. Nothing here enforces
        /// that order, so it rests with the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode CancelDefinePattern([In] int cameraIndex, [In] int patternIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode BeginDefinePattern([In] int cameraIndex, [In] int patternIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode EndDefinePattern([In] int cameraIndex, [In] int patternIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPatternList([In] int cameraIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array patternIndexList);
        /// <summary>
        /// The bool repeat comes before patternIndex here, unlike the other pattern members, where
        /// the pattern index follows the camera index directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode RunPattern([In] int cameraIndex, [In] bool repeat, [In] int patternIndex);
        /// <summary>
        /// AddToSequence takes five ints: camera, sequence, position, preset and dwell. A swapped
        /// preset and dwell, such as (2, 10) for (10, 2), still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode AddToSequence([In] int cameraIndex, [In] int sequenceIndex, [In] int positionIndex, [In] int presetIndex, [In] int dwell);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode ClearSequence([In] int cameraIndex, [In] int sequenceIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetSequenceList([In] int cameraIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array sequenceIndexList);
        /// <summary>
        /// Sequence details come back as a SAFEARRAY of IDispatch pointers typed IntKeyValuePair.
        /// Each element is an object to cast to that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetSequenceDetails([In] int cameraIndex, [In] int sequenceIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IntKeyValuePair))] out Array sequenceDetails);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode RemoveFromSequence([In] int cameraIndex, [In] int sequenceIndex, [In] int positionIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode RunSequence([In] int cameraIndex, [In] int sequenceIndex);
        /// <summary>
        /// Takes the same SAFEARRAY of IntKeyValuePair that GetSequenceDetails returns, so details
        /// read from one sequence can be written back as a whole.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode SetSequenceDetails([In] int cameraIndex, [In] int sequenceIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IntKeyValuePair)), In] Array sequenceDetails);
        /// <summary>
        /// Returns the camera's feature list as an interface pointer wrapped in a runtime callable
        /// wrapper that the caller holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetFeatureList([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraFeatureList info);
        /// <summary>
        /// Takes only a camera index and returns a ResultCode; what the menu does is up to the
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode ConfigurationMenu([In] int cameraIndex);
        /// <summary>
        /// AddPattern and ClearPattern take a camera and pattern index, the same pair the
        /// define-pattern calls use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode AddPattern([In] int cameraIndex, [In] int patternIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode ClearPattern([In] int cameraIndex, [In] int patternIndex);
        /// <summary>
        /// UpdateSequence takes the same five ints in the same order as AddToSequence, so a call
        /// can switch between the two without reordering its arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode UpdateSequence([In] int cameraIndex, [In] int sequenceIndex, [In] int positionIndex, [In] int presetIndex, [In] int dwell);
        /// <summary>
        /// Returns local time, UTC time, the time-zone registry name and the zone index in one
        /// call. The two DateTimes arrive as DATEs without a kind, so code should tag them itself,
        /// for example with DateTime.SpecifyKind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCurrentTimeDetails(out DateTime localTime, out DateTime utcTime, [MarshalAs(UnmanagedType.BStr)] out string registryName, out int tzIndex);
        /// <summary>
        /// Returns the same registry name and index pair that GetCurrentTimeDetails includes,
        /// without the clock values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetTimeZone([MarshalAs(UnmanagedType.BStr)] out string registryName, out int tzIndex);
        /// <summary>
        /// The offset is a single int whose unit and sign convention are the component's; compare
        /// it with the local and UTC times from GetCurrentTimeDetails to see which it uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ResultCode GetTimeOffset(out int offset);
    }
}
