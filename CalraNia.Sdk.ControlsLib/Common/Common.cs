namespace CalraNia.Sdk.ControlsLib.Common
{
    using System;

    /// <summary>
    /// Result of a controls library call. The success spellings all equal 0; the SDK's result codes
    /// are mapped onto these by name (MediaRendererV2.GetMediaResultCode).
    /// </summary>
    public enum MediaResultCode
    {
        Success = 0,
        SDK_SUCCESS = 0,
        OperationOK = 0,
        SDK_FAILED,
        SDK_CONTROLLIB_ERROR_UNKNOWN,
        UnknownError,
        Failure,
        ERROR_SYSTEM,
        ERROR_NO_CAMERA,
        NotImplemented,
        NotImplementedError,
        DevelopmentalError,
        VideoControlNotFound,
        SystemNotReady,
        PaneNotVisible,
        InvalidInterfaceState,
    }

    /// <summary>
    /// Overlays drawn on the panes, combined with OR. The values are the SDK's OverlayOptionsType
    /// bits (the control casts one to the other); the samples name them in three vocabularies.
    /// </summary>
    [Flags]
    public enum OverlayOptions
    {
        None = 0,
        OverlayNone = 0,
        /// <summary>Streaming controls and indicator (OverlayOptionsType_StreamingControl).</summary>
        OverlayStreamingIndicator = 1,
        StreamingIndicatorLabel = 1,
        Status = 1,
        OverlayPaneBorder = 2,
        /// <summary>Camera (PTZ) control indicator (OverlayOptionsType_CameraControl).</summary>
        OverlayPtzIndicator = 4,
        Camera = 4,
        OverlayCameraName = 8,
        CameraTitle = 8,
        OSDTitle = 8,
        OverlayRecorderName = 16,
        OverlayAudioControls = 32,
        OverlayMonitorNumber = 64,
        OSDOrderSeq = 64,
        /// <summary>Date and time (OverlayOptionsType_DateTime).</summary>
        OverlayDateTime = 128,
        Timestamp = 128,
        TimestampEnabled = 128,
        TimestampIndicatorLabel = 128,
        OSDDate = 128,
        OSDTime = 128,
        OverlayFrameRate = 256,
        FormatStateLabel = 256,
    }

    /// <summary>Which clock the pane overlay shows.</summary>
    public enum OverlayDateTimeType
    {
        Recorder,
        Local,
        Utc,
        VideoTime,
    }
}

namespace CalraNia.Sdk.ControlsLib.Common
{
    using System;

    /// <summary>Text effect of the overlay text; values as the SDK's OverlayTextEffectType.</summary>
    public enum OverlayTextEffectType
    {
    }

    /// <summary>Which camera name the overlay shows; values as the SDK's OverlayCameraNameType.</summary>
    public enum OverlayCameraNameType
    {
    }

    /// <summary>Alarm shown on a pane; values as the SDK's AlarmType.</summary>
    public enum AlarmType
    {
    }

    /// <summary>
    /// State of a pane. The SDK's MediaPaneState is mapped onto this by the name after its
    /// underscore; Paused stands for a state with no match.
    /// </summary>
    public enum MediaPaneState
    {
        Unknown,
        Disconnected,
        Connected,
        Live,
        Trick,
        Idle,
        PendingLive,
        PendingTrick,
        Retrieve,
        Playback,
        Paused
    }

    /// <summary>
    /// Audio state of the pipeline. The SDK's AudioDeviceStatus is mapped onto this by the name
    /// after its underscore; Error stands for a status with no match.
    /// </summary>
    public enum PipelineAudioNotification
    {
        AudioHardwareAvailable,
        AudioHardwareUnavailable,
        AudioChannelAvailable,
        AudioChannelUnavailable,
        NoAudioAvailable,
        Error
    }

    /// <summary>A selection drawn on a pane; this renderer keeps none.</summary>
    public class SelectionTool
    {
    }

    /// <summary>A live streaming control; this renderer hands none out.</summary>
    public class LiveStreamingControl
    {
    }

    /// <summary>A pane's event: which pane and the mapped result.</summary>
    public class MediaManagerEventArgs : EventArgs
    {
        public MediaManagerEventArgs() : this(-1, MediaResultCode.Success)
        {
        }

        public MediaManagerEventArgs(int paneId, MediaResultCode result)
        {
            PaneId = paneId;
            Result = result;
        }
        public int PaneId { get; }
        public MediaResultCode Result { get; }
    }

    public class MediaStateChangeEventArgs : MediaManagerEventArgs
    {
        public MediaStateChangeEventArgs(int paneId, MediaResultCode result, MediaPaneState state) : base(paneId, result)
        {
            State = state;
        }
        public MediaPaneState State { get; }
    }

    public class AudioNotificationEventArgs : EventArgs
    {
        public AudioNotificationEventArgs(PipelineAudioNotification notification)
        {
            Notification = notification;
        }
        public PipelineAudioNotification Notification { get; }
    }

