/*
 * Declares the .NET views of four COM interfaces of a recorder SDK, so managed code can call a
 * recorder object through the runtime's COM interop layer; every call is carried out by the COM
 * object behind the interface. IRecorder is the entry point. Most of its methods return a
 * ResultCode and pass data back through out parameters. GetRecorderInfo returns an IRecorderInfo
 * whose get-only properties report much of the same data directly, and GetInterface returns
 * further IDispatch objects. IRecorderDateTime reports local and UTC times, a time zone name and
 * index, and an offset. IRecorderStatusNotificationEventArgs describes a notification with a time,
 * a key/value array and a state. Warning 1591 is switched off here and restored at the end, so the
 * public members need no XML doc comments.
 */
#pragma warning disable 1591

namespace CalraNia.Sdk
{
    using System;
    
    
    /// <summary>IRecorder</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("F8B86280-FD73-4699-B380-91583836E2D6")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRecorder
    {
        
        /// <summary>
        /// Dual, non-extensible ComImport interface, so callers can bind early through the vtable
        /// or late through IDispatch by DispId. GetInterface sends the name as a BSTR and returns
        /// an IDispatch object wrapped in a runtime callable wrapper. Casting that object to a
        /// ComImport interface makes the runtime query for the interface's Guid, and the cast
        /// throws InvalidCastException when the object does not support it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1000)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string interfaceName);
        
        /// <summary>
        /// No member uses PreserveSig, so the interop layer treats each declared ResultCode as the
        /// native [out, retval] value. A failing HRESULT is thrown as an exception (COMException or
        /// a mapped type) before any ResultCode is returned, so callers have to handle both. Out
        /// strings arrive as BSTRs that the marshaler copies into managed strings and then frees.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetApiVersion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string apiVersion);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRecorderName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string recorderName);
        
        /// <summary>
        /// GetApiVersion, GetVersion and GetLicenseVersion all hand back plain strings, and these
        /// declarations fix no layout for them, so version comparisons must not assume one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetVersion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string version);
        
        /// <summary>
        /// Only the type of licenseInfo is fixed by this declaration: a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetLicenseInfo(out int licenseInfo);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetLicenseVersion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string licenseVersion);
        
        /// <summary>
        /// Enum out parameters such as RecorderType are marshaled as their underlying integer, so a
        /// value the enum does not name can still arrive, and a switch over it needs a default
        /// branch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRecorderType(out CalraNia.Sdk.RecorderType RecorderType);
        
        /// <summary>
        /// The notification source is reported as two separate values, a string and an int port,
        /// and GetMediaStream with GetMediaPort splits the media source the same way. IRecorderInfo
        /// exposes only the two strings, so the ports come from these methods alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetNotificationStream([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string notificationURL);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetNotificationPort(out int eventPort);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetMediaStream([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string mediaURI);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetMediaPort(out int mediaPort);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetProductId([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string productId);
        
        /// <summary>
        /// RecorderState is also the type of IRecorderInfo.status and of AlarmType in
        /// IRecorderStatusNotificationEventArgs, so values from polling and from notifications can
        /// be compared directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRecorderStatus(out CalraNia.Sdk.RecorderState recorderStatus);
        
        /// <summary>
        /// Protection and security modes each have their own enum, and IRecorderInfo repeats both
        /// as protectionMode and securityMode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetProtectionMode(out CalraNia.Sdk.RecorderProtectionStatus protectionMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetSecurityMode(out CalraNia.Sdk.RecorderSecurityStatus securityMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetAnalogVideoStandard(out CalraNia.Sdk.VideoStandard VideoStandard);
        
        /// <summary>
        /// In COM interface methods a bool marshals by default as VARIANT_BOOL, where the native
        /// side uses -1 for true and 0 for false. The marshaler maps any non-zero value to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetIsIPSource(out bool isIPSource);
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetIsAnalogSource(out bool isAnalogSource);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetAnalogBaseImageSize(out int baseImageSize);
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetAutoNormalRate(out int AutoNormalRate);
        
        /// <summary>
        /// Setter for the value GetAutoNormalRate reads, using the same int. The same Get/Set
        /// pairing holds for AutoAlarmRate, SingleCamRate, DatalifetimeMode, DatalifetimeStart,
        /// DatalifetimeDays and AutoRateMode. InAttribute on a by-value int changes nothing about
        /// how it is copied.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SetAutoNormalRate([System.Runtime.InteropServices.InAttribute()] int AutoNormalRate);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetAutoAlarmRate(out int AutoAlarmRate);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SetAutoAlarmRate([System.Runtime.InteropServices.InAttribute()] int AutoAlarmRate);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetSingleCamRate(out int SingleCamRate);
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SetSingleCamRate([System.Runtime.InteropServices.InAttribute()] int SingleCamRate);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetDatalifetimeMode(out CalraNia.Sdk.Datalifetime DatalifetimeMode);
        
        /// <summary>
        /// Unlike the other setters this one has no InAttribute, but a by-value enum is copied in
        /// only, so it is marshaled the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SetDatalifetimeMode(CalraNia.Sdk.Datalifetime DatalifetimeMode);
        
        /// <summary>
        /// DateTime parameters marshal as OLE Automation DATE values, a double counting days from
        /// 1899-12-30 with the time of day as the fraction; for example, 1900-01-01 12:00 is 2.5.
        /// DATE holds no time zone and only millisecond precision, so the returned DateTime has
        /// Kind Unspecified and finer ticks are lost.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetDatalifetimeStart(out System.DateTime DatalifetimeStart);
        
        /// <summary>
        /// Converting to DATE ignores DateTime.Kind, so a Local or Utc value is sent as the bare
        /// clock reading with no zone adjustment. The caller has to pass a value in whatever clock
        /// the recorder expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SetDatalifetimeStart([System.Runtime.InteropServices.InAttribute()] System.DateTime DatalifetimeStart);
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetDatalifetimeDays(out int DatalifetimeDays);
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SetDatalifetimeDays([System.Runtime.InteropServices.InAttribute()] int DatalifetimeDays);
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRecordMode(out CalraNia.Sdk.RecordMode RecordMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRecordState(out CalraNia.Sdk.RecordState RecordState);
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRecordRate(out int RecordRate);
        
        /// <summary>
        /// DispIds 50 and 51 sit between 33 and 34 in declaration order. Early binding uses
        /// declaration order as the vtable slot order, while DispIds matter only for IDispatch
        /// calls. Moving any declaration in this interface would make early-bound calls reach the
        /// wrong native method even though every DispId still matches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetStorageStatus(out CalraNia.Sdk.StorageStatus StorageStatus);
        
        /// <summary>
        /// Takes a disk identifier as a BSTR and reports that one disk's status, whereas
        /// GetStorageStatus takes no argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetDiskStatus([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string disk, out CalraNia.Sdk.DiskStatus status);
        
        /// <summary>
        /// Returns a bare int, not System.TimeSpan; its unit is not given by the signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetTimeSpan(out int TimeSpan);
        
        /// <summary>
        /// TotalNumImages and RemainNumImages are both Int32, so each is capped at 2,147,483,647;
        /// IRecorderInfo offers both as properties too.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetTotalNumImages(out int TotalNumImages);
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRemainNumImages(out int RemainNumImages);
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetScheduleMode(out CalraNia.Sdk.ScheduleMode ScheduleMode);
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetAutoRateMode(out bool AutoRateMode);
        
        /// <summary>
        /// AutoRateMode goes over as a VARIANT_BOOL, like the other bool parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SetAutoRateMode([System.Runtime.InteropServices.InAttribute()] bool AutoRateMode);
        
        /// <summary>
        /// Camera, audio input, dry contact and encoder counts are each fetched by their own call.
        /// IRecorderInfo has properties for the first three but none for the encoder count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetCameraCount(out int cameraCount);
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetAudioInputCount(out int audioInputCount);
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetDryContactCount(out int dryContactCount);
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetEncoderCount(out int encoderCount);
        
        /// <summary>
        /// The single flag fschk is sent as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode Reboot([System.Runtime.InteropServices.InAttribute()] bool fschk);
        
        /// <summary>
        /// syncDateTime is sent as a DATE, so its Kind is dropped and only the clock reading to the
        /// millisecond reaches the recorder.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode SyncTime([System.Runtime.InteropServices.InAttribute()] System.DateTime syncDateTime);
        
        /// <summary>
        /// The IRecorderInfo arrives as an interface pointer wrapped in a runtime callable wrapper.
        /// Its properties are InternalCall getters, so each property read is a new COM call, not a
        /// stored value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetRecorderInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CalraNia.Sdk.IRecorderInfo info);
        
        /// <summary>
        /// cameraList comes from a SAFEARRAY of VT_I4, so its elements are Int32. It is typed
        /// System.Array because a SAFEARRAY may have a non-zero lower bound, so loop from
        /// GetLowerBound(0) to GetUpperBound(0) rather than from zero.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetCameraList([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array cameraList);
        
        /// <summary>
        /// Maps a camera name, sent as a BSTR, to its int index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetCameraIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cameraName, out int cameraIndex);
        
        /// <summary>
        /// Returns the whole vault table as one BSTR, while LoadCameraVaultInfo returns the table
        /// for a single camera named by a BSTR. These declarations fix only that the table is a
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode LoadVaultInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultTable);
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode LoadCameraVaultInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string camera, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultTable);
        
