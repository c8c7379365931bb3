/*
 * Declares the COM interop surface of an SDK for managed callers: enums whose integer values cross
 * the boundary as they are, a dispatch event interface with matching delegates for clip retrieval,
 * a creatable frame-provider class, and interfaces for time-zone conversion, alarm settings, audio
 * inputs and bandwidth. Every member is implemented by native code, reached through the COM
 * runtime and identified by the Guid attributes. Most interface methods hand back results through
 * out parameters and return a ResultCode status. None is marked PreserveSig, so a failing HRESULT
 * instead surfaces as a thrown exception, and callers need to handle both the status and the
 * exception.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid identifies this enum in the type library. Native code sends and receives the
    /// explicit numbers, not the names, so renumbering a member silently changes which state a
    /// received value maps to.
    /// </summary>
    [Guid("6A4C19D9-3BDB-4DA9-8E2D-AD72E6329DE8")]
    public enum CameraStatus {
        
        CAMERASTATUS_ACTIVE = 0,
        
        CAMERASTATUS_ALARM = 1,
        
        CAMERASTATUS_DISABLED = 2,
        
        CAMERASTATUS_SELARCHIVE = 3,
        
        CAMERASTATUS_UNKNOWN = 4,
        
        CAMERASTATUS_STOPPED = 5,
        
        CAMERASTATUS_NORMAL = 6,
        
        CAMERASTATUS_VIDEOLOSS = 7,
        
        CAMERASTATUS_ADD = 8,
        
        CAMERASTATUS_REMOVE = 9,
    }
    
    /// <summary>
    /// No member has the value 4, so a native 4 cast to this enum gives an unnamed value, and a
    /// switch over it needs a default branch to see it.
    /// </summary>
    [Guid("337487B9-8D66-42CF-9579-7E093E166808")]
    public enum ClipRetrievalError {
        
        ClipRetrievalError_InvalidStorePath = 0,
        
        ClipRetrievalError_SocketConnectFail = 1,
        
        ClipRetrievalError_ExportCreateFail = 2,
        
        ClipRetrievalError_OpenSessionFail = 3,
        
        ClipRetrievalError_InvalidMediaUrl = 5,
        
        ClipRetrievalError_TransferNoMedia = 6,
        
        ClipRetrievalError_TransferError = 7,
        
        ClipRetrievalError_TransferBusy = 8,
        
        ClipRetrievalError_TransferDisconnect = 9,
        
        ClipRetrievalError_TransferCanceled = 10,
        
        ClipRetrievalError_TransferFileFull = 11,
        
        ClipRetrievalError_TransferDriveFull = 12,
    }
    
    /// <summary>
    /// Pure dispatch interface: the event source calls these handlers through IDispatch by DispId,
    /// so the DispIds, not the method names or their order, must match the native source. Each call
    /// passes the recorder that raised it together with an event-args interface.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("777D8C59-604C-409D-B4A6-C31A89CDC3F3")]
    public interface ClipRetrieveEvents {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ClipRetrieveProgressEvent([In(), MarshalAs(UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [In(), MarshalAs(UnmanagedType.Interface)] IClipRetrieveProgressEventArgs args);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void ClipRetrieveErrorEvent([In(), MarshalAs(UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [In(), MarshalAs(UnmanagedType.Interface)] IClipRetrieveErrorEventArgs args);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ClipRetrieveCompleteEvent([In(), MarshalAs(UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [In(), MarshalAs(UnmanagedType.Interface)] IClipRetrieveCompleteEventArgs args);
    }
    
    /// <summary>
    /// These three delegates mirror the three ClipRetrieveEvents methods parameter for parameter.
    /// ComVisible(false) keeps them out of what COM sees, so only managed subscribers use them.
    /// </summary>
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler([In(), MarshalAs(UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [In(), MarshalAs(UnmanagedType.Interface)] IClipRetrieveCompleteEventArgs args);
    
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler([In(), MarshalAs(UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [In(), MarshalAs(UnmanagedType.Interface)] IClipRetrieveErrorEventArgs args);
    
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler([In(), MarshalAs(UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [In(), MarshalAs(UnmanagedType.Interface)] IClipRetrieveProgressEventArgs args);
    
    [Guid("396AF0F9-3A8A-4BEB-ABEA-3F182B315CB1")]
    public enum Datalifetime {
        
        DATALIFETIME_DISABLED = 0,
        
        DATALIFETIME_ENABLED_ALL_CAMERAS = 1,
        
        DATALIFETIME_ENABLED_SELECTED_CAMERAS = 2,
    }
    
    /// <summary>
    /// The two negative members, Invalid and MissingHour, sit apart from the non-negative Valid and
    /// Ambiguous, so a test of result &lt; 0 selects exactly those two. For example, a returned -2
    /// casts to MissingHour.
    /// </summary>
    [Guid("8DA68398-EB61-4CD8-BB4F-261378C268F8")]
    public enum DateTimeAmbiguityResult {
        
        DateTimeAmbiguityResult_Valid = 0,
        
        DateTimeAmbiguityResult_Ambiguous = 1,
        
        DateTimeAmbiguityResult_Invalid = -1,
        
        DateTimeAmbiguityResult_MissingHour = -2,
    }
    
    /// <summary>
    /// Values 0 to 3 are the four straight directions and 4 to 7 the diagonals, in the order
    /// listed.
    /// </summary>
    [Guid("A1520631-C188-4552-B6C9-8B371CF9D678")]
    public enum Direction {
        
        Up = 0,
        
        Down = 1,
        
        Left = 2,
        
        Right = 3,
        
        UpLeft = 4,
        
        UpRight = 5,
        
        DownLeft = 6,
        
        DownRight = 7,
    }
    
    [Guid("AA385958-8F8B-4727-9928-E1F20355817D")]
    public enum DiskStatus {
        
        DISKSTATUS_NORMAL = 0,
        
        DISKSTATUS_UNAVAILABLE = 1,
    }
    
    /// <summary>
    /// Creatable coclass: with FCanCreate and ComImport, managed code can write new
    /// FrameProviderClass(), and the runtime turns that into creating the native object by this
    /// class Guid. ClassInterfaceType.None means no class interface is generated, so callers reach
    /// members through the implemented interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CalraNia.Sdk._IFrameProviderEvents\0\0")]
    [Guid("CA7B0AA5-578D-40BF-9486-78D8A76E5188")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FrameProviderClass : IFrameProvider, FrameProvider, _IFrameProviderEvents_Event, IImageCapture {
        
        /// <summary>
        /// Takes the stream URI and a date-time, both as strings, plus a timeout, and returns the
        /// image dimensions and bytes. Height comes before width in the signature, so positional
        /// callers must not swap them. The buffer arrives as a SAFEARRAY of VT_UI1, marshaled as a
        /// System.Array whose elements are byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetSnapshot(
                    [In(), MarshalAs(UnmanagedType.BStr)] 
                    string streamUri, 
                    [In(), MarshalAs(UnmanagedType.BStr)] 
                    string dateTime, 
                    [In()] 
                    int timeout, 
                    out int imageHeight, 
                    out int imageWidth, 
                    [Out(), MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] 
                    out Array imageBuffer);
    }
    
    /// <summary>
    /// REDUCE sits at 0 below NORMAL at 1, and the three boost levels rise from 2 to 4.
    /// </summary>
    [Guid("53D8CC1B-9D9E-4AFC-A52D-228E97DA2FB9")]
    public enum GainMode {
        
        GAINMODE_REDUCE = 0,
        
        GAINMODE_NORMAL = 1,
        
        GAINMODE_BOOST_LOW = 2,
        
        GAINMODE_BOOST_MEDIUM = 3,
        
        GAINMODE_BOOST_HIGH = 4,
    }
    
    /// <summary>
    /// No InterfaceType attribute is present, so the runtime treats this as a dual interface and
    /// calls through the vtable in declaration order; reordering or inserting members shifts every
    /// later slot. COM dispatch has no overloading, which is why each overload of ConvertUTCToLocal
    /// and ConvertLocalToUTC carries its own DispId.
    /// </summary>
    [Guid("1E5A3F64-AD15-4B4D-ADA0-B3245729B745")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IADDateTime {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool GetTimeZoneNameFromIndex([In()] int tzIndex, [Out(), MarshalAs(UnmanagedType.BStr)] out string timeZoneName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool GetTimeZoneIndexFromName([In(), MarshalAs(UnmanagedType.BStr)] string timeZoneName, out int tzIndex);
        
        /// <summary>
        /// The time zone can be given either as a name string or as the integer index that
        /// GetTimeZoneIndexFromName and GetTimeZoneNameFromIndex translate between.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool ConvertUTCToLocal([In(), MarshalAs(UnmanagedType.BStr)] string timeZone, [In()] DateTime utcTime, out DateTime localTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool ConvertUTCToLocal([In()] int tzIndex, [In()] DateTime utcTime, out DateTime localTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool ConvertLocalToUTC([In(), MarshalAs(UnmanagedType.BStr)] string timeZone, [In()] DateTime localTime, out DateTime utcTime);
        
        /// <summary>
        /// The overloads with applyDaylightSavings let the caller state whether daylight saving is
        /// applied; the shorter overloads take no such flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool ConvertLocalToUTC([In(), MarshalAs(UnmanagedType.BStr)] string timeZone, [In()] DateTime localTime, out DateTime utcTime, [In()] bool applyDaylightSavings);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool ConvertLocalToUTC([In()] int tzIndex, [In()] DateTime localTime, out DateTime utcTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool ConvertLocalToUTC([In()] int tzIndex, [In()] DateTime localTime, out DateTime utcTime, [In()] bool applyDaylightSavings);
        
        /// <summary>
        /// Unlike its neighbours, this returns the name string directly rather than a bool with an
        /// out value, and it takes a UTC instant as well as the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetShortTimeZoneName([In()] int tzIndex, [In()] DateTime utcTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool GetTimeZoneIndexFromNtlxName([In(), MarshalAs(UnmanagedType.BStr)] string ntlxName, out int tzIndex);
        
        /// <summary>
        /// The parameter order here is local time first, then zone, which is the reverse of the
        /// conversion methods, and the zone can only be given by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        DateTimeAmbiguityResult IsDateTimeAmbiguous([In()] DateTime localTime, [In(), MarshalAs(UnmanagedType.BStr)] string timeZone);
    }
    
    /// <summary>
    /// FNonExtensible means the dispatch interface cannot gain members at run time. DispIds start
    /// at 2 and run in Get/Set pairs up to 19, one pair per setting. Getters return the value
    /// through an out parameter and the ResultCode reports the status. As a dual interface, its
    /// vtable follows declaration order.
    /// </summary>
    [Guid("6F004CD8-0D81-477B-B88D-17B0C2F94143")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IAlarmSetting {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        ResultCode GetAlarmRecordDuration(out int RecordDuration);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        ResultCode SetAlarmRecordDuration([In()] int RecordDuration);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        ResultCode GetAlarmRecordSensitivity(out RecordSensitivity RecordSensitivity);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        ResultCode SetAlarmRecordSensitivity([In()] RecordSensitivity RecordSensitivity);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        ResultCode GetAlarmRecordResolution(out RecordResolution RecordResolution);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        ResultCode SetAlarmRecordResolution([In()] RecordResolution RecordResolution);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        ResultCode GetAlarmRecordQuality(out RecordQuality RecordQuality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        ResultCode SetAlarmRecordQuality([In()] RecordQuality RecordQuality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        ResultCode GetAlarmLatchMessage(out bool LatchMessage);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        ResultCode SetAlarmLatchMessage([In()] bool LatchMessage);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        ResultCode GetAlarmUnitAlarmOut(out bool UnitAlarmOut);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        ResultCode SetAlarmUnitAlarmOut([In()] bool UnitAlarmOut);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        ResultCode GetAlarmDisplayMessage(out bool DisplayMessage);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        ResultCode SetAlarmDisplayMessage([In()] bool DisplayMessage);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        ResultCode GetAlarmVideoLoss(out bool VideoLoss);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        ResultCode SetAlarmVideoLoss([In()] bool VideoLoss);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        ResultCode GetAlarmMessageAlarm(out bool MessageAlarm);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        ResultCode SetAlarmMessageAlarm([In()] bool MessageAlarm);
    }
    
    /// <summary>
    /// Every member except GetAudioInputList is keyed by an audio input index. The codec members
    /// form a chain: GetAudioInputCodecId maps a codec position to an id string, and that id
    /// selects the name, MIME type and stream through the next three calls. The stream string from
    /// GetAudioInputStream is what the bit-rate and quality getters and setters take.
    /// </summary>
    [Guid("5DD1E7CC-167D-4397-BCD0-2098BC5E7E76")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IAudioInput {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        ResultCode GetAudioInputEncoder([In()] int audioinputIndex, [Out(), MarshalAs(UnmanagedType.BStr)] out string Encoder);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        ResultCode GetAudioInputEncoderIndex([In()] int audioinputIndex, out int EncoderIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        ResultCode GetAudioInputVolume([In()] int audioinputIndex, out int Volume);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        ResultCode SetAudioInputVolume([In()] int audioinputIndex, [In()] int Volume);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        ResultCode GetAudioInputCodecCount([In()] int audioinputIndex, out int CodecCount);
        
        /// <summary>
        /// The camera association comes back as a SAFEARRAY of VT_I4, read as a System.Array whose
        /// elements are int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        ResultCode GetAudioInputCameraAssociation([In()] int audioinputIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array CameraAssociation);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        ResultCode GetAudioInputCodecId([In()] int audioinputIndex, [In()] int nCodecIndex, [Out(), MarshalAs(UnmanagedType.BStr)] out string strCodecId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        ResultCode GetAudioInputCodecName([In()] int audioinputIndex, [In(), MarshalAs(UnmanagedType.BStr)] string strCodecId, [Out(), MarshalAs(UnmanagedType.BStr)] out string strCodecName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        ResultCode GetAudioInputCodecMime([In()] int audioinputIndex, [In(), MarshalAs(UnmanagedType.BStr)] string strCodecId, [Out(), MarshalAs(UnmanagedType.BStr)] out string strMime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        ResultCode GetAudioInputStream([In()] int audioinputIndex, [In(), MarshalAs(UnmanagedType.BStr)] string strCodecId, [Out(), MarshalAs(UnmanagedType.BStr)] out string strStream);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        ResultCode GetAudioInputCodecBitRate([In()] int audioinputIndex, [In(), MarshalAs(UnmanagedType.BStr)] string strStream, out int nBitRate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        ResultCode SetAudioInputCodecBitRate([In()] int audioinputIndex, [In(), MarshalAs(UnmanagedType.BStr)] string strStream, int nBitRate);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        ResultCode GetAudioInputCodecQuality([In()] int audioinputIndex, [In(), MarshalAs(UnmanagedType.BStr)] string strStream, out int nQuality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        ResultCode SetAudioInputCodecQuality([In()] int audioinputIndex, [In(), MarshalAs(UnmanagedType.BStr)] string strStream, [In()] int nQuality);
        
        /// <summary>
        /// The only member with no index parameter; the list arrives as a SAFEARRAY of VT_I4, with
        /// entries of the same int type that audioinputIndex takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        ResultCode GetAudioInputList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)][Out()] out Array audioInputList);
    }
    
    /// <summary>
    /// Both methods return a plain int rather than ResultCode, so there is no shared status enum to
    /// test here.
    /// </summary>
    [Guid("80956EB4-2617-40D5-9AAE-F971FF00D7B6")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBandwidthManager {
        
        /// <summary>
        /// The limit goes in as an int, and the result is an int with no declared meaning beyond
        /// its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int SetBandwidth([In()] int BandwidthLimit);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int GetBandwidth();
    }
}