    public class MediaPaneFeatureInfoEventArgs : EventArgs
    {
        public MediaPaneFeatureInfoEventArgs(int paneId, string cameraName, string recorderName, string recorderTimeZone, bool isAudio, bool isPtz, bool isStreaming)
        {
            PaneId = paneId;
            CameraName = cameraName;
            RecorderName = recorderName;
            RecorderTimeZone = recorderTimeZone;
            IsAudio = isAudio;
            IsPtz = isPtz;
            IsStreaming = isStreaming;
        }
        public int PaneId { get; }
        public string CameraName { get; }
        public string RecorderName { get; }
        public string RecorderTimeZone { get; }
        public bool IsAudio { get; }
        public bool IsPtz { get; }
        public bool IsStreaming { get; }
    }

    public class MouseWheelMoveEventArgs : EventArgs
    {
        public MouseWheelMoveEventArgs(int keys, int delta, int x, int y)
        {
            Keys = keys;
            Delta = delta;
            X = x;
            Y = y;
        }
        public int Keys { get; }
        public int Delta { get; }
        public int X { get; }
        public int Y { get; }
    }

    public class StreamingEventArgs : EventArgs
    {
        public StreamingEventArgs(int speed, bool isPaused)
        {
            Speed = speed;
            IsPaused = isPaused;
        }
        public int Speed { get; }
        public bool IsPaused { get; }
    }

    public class PlaybackEventArgs : EventArgs
    {
        public PlaybackEventArgs(int currentOffset, int maxOffset, int speed, bool isPaused)
        {
            CurrentOffset = currentOffset;
            MaxOffset = maxOffset;
            Speed = speed;
            IsPaused = isPaused;
        }
        public int CurrentOffset { get; }
        public int MaxOffset { get; }
        public int Speed { get; }
        public bool IsPaused { get; }
    }

    public class StreamingSelectionChangeEventArgs : EventArgs
    {
        public StreamingSelectionChangeEventArgs(bool isValidSelection, MediaResultCode result)
        {
            IsValidSelection = isValidSelection;
            Result = result;
        }
        public bool IsValidSelection { get; }
        public MediaResultCode Result { get; }
    }

    public class VirtualPresetEventArgs : EventArgs
    {
        public VirtualPresetEventArgs(int paneId, VirtualPresetItem preset)
        {
            PaneId = paneId;
            Preset = preset;
        }
        public int PaneId { get; }
        public VirtualPresetItem Preset { get; }
    }

    public class ExternalCameraPtzBeginRequestEventArgs : EventArgs
    {
        public ExternalCameraPtzBeginRequestEventArgs(VideoPtzBeginControlRequest request)
        {
            Request = request;
        }
        public VideoPtzBeginControlRequest Request { get; }
    }

    public class ExternalCameraControlActionEventArgs : EventArgs
    {
        public ExternalCameraControlActionEventArgs(VideoPtzControlAction action)
        {
            Action = action;
        }
        public VideoPtzControlAction Action { get; }
    }
}

// The renderer's files import these namespaces; the types they import from are in Common.
namespace CalraNia.Sdk.ControlsLib.Controls
{
}

namespace CalraNia.Sdk.ControlsLib.Helpers
{
}

namespace CalraNia.Sdk.ControlsLib.Utility
{
}

namespace CalraNia.Sdk.ControlsLib.Common.InteropBase
{
}

namespace CalraNia.Sdk.ControlsLib.Common.RenderHostDataConfig
{
}

namespace CalraNia.Sdk.ControlsLib.Common.VideoSearchInterface
{
}

namespace CalraNia.Sdk.ControlsLib.Common
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;

    /// <summary>
    /// Trace output of the controls library, written to System.Diagnostics.Trace, and the mapping
    /// of a caught exception to the result the caller gets.
    /// </summary>
    public class SOLRINIXControlsLibTrace
    {
        public static void WriteException(Exception ex)
        {
            System.Diagnostics.Trace.TraceError(ex.ToString());
        }

        /// <summary>
        /// A released video control gives VideoControlNotFound, a failed COM call SDK_FAILED, a
        /// cancelled or disposed control during shutdown SystemNotReady, anything else UnknownError.
        /// </summary>
        public static MediaResultCode GetExceptionResultCode(Exception ex)
        {
            if (ex is InvalidComObjectException) return MediaResultCode.VideoControlNotFound;
            if (ex is COMException) return MediaResultCode.SDK_FAILED;
            if (ex is OperationCanceledException || ex is ObjectDisposedException) return MediaResultCode.SystemNotReady;
            return MediaResultCode.UnknownError;
        }

        /// <summary>Continuation of the event tasks: traces the exception of a faulted task.</summary>
        public static void TaskComplete(Task task)
        {
            if (task.IsFaulted) WriteException(task.Exception);
        }
    }

    /// <summary>The same trace under the name the older renderer files use.</summary>
    public class ADSDKControlsLibTrace : SOLRINIXControlsLibTrace
    {
    }

    /// <summary>The result a renderer call gives when the video control is not in a usable state.</summary>
    public static class AutomationException
    {
        public const MediaResultCode IllegalState = MediaResultCode.InvalidInterfaceState;
    }

    /// <summary>A virtual preset of a pane, handed to the UI thread.</summary>
    public class PaneVirtualPresetArgs : EventArgs
    {
        public PaneVirtualPresetArgs(int paneId, VirtualPresetItem preset)
        {
            PaneId = paneId;
            Preset = preset;
        }
        public int PaneId { get; }
        public VirtualPresetItem Preset { get; }
    }
}