        /// <summary>
        /// ids travels as a SAFEARRAY of VT_I4, so the array passed must hold Int32 elements; an
        /// int[] matches. The result is a vault table string like the Load methods return, and
        /// GetVaultInfo hands ids back in the same SAFEARRAY form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode UpdateVaultInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] ref System.Array ids, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultTable);
        
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetVaultInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array ids);
        
        /// <summary>
        /// Camera, start and end go in as strings rather than DateTime. The actual start and end
        /// times and a vault id come back as three BSTR out values, kept apart from the requested
        /// times.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode VaultClip([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string camera, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string startTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string endTime, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string actualStartTime, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string actualEndTime, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string vaultId);
        
        /// <summary>
        /// Takes a vault id as a BSTR, the same type VaultClip returns in its vaultId out
        /// parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode DeleteVaultClip([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string vaultId);
    }
    
    /// <summary>IRecorderDateTime</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("EB1DBFBD-0905-4DFA-A60A-0BBCA6913B00")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRecorderDateTime
    {
        
        /// <summary>
        /// Reads local time, UTC time, a time zone registry name and a time zone index in one call,
        /// so the four values come from a single round trip. Both times arrive as DATE with Kind
        /// Unspecified, so mark the UTC one with DateTime.SpecifyKind before comparing it with
        /// DateTime.UtcNow or converting it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetCurrentTimeDetails(out System.DateTime localTime, out System.DateTime utcTime, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string registryName, out int tzIndex);
        
        /// <summary>
        /// Returns the same registryName and tzIndex pair as GetCurrentTimeDetails, without the two
        /// times.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetTimeZone([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string registryName, out int tzIndex);
        
        /// <summary>
        /// Returns one int; its unit is not given by the signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetTimeOffset(out int offset);
    }
    
    /// <summary>IRecorderInfo</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("76457694-60F5-4A66-BA0F-E3575BAF1C28")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRecorderInfo
    {
        /// <summary>
        /// Each IRecorderInfo property carries its DispId on both the property and its getter.
        /// Every read is a separate COM call, so values read one after another come from different
        /// moments and need not agree with each other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int audioInputCount {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Mirrors IRecorder.GetCameraCount but returns the value directly. A failing HRESULT
        /// surfaces only as an exception, since there is no ResultCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int cameraCount {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int dryContactCount {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// isIPSource and isAnalogSource marshal as VARIANT_BOOL, like the bool parameters of
        /// IRecorder.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool isIPSource {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool isAnalogSource {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// String properties are returned as BSTRs that the marshaler copies and frees, and a null
        /// BSTR becomes a null string, so check for null before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string MediaStream {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        string NotificationStream {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Same enum as IRecorder.GetProtectionMode returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        CalraNia.Sdk.RecorderProtectionStatus protectionMode {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// RecordMode and RecordState match IRecorder.GetRecordMode and GetRecordState. This
        /// interface has no counterpart for GetRecordRate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        CalraNia.Sdk.RecordMode RecordMode {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        CalraNia.Sdk.RecordState RecordState {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int RemainNumImages {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        CalraNia.Sdk.RecorderSecurityStatus securityMode {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same value IRecorder.GetStorageStatus reports; per-disk status is only available through
        /// IRecorder.GetDiskStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        CalraNia.Sdk.StorageStatus StorageStatus {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Lower-case status returns RecorderState, the same enum IRecorder.GetRecorderStatus
        /// reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        CalraNia.Sdk.RecorderState status {
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Despite the name this is an int, matching IRecorder.GetTimeSpan, not a System.TimeSpan.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        int TimeSpan {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        int TotalNumImages {
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns RecorderType, as IRecorder.GetRecorderType does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        CalraNia.Sdk.RecorderType Type {
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a BSTR like the other string properties, so it too can be null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        string version {
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>IRecorderStatusNotificationEventArgs</summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("FDA158F0-5418-48A7-8AD1-5CEB941A86D9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRecorderStatusNotificationEventArgs : CalraNia.Sdk.INotificationEventArgs
    {
        /// <summary>
        /// Extends INotificationEventArgs with three properties. Time arrives as a DATE with Kind
        /// Unspecified and millisecond precision.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        System.DateTime Time {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        System.Array Parameters {
            // Each element of the SAFEARRAY is an IDispatch object typed as
            // CalraNia.Sdk.KeyValuePair, not the System.Collections.Generic struct. Cast elements
            // to that type, and loop over the array by its own lower and upper bounds.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.KeyValuePair))]
            get;
        }
        
        /// <summary>
        /// AlarmType uses RecorderState rather than a separate alarm enum, so it holds the same
        /// values as IRecorderInfo.status and IRecorder.GetRecorderStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.RecorderState AlarmType {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
#pragma warning restore 1591
