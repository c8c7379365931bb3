/*
 * Declares .NET views of COM types so managed code can call into a native SDK and receive its
 * callbacks. The enums carry fixed int values that must match the native side. The ComImport
 * interfaces and the one coclass describe calls that the runtime forwards to COM objects by GUID
 * and DispId. The dispatch event interfaces are paired with delegates of the same signature so
 * callers can subscribe to search and notification events. No member has a managed body, so every
 * call crosses into native code, with strings passed as BSTRs and arrays as SAFEARRAYs.
 */
namespace CalraNia.Sdk {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using CalraNia.Sdk.Recorders;

    
    /// <summary>
    /// Values are fixed at 0 and 1 because they cross to COM as plain ints, and 0 (ActualName) is
    /// what an unset field of this type holds.
    /// </summary>
    [GuidAttribute("0064005F-06F6-4F66-8801-E81B9CFDB9E3")]
    public enum OverlayCameraNameType : int {
        
        OverlayCameraNameType_ActualName = 0,
        
        OverlayCameraNameType_CustomName = 1,
    }
    
    /// <summary>
    /// LIVETOOL_NONE is 0, so a default-initialised field means no tool; the other four values
    /// travel as ints and must keep their numbers.
    /// </summary>
    [GuidAttribute("D55AED36-4070-42BF-9170-5528058A03D4")]
    public enum LiveTool : int {
        
        LIVETOOL_NONE = 0,
        
        LIVETOOL_MOTION = 1,
        
        LIVETOOL_PERIMETER = 2,
        
        LIVETOOL_LIGHT = 3,
        
        LIVETOOL_ADVSEARCH = 4,
    }

    /// <summary>
    /// The numbers are part of the COM contract. A value read back from native code is cast to this
    /// enum, so an int outside 0 to 9 still converts but matches no named member, and a switch over
    /// the members falls to its default case.
    /// </summary>
    [GuidAttribute("FABC5F01-31C1-41CA-A91B-17F33CD2DE20")]
    public enum MediaPaneState : int {
        
        MediaPaneState_Unknown = 0,
        
        MediaPaneState_Disconnected = 1,
        
        MediaPaneState_Connected = 2,
        
        MediaPaneState_Live = 3,
        
        MediaPaneState_Trick = 4,
        
        MediaPaneState_Idle = 5,
        
        MediaPaneState_PendingLive = 6,
        
        MediaPaneState_PendingTrick = 7,
        
        MediaPaneState_Retrieve = 8,
        
        MediaPaneState_Playback = 9,
    }

    /// <summary>
    /// Unlike the other enums, 0 here is not a success or empty value but ScriptError. A default
    /// MediaSearchError field therefore reads as a real error, so check that a value came from the
    /// native side before acting on it.
    /// </summary>
    [GuidAttribute("770A15C6-70B9-45E5-9A2B-9723C9582542")]
    public enum MediaSearchError : int {

        MediaSearchError_ScriptError = 0,

        MediaSearchError_XMLParseError = 1,

        MediaSearchError_ScriptNotFound = 2,

        MediaSearchError_ErrorReadingScript = 3,

        MediaSearchError_InvalidScriptArgument = 4,

        MediaSearchError_ErrorInvalidParameter = 5,

        MediaSearchError_InvalidData = 6,

        MediaSearchError_NotImplemented = 7,

        MediaSearchError_ErrorExecutingScript = 8,

        MediaSearchError_ErrorExecutingThread = 9,

        MediaSearchError_ErrorCreatingSocket = 10,

        MediaSearchError_ErrorConnectingSocket = 11,

        MediaSearchError_ErrorSendingSocket = 12,

        MediaSearchError_ErrorReceivingSocket = 13,

        MediaSearchError_ErrorClosingSocket = 14,

        MediaSearchError_ErrorCouldNotConnect = 15,

        MediaSearchError_ErrorSocketClosed = 16,

        MediaSearchError_AccessDenied = 17,

        MediaSearchError_SQLAccessFailure = 18,

        MediaSearchError_MetaDataOff = 19,

        MediaSearchError_CameraNotFound = 20,

        MediaSearchError_UnknownException = 21,
    }

