/*
 * Declares the managed views of a camera and recording COM server's interfaces, which the runtime
 * binds to through COM interop: camera settings and alarms, PTZ feature flags, clip-retrieval
 * event data, external pane control, the coclass interfaces and one creatable class. None of these
 * types holds managed code. A call made through an interface here goes through the object's vtable
 * in the order the members are declared. On the way the marshaller converts BSTRs, SAFEARRAYs,
 * VARIANT_BOOLs and DATEs. Objects come from new on a coclass interface or on
 * RetrieveClipArgsClass, or from other calls, and are then cast to the interface a caller needs,
 * which makes the runtime query the object for that IID.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // The COM server's type library is not at hand: the IIDs and CLSIDs in this file are not the
    // server's own, except those of the coclass interfaces, which repeat the IIDs of their
    // default interfaces as the other files declare them (IFrameProvider's is made up too). Each
    // interface declares the members its callers use: the coclasses' explicit implementations,
    // the AxHost wrapper and the samples.

    #region Recorder interfaces

    [ComImport, Guid("F8D06315-4422-4742-828F-A31113A1D299"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICamera
    {
        /// <summary>
        /// The single member here sits in the first vtable slot after IDispatch's seven methods.
        /// ICamera2 declares the same signature at DispId 44, so a reference of one type can't
        /// stand in for the other. The name comes back as a BSTR, which the marshaller copies into
        /// a managed string and frees.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
    }

    /// <summary>Redeclares the camera members; RecorderClass implements them explicitly.</summary>
    [ComImport, Guid("E572B779-0739-45F8-9B7E-240429D5C3CB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICamera2
    {
        /// <summary>
        /// These members have no PreserveSig, so the native method returns an HRESULT and
        /// ResultCode arrives through a hidden trailing pointer. A failing HRESULT is thrown as a
        /// COMException, while a succeeding one still lets the server report its own ResultCode.
        /// The info argument comes back as a runtime callable wrapper around an ICameraInfo
        /// pointer.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCamera([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraInfo info);
        /// <summary>
        /// The cameras come back as a SAFEARRAY of IDispatch pointers. Each element of the managed
        /// Array is a COM object, and a caller casts it to ICameraInfo, which triggers a
        /// QueryInterface on that element.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetAllCameras([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ICameraInfo))] out Array cameras);
        /// <summary>
        /// Settable values have a getter and a setter with consecutive DispIds, as here:
        /// GetCameraAlarmPostBuffer is 3 and SetCameraAlarmPostBuffer is 4. Calls bind by vtable
        /// position, so a new member belongs after DispId 73 and never between existing ones.
        /// Otherwise every later call would land on a different server method.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAlarmPostBuffer([In] int cameraIndex, out int AlarmRecordPostTime);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAlarmPostBuffer([In] int cameraIndex, [In] int AlarmRecordPostTime);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAlarmPreBuffer([In] int cameraIndex, out int AlarmRecordPreTime);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAlarmPreBuffer([In] int cameraIndex, [In] int AlarmRecordPreTime);
        /// <summary>
        /// GainMode is an enum passed by value as its underlying integer. The server sees only the
        /// number, so the enum's values must keep the server's numbering.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAnalogGainMode([In] int cameraIndex, out GainMode GainMode);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAnalogGainMode([In] int cameraIndex, [In] GainMode GainMode);
        /// <summary>
        /// Each bool in these calls crosses as a VARIANT_BOOL, the COM interop default, where true
        /// is -1 and false is 0. On the way back the marshaller maps any nonzero value to true.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAnalogTermination([In] int cameraIndex, out bool Termination);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAnalogTermination([In] int cameraIndex, [In] bool Termination);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraBandwidthLimitIsEnabled([In] int cameraIndex, out bool EnableBandwidthLimit);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraBandwidthLimitEnabled([In] int cameraIndex, [In] bool EnableBandwidthLimit);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraBandwidthLimit([In] int cameraIndex, out int BandwidthLimit);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraBandwidthLimit([In] int cameraIndex, [In] int BandwidthLimit);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraDatalifetimeIsEnabled([In] int cameraIndex, out bool DatalifetimeEnabled);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraDatalifetimeEnabled([In] int cameraIndex, [In] bool DatalifetimeEnabled);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraDatalifetimeDays([In] int cameraIndex, out int DatalifetimeDays);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraDatalifetimeDays([In] int cameraIndex, [In] int DatalifetimeDays);
        /// <summary>
        /// Several states have only a getter and no call to change them: IsAlarmed,
        /// IsAudioAssociated, IsConnected and IsControlable here, and IsRecording, Status,
        /// TypeIsIP, LiveTool, LiveVideoPermission, MaxStreams and Sequenced further down.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsAlarmed([In] int cameraIndex, out bool IsAlarmed);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsAudioAssociated([In] int cameraIndex, out bool AudioAssociated);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsConnected([In] int cameraIndex, out bool Connected);
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsControlable([In] int cameraIndex, out bool Controlable);
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsCovert([In] int cameraIndex, out bool Covert);
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraIsCovert([In] int cameraIndex, [In] bool Covert);
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsEnabled([In] int cameraIndex, out bool Enabled);
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraIsEnabled([In] int cameraIndex, [In] bool Enabled);
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsLockedOut([In] int cameraIndex, out bool LockOut);
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraIsLockedOut([In] int cameraIndex, [In] bool LockOut);
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsRecording([In] int cameraIndex, out bool IsRecording);
        /// <summary>
        /// The Live group (30 to 40), the RecordAlarm group (46 to 56) and the Record group (57 to
        /// 67) follow the same order: codec name, then quality, sensitivity, rate, rate maximum,
        /// rate minimum and resolution. In each group the codec name has only a getter, while
        /// quality and sensitivity can be set.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveCodec);
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveCodecQuality([In] int cameraIndex, out int Quality);
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveCodecQuality([In] int cameraIndex, [In] int Quality);
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        /// <summary>
        /// Each group pairs its rate with a maximum and a minimum getter, here at 37 and 38, so a
        /// caller can read the bounds before calling SetCameraLiveRate. For example, with a minimum
        /// of 1 and a maximum of 30, a rate of 25 lies inside the range and 60 lies outside it.
        /// </summary>
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRate([In] int cameraIndex, out int LiveFrameRate);
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveRate([In] int cameraIndex, [In] int LiveFrameRate);
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRateMax([In] int cameraIndex, out int maxRate);
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRateMin([In] int cameraIndex, out int minRate);
        /// <summary>
        /// Resolutions travel as strings in both directions. For each [In] string the marshaller
        /// allocates a BSTR and frees it after the call, so the caller is left holding no native
        /// memory.
        /// </summary>
        [DispId(39), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveResolution);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string LiveResolution);
        [DispId(41), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Location);
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Location);
        /// <summary>
        /// Parameter names carry no meaning across COM, only position and type do. The out string
        /// here is simply the first string returned.
        /// </summary>
        [DispId(43), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraModelName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string IPServerType);
        [DispId(44), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
        /// <summary>
        /// SetCameraName and SetCameraLocation take their text as [In] BSTRs. A null string crosses
        /// as a null BSTR, which by BSTR convention reads as an empty string.
        /// </summary>
        [DispId(45), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [DispId(46), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string codecName);
        [DispId(47), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmCodecQuality([In] int cameraIndex, out int Quality);
        [DispId(48), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmCodecQuality([In] int cameraIndex, [In] int Quality);
        [DispId(49), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [DispId(51), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRate([In] int cameraIndex, out int frameRate);
        [DispId(52), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmRate([In] int cameraIndex, [In] int frameRate);
        [DispId(53), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRateMax([In] int cameraIndex, out int maxRate);
        [DispId(54), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRateMin([In] int cameraIndex, out int minRate);
        [DispId(55), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string alarmResolution);
        [DispId(56), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmResolution);
        [DispId(57), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordCodec);
        [DispId(58), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordCodecQuality([In] int cameraIndex, out int Quality);
        [DispId(59), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordCodecQuality([In] int cameraIndex, [In] int Quality);
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [DispId(61), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [DispId(62), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRate([In] int cameraIndex, out int RecordRate);
        [DispId(63), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordRate([In] int cameraIndex, [In] int RecordRate);
        [DispId(64), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRateMax([In] int cameraIndex, out int maxRate);
        [DispId(65), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRateMin([In] int cameraIndex, out int minRate);
        [DispId(66), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordResolution);
        [DispId(67), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string RecordResolution);
        /// <summary>
        /// CameraStatus and LiveTool come back as their enum's underlying integer. A number the
        /// enum doesn't name still arrives, cast to the enum type.
        /// </summary>
        [DispId(68), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraStatus([In] int cameraIndex, out CameraStatus status);
        [DispId(69), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraTypeIsIP([In] int cameraIndex, out bool IsIPType);
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveTool([In] int cameraIndex, out LiveTool LiveTool);
        [DispId(71), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveVideoPermission([In] int cameraIndex, out bool LiveVideoPermission);
        [DispId(72), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraMaxStreams([In] int cameraIndex, out int MaxStreams);
        /// <summary>
        /// GetCameraSequenced is the last member, at DispId 73. ICamera3 repeats every member up to
        /// here in the same order before adding its own calls.
        /// </summary>
        [DispId(73), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraSequenced([In] int cameraIndex, out bool Sequenced);
    }

    /// <summary>ICamera2's members and the alarm calls, which RecorderClass implements explicitly.</summary>
    [ComImport, Guid("8C28A2F9-A12B-4B73-A0F3-21D0F4226E63"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICamera3
    {
        /// <summary>
        /// ICamera3 doesn't inherit ICamera2. The vtable of a ComImport interface holds only the
        /// members it declares itself, so all 73 members are listed again with the same DispIds and
        /// in the same order. If one list is edited and the other is not, the slots of the two
        /// interfaces no longer line up.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCamera([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraInfo info);
        /// <summary>
        /// As in ICamera2, each element of the returned Array must be cast to ICameraInfo before it
        /// can be used as one.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetAllCameras([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ICameraInfo))] out Array cameras);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAlarmPostBuffer([In] int cameraIndex, out int AlarmRecordPostTime);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAlarmPostBuffer([In] int cameraIndex, [In] int AlarmRecordPostTime);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAlarmPreBuffer([In] int cameraIndex, out int AlarmRecordPreTime);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAlarmPreBuffer([In] int cameraIndex, [In] int AlarmRecordPreTime);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAnalogGainMode([In] int cameraIndex, out GainMode GainMode);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAnalogGainMode([In] int cameraIndex, [In] GainMode GainMode);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraAnalogTermination([In] int cameraIndex, out bool Termination);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraAnalogTermination([In] int cameraIndex, [In] bool Termination);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraBandwidthLimitIsEnabled([In] int cameraIndex, out bool EnableBandwidthLimit);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraBandwidthLimitEnabled([In] int cameraIndex, [In] bool EnableBandwidthLimit);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraBandwidthLimit([In] int cameraIndex, out int BandwidthLimit);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraBandwidthLimit([In] int cameraIndex, [In] int BandwidthLimit);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraDatalifetimeIsEnabled([In] int cameraIndex, out bool DatalifetimeEnabled);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraDatalifetimeEnabled([In] int cameraIndex, [In] bool DatalifetimeEnabled);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraDatalifetimeDays([In] int cameraIndex, out int DatalifetimeDays);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraDatalifetimeDays([In] int cameraIndex, [In] int DatalifetimeDays);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsAlarmed([In] int cameraIndex, out bool IsAlarmed);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsAudioAssociated([In] int cameraIndex, out bool AudioAssociated);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsConnected([In] int cameraIndex, out bool Connected);
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsControlable([In] int cameraIndex, out bool Controlable);
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsCovert([In] int cameraIndex, out bool Covert);
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraIsCovert([In] int cameraIndex, [In] bool Covert);
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsEnabled([In] int cameraIndex, out bool Enabled);
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraIsEnabled([In] int cameraIndex, [In] bool Enabled);
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsLockedOut([In] int cameraIndex, out bool LockOut);
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraIsLockedOut([In] int cameraIndex, [In] bool LockOut);
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraIsRecording([In] int cameraIndex, out bool IsRecording);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveCodec);
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveCodecQuality([In] int cameraIndex, out int Quality);
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveCodecQuality([In] int cameraIndex, [In] int Quality);
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRate([In] int cameraIndex, out int LiveFrameRate);
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveRate([In] int cameraIndex, [In] int LiveFrameRate);
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRateMax([In] int cameraIndex, out int maxRate);
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRateMin([In] int cameraIndex, out int minRate);
        [DispId(39), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string LiveResolution);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLiveRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string LiveResolution);
        [DispId(41), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Location);
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraLocation([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Location);
        [DispId(43), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraModelName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string IPServerType);
        [DispId(44), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string Name);
        [DispId(45), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraName([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [DispId(46), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string codecName);
        [DispId(47), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmCodecQuality([In] int cameraIndex, out int Quality);
        [DispId(48), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmCodecQuality([In] int cameraIndex, [In] int Quality);
        [DispId(49), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [DispId(51), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRate([In] int cameraIndex, out int frameRate);
        [DispId(52), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmRate([In] int cameraIndex, [In] int frameRate);
        [DispId(53), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRateMax([In] int cameraIndex, out int maxRate);
        [DispId(54), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRateMin([In] int cameraIndex, out int minRate);
        [DispId(55), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string alarmResolution);
        [DispId(56), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordAlarmRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmResolution);
        [DispId(57), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordCodec([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordCodec);
        [DispId(58), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordCodecQuality([In] int cameraIndex, out int Quality);
        [DispId(59), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordCodecQuality([In] int cameraIndex, [In] int Quality);
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordCodecSensitivity([In] int cameraIndex, out int Sensitivity);
        [DispId(61), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordCodecSensitivity([In] int cameraIndex, [In] int Sensitivity);
        [DispId(62), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRate([In] int cameraIndex, out int RecordRate);
        [DispId(63), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordRate([In] int cameraIndex, [In] int RecordRate);
        [DispId(64), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRateMax([In] int cameraIndex, out int maxRate);
        [DispId(65), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRateMin([In] int cameraIndex, out int minRate);
        [DispId(66), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr)] out string RecordResolution);
        [DispId(67), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetCameraRecordRes([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string RecordResolution);
        /// <summary>
        /// The status getter here is the same call as ICamera2's DispId 68 and returns the same
        /// enum type.
        /// </summary>
        [DispId(68), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraStatus([In] int cameraIndex, out CameraStatus status);
        [DispId(69), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraTypeIsIP([In] int cameraIndex, out bool IsIPType);
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveTool([In] int cameraIndex, out LiveTool LiveTool);
        [DispId(71), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraLiveVideoPermission([In] int cameraIndex, out bool LiveVideoPermission);
        [DispId(72), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraMaxStreams([In] int cameraIndex, out int MaxStreams);
        [DispId(73), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GetCameraSequenced([In] int cameraIndex, out bool Sequenced);
        /// <summary>
        /// The three alarm calls are the only members ICamera3 adds. COM interfaces allow no
        /// overloading, so each variant has its own name and DispId instead of sharing one name.
        /// </summary>
        [DispId(74), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GenerateAlarm([In] int cameraIndex);
        /// <summary>
        /// alarmDuration is a plain int with no unit in the signature, so the caller and the server
        /// must agree on its meaning.
        /// </summary>
        [DispId(75), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GenerateAlarmWithDuration([In] int cameraIndex, [In] int alarmDuration);
        /// <summary>
        /// The message is marshalled like the other [In] strings: a BSTR is allocated for the call
        /// and freed after it, and a null string crosses as a null BSTR.
        /// </summary>
        [DispId(76), MethodImpl(MethodImplOptions.InternalCall)] ResultCode GenerateAlarmWithMessage([In] int cameraIndex, [MarshalAs(UnmanagedType.BStr), In] string alarmMessage);
    }

    /// <summary>
    /// This interface declares no members, so it is only a type to cast to. Casting a COM object to
    /// it makes the runtime call QueryInterface for this IID, and an InvalidCastException follows
    /// if the object doesn't support it.
    /// </summary>
    [ComImport, Guid("BD694E84-797D-49CA-AC18-D7314A98D086"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IClipRetrieval { }

    /// <summary>
    /// A reference of this type can hold and pass the object. Any call on it needs a cast to
    /// another interface that the object also supports.
    /// </summary>
    [ComImport, Guid("A279B10B-865C-4BF9-9EB3-3977E5623284"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDryContact { }

    /// <summary>
    /// ICameraInfo is the type that GetCamera and GetAllCameras hand out. With no members, code
    /// holding one can only pass it on or cast it further.
    /// </summary>
    [ComImport, Guid("91DF56A8-C34B-40F0-A22F-5BDF9BD01D37"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICameraInfo { }

    /// <summary>What a PTZ camera supports; DispIds follow IVideoPtzBeginControlRequest.SetFeatureList.</summary>
    [ComImport, Guid("EEEBB58E-DB6C-4B84-938D-CECF708FF6D4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICameraFeatureList
    {
        /// <summary>
        /// Every member is a read-only property with only a get accessor, so the vtable has one
        /// slot per property in declaration order. The DispIds skip 9, 11, 13, 20 and 21, which
        /// matters only to late-bound IDispatch callers, not to calls through this interface.
        /// </summary>
        [DispId(4)] bool IsFocusEnable { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)] bool IsIrisEnable { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)] bool IsPanEnable { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(7)] bool IsPatternEnable { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(8)] bool IsPresetEnable { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(10)] bool IsRepeatPatternEnable { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(12)] bool IsSequenceEnable { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(14)] bool IsTiltEnable { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(15)] bool IsZoomEnable { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(16)] bool DefineSequence { [DispId(16), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(17)] bool DefinePattern { [DispId(17), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(18)] bool DefinePreset { [DispId(18), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(19)] bool IsNudgeEnable { [DispId(19), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// MaxSpeed is the only int among these properties; the others return VARIANT_BOOL flags
        /// marshalled to bool.
        /// </summary>
        [DispId(22)] int MaxSpeed { [DispId(22), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    #endregion

    #region Event arguments

    /// <summary>
    /// Both members of this argument object are getters, so a handler can read the object but not
    /// change it.
    /// </summary>
    [ComImport, Guid("1D665099-CDDA-4A80-89A1-C5F801AEE4A9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IClipRetrieveCompleteEventArgs
    {
        /// <summary>
        /// A property getter on a dual interface is a vtable call like any method: the BSTR comes
        /// back as the return value, and a failing HRESULT throws.
        /// </summary>
        [DispId(1)] string FileName { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>The stream ids in the retrieved clip, a SafeArray of 32-bit ints.</summary>
        [DispId(2)] Array AvailableCameraChannel { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] get; }
    }

    /// <summary>
    /// This interface declares no members, so code can only test for it or cast to it.
    /// </summary>
    [ComImport, Guid("FAD41687-F4D9-4682-809E-4845A3DC2723"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IClipRetrieveErrorEventArgs { }

    /// <summary>
    /// The argument object exposes a single getter.
    /// </summary>
    [ComImport, Guid("47690558-CFD6-402C-A4D3-CCDA2DDA85D7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IClipRetrieveProgressEventArgs
    {
        /// <summary>
        /// The percentage comes back as a plain int with no scaling, so a retrieval reporting 40
        /// reads as 40.
        /// </summary>
        [DispId(1)] int PercentageComplete { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// In C# this interface inherits INotificationEventArgs, but for a ComImport interface that
    /// adds no slots to its own vtable. A call to a base member goes through the base interface,
    /// which makes the runtime query the object for INotificationEventArgs' IID.
    /// </summary>
    [ComImport, Guid("5EB9F6D1-C206-44BC-880C-2A535B8A99CF"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICameraNotificationEventArgs : INotificationEventArgs { }

    /// <summary>
    /// This interface has no members, so it can be held and cast but not called.
    /// </summary>
    [ComImport, Guid("D6EA8D6C-A691-4E91-A3C2-9D98E6D608BC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IConnectionStatusChangedEventArgs { }

    #endregion

    #region Video control interfaces and items

    /// <summary>The external PTZ members of the video control that the AxHost wrapper forwards.</summary>
    [ComImport, Guid("D18B4D2A-FCEE-47E5-A059-8F48BCBF5F7C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IExternalInteraction
    {
        /// <summary>
        /// paneId picks the pane whose external-control flag is set. The call reports its outcome
        /// as a ResultCode, and a failing HRESULT still throws.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetPaneExternalControlState([In] int paneId, [In] bool externallyControlled);
        /// <summary>
        /// Unlike the members around it, this getter returns its flag directly as the return value
        /// rather than beside a ResultCode. A failure therefore reaches the caller only as a
        /// COMException.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] bool GetPaneExternalControlState([In] int paneId);
        /// <summary>
        /// The presets go in as a SAFEARRAY of IDispatch, so the marshaller must get an IDispatch
        /// pointer from every element of the Array. Because the array is [In] only, nothing the
        /// server changes in it is copied back.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] ResultCode SetVirtualPresets([In] int paneId, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(VirtualPresetItem))] Array virtualPresets);
    }

    /// <summary>
    /// ToolTipItem and VirtualPresetItem have no CoClass attribute, so C# can't create either with
    /// new. Code gets one by casting a COM object that supports it.
    /// </summary>
    [ComImport, Guid("292C4B9D-6517-4C47-B92A-C0C854229528"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ToolTipItem { }

    /// <summary>
    /// VirtualPresetItem is the element type that SetVirtualPresets names for its array.
    /// </summary>
    [ComImport, Guid("5AC7B634-EDBA-4C30-BB6D-C177AD9667A7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface VirtualPresetItem { }

    /// <summary>
    /// IFrameProvider declares no members, so what FrameProvider adds on top of it comes only from
    /// its event interface.
    /// </summary>
    [ComImport, Guid("19220340-C01C-4199-9BBA-AF3CB56C69FB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFrameProvider { }

    #endregion

    #region Coclass interfaces (the IID of each is its default interface's)

    /// <summary>
    /// The CoClass attribute lets C# compile new VideoControl(), which creates a VideoControlClass
    /// and returns it typed as this interface. Because it inherits both IVideoControl and
    /// VideoControlEvents_Event, one reference gives access to both the calls and the events.
    /// </summary>
    [ComImport, Guid("270DF344-48BF-4A41-B203-20114674294D"), CoClass(typeof(VideoControlClass))]
    public interface VideoControl : IVideoControl, VideoControlEvents_Event { }

    /// <summary>
    /// new FrameProvider() creates a FrameProviderClass in the same way. Because IFrameProvider is
    /// empty, the usable surface is the events from _IFrameProviderEvents_Event.
    /// </summary>
    [ComImport, Guid("19220340-C01C-4199-9BBA-AF3CB56C69FB"), CoClass(typeof(FrameProviderClass))]
    public interface FrameProvider : IFrameProvider, _IFrameProviderEvents_Event { }

    /// <summary>
    /// MediaClipUtility, ADDateTime and BandwidthManager each pair a coclass with one default
    /// interface and no event interface, so only calls are reached through them.
    /// </summary>
    [ComImport, Guid("5B57398C-7ED2-438C-9C58-26426BBB61B0"), CoClass(typeof(MediaClipUtilityClass))]
    public interface MediaClipUtility : IMediaClipUtility { }

    /// <summary>
    /// new ADDateTime() creates an ADDateTimeClass. The native object stays alive until its runtime
    /// callable wrapper is released with Marshal.ReleaseComObject or is collected.
    /// </summary>
    [ComImport, Guid("1E5A3F64-AD15-4B4D-ADA0-B3245729B745"), CoClass(typeof(ADDateTimeClass))]
    public interface ADDateTime : IADDateTime { }

    /// <summary>
    /// new BandwidthManager() creates a BandwidthManagerClass typed as this interface.
    /// </summary>
    [ComImport, Guid("80956EB4-2617-40D5-9AAE-F971FF00D7B6"), CoClass(typeof(BandwidthManagerClass))]
    public interface BandwidthManager : IBandwidthManager { }

    /// <summary>
    /// Without a CoClass attribute, new VideoPtzControlAction() does not compile. An object of this
    /// type is obtained by casting an existing COM object rather than by creating one.
    /// </summary>
    [ComImport, Guid("F8065D3D-E4E1-4F29-A7B9-2A0868A71AB6")]
    public interface VideoPtzControlAction : IVideoPtzControlAction { }

    /// <summary>
    /// VideoPtzBeginControlRequest also has no CoClass attribute, so it can't be created with new
    /// either.
    /// </summary>
    [ComImport, Guid("4ABAF284-AFA5-486F-97D8-895C12D5D5E5")]
    public interface VideoPtzBeginControlRequest : IVideoPtzBeginControlRequest { }

    #endregion

    /// <summary>The arguments of a clip retrieval; the server creates the object.</summary>
    [ComImport, Guid("A2E10F70-15C0-41D4-8A2C-EA691A6FA995"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RetrieveClipArgsClass : IRetrieveClipArgs
    {
        /// <summary>
        /// new RetrieveClipArgsClass() creates the COM object from the class's GUID, and the
        /// runtime routes each extern member to the matching IRetrieveClipArgs slot.
        /// ClassInterfaceType.None means no class interface is generated. CameraIndices crosses as
        /// a SAFEARRAY of VT_I4 in both directions: set it with an int[] such as new[] { 0, 2 }.
        /// The getter copies the SAFEARRAY into a new managed array, so changing that array doesn't
        /// change the object.
        /// </summary>
        [DispId(1)] public virtual extern Array CameraIndices { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] set; }
        /// <summary>
        /// DateTime crosses as an OLE Automation DATE, which stores no DateTimeKind. The conversion
        /// drops the Kind, so a Local value is sent as its local clock reading unchanged, and a
        /// value read back has Kind Unspecified. Ticks finer than a millisecond are lost in the
        /// conversion.
        /// </summary>
        [DispId(2)] public virtual extern DateTime UtcStartTime { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Each property access is its own COM call, so reading UtcEndTime twice calls the server
        /// twice and converts the DATE twice.
        /// </summary>
        [DispId(3)] public virtual extern DateTime UtcEndTime { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Format crosses as a BSTR in both directions, and setting null sends a null BSTR.
        /// </summary>
        [DispId(4)] public virtual extern string Format { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// GetAudio is a property despite its name. Its getter and setter pass a VARIANT_BOOL,
        /// where true is -1.
        /// </summary>
        [DispId(5)] public virtual extern bool GetAudio { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
    }
}
