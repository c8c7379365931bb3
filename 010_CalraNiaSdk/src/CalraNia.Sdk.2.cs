namespace CalraNia.Sdk {
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.Guid("50700D87-6345-4CB8-9DF0-E49C23C52A92")]
    public interface IVideoPtz {
        /// <summary>
        /// Every PTZ method addresses a camera through the pane it is shown in. Each returns a
        /// ResultCode instead of throwing, so callers must check it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        ResultCode StartSession([System.Runtime.InteropServices.In()] int paneId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        ResultCode StopSession([System.Runtime.InteropServices.In()] int paneId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        ResultCode ConfigurationMenu([System.Runtime.InteropServices.In()] int paneId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        ResultCode Flip([System.Runtime.InteropServices.In()] int paneId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        ResultCode FocusOut(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] bool start);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        ResultCode FocusIn(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] bool start);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        ResultCode IrisAuto([System.Runtime.InteropServices.In()] int paneId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        ResultCode IrisIn(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] bool start);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        ResultCode IrisOut(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] bool start);
        /// <summary>
        /// Pan and tilt take a speed instead of a start flag. No range for speed is enforced in
        /// this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        ResultCode PanLeft(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int speed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        ResultCode PanRight(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int speed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        ResultCode TiltUp(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int speed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        ResultCode TiltDown(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int speed);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        ResultCode ZoomIn(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] bool start);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        ResultCode ZoomOut(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] bool start);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        ResultCode AddPreset([System.Runtime.InteropServices.In()] int paneId);
        /// <summary>
        /// presetId is supplied by the caller in ClearPreset, RunPreset and SetPreset. AddPreset
        /// takes only the pane.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        ResultCode ClearPreset(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int presetId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        ResultCode RunPreset(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int presetId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        ResultCode SetPreset(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int presetId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        ResultCode CancelDefinePattern(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int patternId);
        /// <summary>
        /// Defining a pattern is bracketed by BeginDefinePattern and either EndDefinePattern or
        /// CancelDefinePattern, each with the same paneId and patternId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        ResultCode BeginDefinePattern(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int patternId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        ResultCode EndDefinePattern(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int patternId);
        /// <summary>
        /// repeat comes before patternId here, unlike the other pattern methods. Swapping the order
        /// would break the dual vtable and the argument positions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        ResultCode RunPattern(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] bool repeat, 
                    [System.Runtime.InteropServices.In()] int patternId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        ResultCode RunSequence(
                    [System.Runtime.InteropServices.In()] int paneId, 
                    [System.Runtime.InteropServices.In()] int sequenceId);
    }

    /// <summary>
    /// A read-only int pair returned from the native side, with no setters declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.Guid("B09AF2E9-0DCE-49D3-89DB-28139F00350F")]
    public interface IntKeyValuePair {
        [System.Runtime.InteropServices.DispId(1)]
        int IntKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }
        [System.Runtime.InteropServices.DispId(2)]
        int IntValue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }
    }

    /// <summary>
    /// A read-only string pair. Both properties are marshalled as BSTR.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.Guid("F6CD9650-A626-4816-98D0-F57813F37433")]
    public interface KeyValuePair {
        [System.Runtime.InteropServices.DispId(1)]
        string Key {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        [System.Runtime.InteropServices.DispId(2)]
        string Value {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// The numeric values cross the COM boundary as plain ints, so existing values must not be
    /// renumbered in this enum or in the ones below.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D55AED36-4070-42BF-9170-5528058A03D4")]
    public enum LiveTool {
        
        LIVETOOL_NONE = 0,
        
        LIVETOOL_MOTION = 1,
        
        LIVETOOL_PERIMETER = 2,
        
        LIVETOOL_LIGHT = 3,
        
        LIVETOOL_ADVSEARCH = 4,
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("D869E77B-918A-4AE9-83F4-DBC186F4AFC0")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MediaClipUtilityClass : IMediaClipUtility, MediaClipUtility {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern bool LoadClip([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string clipPath);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern bool GetClipInfo(out System.DateTime UtcStartTime, out System.DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string startShortTimeZone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string endShortTimeZone, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array streamIds);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern bool GetClipStreamInfo([System.Runtime.InteropServices.In()] int streamId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out bool hasAudio);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern ResultCode ExtractMediaClip([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string clipPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string extractedPath);
    }

    [System.Runtime.InteropServices.Guid("FABC5F01-31C1-41CA-A91B-17F33CD2DE20")]
    public enum MediaPaneState {
        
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

    [System.Runtime.InteropServices.Guid("770A15C6-70B9-45E5-9A2B-9723C9582542")]
    public enum MediaSearchError {
        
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

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4096)))]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("D9980BDF-9848-480D-A925-9C39CFCBE65D")]
    public interface MediaSearchEvents {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void MediaSearchClipFoundEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchClipFoundEventArgs args);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void MediaSearchCompleteEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchCompleteEventArgs args);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void MediaSearchErrorEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchErrorEventArgs args);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void MediaSearchProgressEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchProgressEventArgs args);
    }

    /// <summary>
    /// These delegates are .NET-only handler types (ComVisible false). Their parameters must match
    /// the corresponding source-interface methods exactly for event wiring to succeed.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchClipFoundEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchClipFoundEventArgs args);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchCompleteEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchCompleteEventArgs args);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchErrorEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchErrorEventArgs args);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void MediaSearchEvents_MediaSearchProgressEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaSearchProgressEventArgs args);

    /// <summary>
    /// Zero means no direction. The eight compass points follow clockwise from North, 1 through 8,
    /// and are not bit flags.
    /// </summary>
    public enum MotionDirection {
        
        MotionDirection_NotSet = 0,
        
        MotionDirection_North = 1,
        
        MotionDirection_NorthEast = 2,
        
        MotionDirection_East = 3,
        
        MotionDirection_SouthEast = 4,
        
        MotionDirection_South = 5,
        
        MotionDirection_SouthWest = 6,
        
        MotionDirection_West = 7,
        
        MotionDirection_NorthWest = 8,
    }

    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4096)))]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("06EDD169-6DD9-4F0A-B869-235C3EE2C719")]
    public interface NotificationEvents {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void ConnectionStatusChangedEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IConnectionStatusChangedEventArgs eventArgs);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void RecorderStatusNotificationEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRecorderStatusNotificationEventArgs eventArgs);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void StorageStatusNotificationEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorageStatusNotificationEventArgs eventArgs);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void CameraNotificationEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICameraNotificationEventArgs eventArgs);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void ProtectionStatusNotificationEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IProtectionStatusNotificationEventArgs eventArgs);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void PropertyChangedNotificationEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPropertyChangedNotificationEventArgs eventArgs);
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_CameraNotificationEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICameraNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_ConnectionStatusChangedEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IConnectionStatusChangedEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_PropertyChangedNotificationEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPropertyChangedNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_ProtectionStatusNotificationEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IProtectionStatusNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_RecorderStatusNotificationEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRecorderStatusNotificationEventArgs eventArgs);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void NotificationEvents_StorageStatusNotificationEventEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.Recorders.Recorder recorder, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorageStatusNotificationEventArgs eventArgs);

    /// <summary>
    /// This enum, OverlayDateTimeType and OverlayTextEffectType each choose one variant of an
    /// overlay element, not a combinable set.
    /// </summary>
    [System.Runtime.InteropServices.Guid("0064005F-06F6-4F66-8801-E81B9CFDB9E3")]
    public enum OverlayCameraNameType {
        
        OverlayCameraNameType_ActualName = 0,
        
        OverlayCameraNameType_CustomName = 1,
    }

    [System.Runtime.InteropServices.Guid("19943D11-A735-433D-905C-549D5520F25F")]
    public enum OverlayDateTimeType {
        
        OverlayDateTimeType_RecorderTime = 0,
        
        OverlayDateTimeType_LocalTime = 1,
        
        OverlayDateTimeType_UtcTime = 2,
    }

    /// <summary>
    /// Apart from None, the values are distinct powers of two, so overlay options are combined with
    /// bitwise OR. A new member must take the next unused bit (4096) or it will alias an existing
    /// option.
    /// </summary>
    [System.Runtime.InteropServices.Guid("52CC2126-5870-466F-8A95-C7F592ED051E")]
    public enum OverlayOptionsType {
        
        OverlayOptionsType_None = 0,
        
        OverlayOptionsType_StreamingControl = 1,
        
        OverlayOptionsType_PaneBorder = 2,
        
        OverlayOptionsType_CameraControl = 4,
        
        OverlayOptionsType_CameraName = 8,
        
        OverlayOptionsType_RecorderName = 16,
        
        OverlayOptionsType_LiveAudio = 32,
        
        OverlayOptionsType_MonitorId = 64,
        
        OverlayOptionsType_DateTime = 128,
        
        OverlayOptionsType_FrameRate = 256,
        
        OverlayOptionsType_Alarm = 512,
        
        OverlayOptionsType_Highlight = 1024,
        
        OverlayOptionsType_Bandwidth = 2048,
    }

    [System.Runtime.InteropServices.Guid("3528CE26-5875-4A3F-BAF9-90ED3CAC072A")]
    public enum OverlayTextEffectType {
        
        OverlayTextEffectType_None = 0,
        
        OverlayTextEffectType_DropShadowEffect = 1,
    }

    /// <summary>
    /// Every member except the two composites is a distinct power of two, so permissions combine
    /// with bitwise OR and are tested with AND. There is no [Flags] attribute, so ToString on a
    /// combined value prints the bare number rather than member names.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A0A9C7BE-2C59-4E15-8135-598F4B17168F")]
    public enum PanePermissions {
        
        PanePermissions_None = 0,
        
        PanePermissions_LiveAudio = 1,
        
        PanePermissions_StreamingPlayback = 2,
        
        PanePermissions_DomeFeature = 4,
        
        PanePermissions_DomeProgramming = 8,
        
        PanePermissions_DomePan = 16,
        
        PanePermissions_DomeTilt = 32,
        
        PanePermissions_DomeZoom = 64,
        
        PanePermissions_DomeFocus = 128,
        
        PanePermissions_DomeIris = 256,
        
        PanePermissions_DomePreset = 512,
        
        PanePermissions_DomePattern = 1024,
        
        PanePermissions_DomeSequence = 2048,
        
        PanePermissions_DomeModifyPreset = 4096,
        
        PanePermissions_DomeModifyPattern = 8192,
        
        PanePermissions_DomeModifySequence = 16384,
        
        /// <summary>
        /// Equals the sum of DomeFeature, DomePan, DomeTilt, DomeZoom, DomeFocus, DomeIris,
        /// DomePreset, DomePattern and DomeSequence (4+16+32+64+128+256+512+1024+2048 = 4084). It
        /// leaves out LiveAudio, StreamingPlayback, DomeProgramming and every Modify bit, so adding
        /// a new run flag means recomputing this sum.
        /// </summary>
        PanePermissions_AllDomeRun = 4084,
        
        /// <summary>
        /// Equals DomeProgramming plus the three Modify bits (8+4096+8192+16384 = 28680). It does
        /// not include AllDomeRun, so a caller granting full dome control has to OR both composites
        /// together.
        /// </summary>
        PanePermissions_AllDomeModify = 28680,
    }
}