    /// <summary>
    /// FDual with FDispatchable lets a caller bind either through the vtable or through IDispatch
    /// by DispId, and FNonExtensible means no members are added at run time. The flags are OR-ed
    /// and cast to Int16 because that is the type the TypeLibType constructor overload takes.
    /// </summary>
    [ComImport()]
    [GuidAttribute("4ABAF284-AFA5-486F-97D8-895C12D5D5E5")]
    [TypeLibType((System.Int16)((TypeLibTypeFlags.FNonExtensible | 
        TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    public interface IVideoPtzBeginControlRequest {
        
        /// <summary>
        /// Sole member, at DispId 2. Nineteen bools come before four ints and arguments are matched
        /// by position, so reordering parameters would shift every flag onto the wrong feature.
        /// Each bool crosses as a VARIANT_BOOL, the interop default for COM interface methods.
        /// </summary>
        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetFeatureList(
            [In()] bool IsAlarmEnable, 
            [In()] bool IsConfigMenuEnable, 
            [In()] bool IsFlipEnable, 
            [In()] bool IsFocusEnable, 
            [In()] bool IsIrisEnable, 
            [In()] bool IsPanEnable, 
            [In()] bool IsPatternEnable, 
            [In()] bool IsPresetEnable, 
            [In()] bool IsRailEnable, 
            [In()] bool IsRepeatPatternEnable, 
            [In()] bool IsSerialEnable, 
            [In()] bool IsSequenceEnable, 
            [In()] bool IsSpeedEnable, 
            [In()] bool IsTiltEnable, 
            [In()] bool IsZoomEnable, 
            [In()] bool DefineSequence, 
            [In()] bool DefinePattern, 
            [In()] bool DefinePreset, 
            [In()] bool IsNudgeEnable, 
            [In()] int MaxPattern, 
            [In()] int MaxSequence, 
            [In()] int MaxSpeed, 
            [In()] int MaxPreset);
    }
    
    /// <summary>
    /// FCanCreate makes this a creatable coclass, so new MediaClipUtilityClass() asks COM for the
    /// object registered under this GUID. ClassInterfaceType.None exposes no class interface of its
    /// own. Each extern method has no managed body: the runtime forwards the call to the native
    /// object.
    /// </summary>
    [ComImport()]
    [GuidAttribute("D869E77B-918A-4AE9-83F4-DBC186F4AFC0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MediaClipUtilityClass : IMediaClipUtility, MediaClipUtility {
        
        /// <summary>
        /// The path crosses as a BSTR and the outcome comes back as a plain bool.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool LoadClip([In()] [MarshalAs(UnmanagedType.BStr)] string clipPath);

        /// <summary>
        /// Fills seven out values in one call: two DateTime bounds named as UTC, two int offsets,
        /// two short zone names and streamIds. The SAFEARRAY subtype is VT_I4, so every element of
        /// the returned System.Array is a 32-bit int.
        /// </summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool GetClipInfo(
            out System.DateTime UtcStartTime, 
            out System.DateTime UtcEndTime, 
            out int startTimeOffset, 
            out int endTimeOffset, 
            [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, 
            [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, 
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array streamIds);

        /// <summary>
        /// streamId is a 32-bit int, the same element type as the streamIds array from GetClipInfo.
        /// The name comes back as a BSTR and hasAudio as a bool.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool GetClipStreamInfo(
            [In()] int streamId, 
            [MarshalAs(UnmanagedType.BStr)] out string Name, 
            out bool hasAudio);

        /// <summary>
        /// Unlike the three bool-returning methods, this one takes two paths as BSTRs and reports
        /// its outcome as a ResultCode.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ExtractMediaClip(
            [In()] [MarshalAs(UnmanagedType.BStr)] string clipPath, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string extractedPath);
    }

    /// <summary>
    /// Dual interface whose single method sits at DispId 8. All seven parameters are out values, so
    /// one call yields the pane id, the action, two flags and three ints rather than separate
    /// property reads.
    /// </summary>
    [ComImport()]
    [TypeLibType((System.Int16)((TypeLibTypeFlags.FNonExtensible | 
        TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [GuidAttribute("F8065D3D-E4E1-4F29-A7B9-2A0868A71AB6")]
    public interface IVideoPtzControlAction {

        [DispId(0x00000008)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetDetails(
            out int paneId, 
            out PtzAction PtzAction, 
            out bool Start, 
            out bool repeat, 
            out int Number, 
            out int speed, 
            out int OptionalSpeed);
    }

    /// <summary>
    /// A read-only pair of strings: each property has only a getter, returned as a BSTR. Being
    /// non-generic, the name does not clash with
    /// System.Collections.Generic.KeyValuePair&lt;TKey,TValue&gt;, because C# tells the two apart
    /// by generic arity.
    /// </summary>
    [ComImport()]
    [TypeLibType((System.Int16)((TypeLibTypeFlags.FNonExtensible | 
        TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [GuidAttribute("F6CD9650-A626-4816-98D0-F57813F37433")]
    public interface KeyValuePair {

        [DispId(0x00000001)]
        string Key { [DispId(0x00000001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        [DispId(0x00000002)]
        string Value { [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
    }

    /// <summary>
    /// Same shape as KeyValuePair but with int key and value at DispIds 1 and 2. Ints need no
    /// MarshalAs because they cross as 32-bit values unchanged.
    /// </summary>
    [ComImport()]
    [TypeLibType((System.Int16)((TypeLibTypeFlags.FNonExtensible | 
        TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [GuidAttribute("B09AF2E9-0DCE-49D3-89DB-28139F00350F")]
    public interface IntKeyValuePair {
        
        [DispId(0x00000001)]
        int IntKey { [DispId(0x00000001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; }
        
        [DispId(0x00000002)]
        int IntValue { [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; }
    }

    /// <summary>
    /// No values or GUID are given, so members number from 0: NotSet is 0, North 1, NorthEast 2,
    /// and on clockwise to NorthWest 8. Inserting or reordering a member shifts every later number.
    /// </summary>
    public enum MotionDirection {
        
        MotionDirection_NotSet,
        
        MotionDirection_North,
        
        MotionDirection_NorthEast,
        
        MotionDirection_East,
        
        MotionDirection_SouthEast,
        
        MotionDirection_South,
        
        MotionDirection_SouthWest,
        
        MotionDirection_West,
        
        MotionDirection_NorthWest,
    }
    
    /// <summary>
    /// Dispatch-only event source: InterfaceIsIDispatch means the native side calls these handlers
    /// through IDispatch.Invoke using DispIds 1 to 4, not vtable slots. The DispIds, not the order
    /// of declaration, are what must match.
    /// </summary>
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("D9980BDF-9848-480D-A925-9C39CFCBE65D")]
    public interface MediaSearchEvents {
        
        /// <summary>
        /// Each event passes the Recorder that raised it and an args interface specific to that
        /// event; both cross as COM interface pointers.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MediaSearchClipFoundEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchClipFoundEventArgs args);
        
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MediaSearchCompleteEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchCompleteEventArgs args);
        
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MediaSearchErrorEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchErrorEventArgs args);
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MediaSearchProgressEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchProgressEventArgs args);
    }
    
    /// <summary>
    /// The four delegates mirror the MediaSearchEvents methods parameter for parameter, so a
    /// handler of the same shape can be attached to each event. ComVisible(false) keeps them out of
    /// any type library exported to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchClipFoundEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchClipFoundEventArgs args);
    
    [ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchCompleteEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchCompleteEventArgs args);
    
    [ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchErrorEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchErrorEventArgs args);
    
    [ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchProgressEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IMediaSearchProgressEventArgs args);
    
    /// <summary>
    /// Twenty-four methods at DispIds 1 to 0x18, each taking the pane id first and returning a
    /// ResultCode. Focus, iris and zoom moves take a bool Start; pan and tilt take an int speed;
    /// presets, patterns and the sequence take an int id. IrisAuto, Flip, ConfigurationMenu,
    /// AddPreset and the two session calls take only the pane id.
    /// </summary>
    [ComImport()]
    [TypeLibType((System.Int16)((TypeLibTypeFlags.FNonExtensible | 
        TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)))]
    [GuidAttribute("50700D87-6345-4CB8-9DF0-E49C23C52A92")]
    public interface IVideoPtz {

        [DispId(0x00000001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode StartSession([In()] int paneId);

        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode StopSession([In()] int paneId);

        [DispId(0x00000003)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode ConfigurationMenu([In()] int paneId);

        [DispId(0x00000004)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode Flip([In()] int paneId);
        
        [DispId(0x00000005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode FocusOut([In()] int paneId, [In()] bool Start);

        [DispId(0x00000006)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode FocusIn([In()] int paneId, [In()] bool Start);

        [DispId(0x00000007)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode IrisAuto([In()] int paneId);

        [DispId(0x00000008)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode IrisIn([In()] int paneId, [In()] bool Start);

        [DispId(0x00000009)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode IrisOut([In()] int paneId, [In()] bool Start);

        /// <summary>
        /// Pan and tilt pass speed straight through as an int. Nothing in this declaration bounds
        /// it, so any range rule lives on the native side.
        /// </summary>
        [DispId(0x0000000a)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode PanLeft([In()] int paneId, [In()] int speed);

        [DispId(0x0000000b)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode PanRight([In()] int paneId, [In()] int speed);

        [DispId(0x0000000c)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode TiltUp([In()] int paneId, [In()] int speed);

        [DispId(0x0000000d)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode TiltDown([In()] int paneId, [In()] int speed);

        [DispId(0x0000000e)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode ZoomIn([In()] int paneId, [In()] bool Start);

        [DispId(0x0000000f)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode ZoomOut([In()] int paneId, [In()] bool Start);
        
        /// <summary>
        /// AddPreset takes no preset id, unlike ClearPreset, RunPreset and SetPreset, which each
        /// name the preset to act on.
        /// </summary>
        [DispId(0x00000010)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode AddPreset([In()] int paneId);

        [DispId(0x00000011)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode ClearPreset([In()] int paneId, [In()] int presetId);

        [DispId(0x00000012)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode RunPreset([In()] int paneId, [In()] int presetId);

        [DispId(0x00000013)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode SetPreset([In()] int paneId, [In()] int presetId);

        /// <summary>
        /// The three pattern-definition calls share a paneId, patternId shape.
        /// </summary>
        [DispId(0x00000014)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode CancelDefinePattern([In()] int paneId, [In()] int patternId);

        [DispId(0x00000015)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode BeginDefinePattern([In()] int paneId, [In()] int patternId);

        [DispId(0x00000016)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode EndDefinePattern([In()] int paneId, [In()] int patternId);

        /// <summary>
        /// RunPattern puts its repeat flag before the pattern id, so its argument order differs
        /// from the other pattern calls; swapping the arguments would not compile, since one is
        /// bool and one is int.
        /// </summary>
        [DispId(0x00000017)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode RunPattern([In()] int paneId, [In()] bool repeat, [In()] int patternId);
        
        [DispId(0x00000018)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ResultCode RunSequence([In()] int paneId, [In()] int sequenceId);
    }
    
    /// <summary>
    /// Dispatch-only source of six notifications at DispIds 1 to 6. As with MediaSearchEvents,
    /// calls arrive through IDispatch by DispId, each carrying the Recorder and an args interface
    /// for that event.
    /// </summary>
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("06EDD169-6DD9-4F0A-B869-235C3EE2C719")]
    public interface NotificationEvents {
        
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ConnectionStatusChangedEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IConnectionStatusChangedEventArgs eventArgs);
        
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RecorderStatusNotificationEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IRecorderStatusNotificationEventArgs eventArgs);

        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StorageStatusNotificationEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IStorageStatusNotificationEventArgs eventArgs);
        
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CameraNotificationEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] ICameraNotificationEventArgs eventArgs);
        
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ProtectionStatusNotificationEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IProtectionStatusNotificationEventArgs eventArgs);
        
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void PropertyChangedNotificationEvent([In()] 
            [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
            [In()] [MarshalAs(UnmanagedType.Interface)] IPropertyChangedNotificationEventArgs eventArgs);
    }
    
    /// <summary>
    /// These six delegates are declared in a different order from the NotificationEvents methods,
    /// but each matches one method by name and signature. Their order has no effect, since each is
    /// a separate type, and ComVisible(false) keeps them out of exported type libraries.
    /// </summary>
    [ComVisible(false)]
    public delegate void NotificationEvents_CameraNotificationEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] ICameraNotificationEventArgs eventArgs);
    
    [ComVisible(false)]
    public delegate void NotificationEvents_ConnectionStatusChangedEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IConnectionStatusChangedEventArgs eventArgs);
    
    [ComVisible(false)]
    public delegate void NotificationEvents_PropertyChangedNotificationEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IPropertyChangedNotificationEventArgs eventArgs);
    
    [ComVisible(false)]
    public delegate void NotificationEvents_ProtectionStatusNotificationEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IProtectionStatusNotificationEventArgs eventArgs);
    
    [ComVisible(false)]
    public delegate void NotificationEvents_RecorderStatusNotificationEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IRecorderStatusNotificationEventArgs eventArgs);
    
    [ComVisible(false)]
    public delegate void NotificationEvents_StorageStatusNotificationEventEventHandler(
        [In()] 
        [MarshalAs(UnmanagedType.Interface)] Recorder recorder, 
        [In()] [MarshalAs(UnmanagedType.Interface)] IStorageStatusNotificationEventArgs eventArgs);
}
