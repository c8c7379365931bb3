namespace CalraNia.Sdk.ControlsLib.Interface
{
    using System;
    using CalraNia.Sdk.ControlsLib.Common;

    // The library's interfaces declare the members MediaRendererV2 implements explicitly; the
    // samples call the control's public members.

    /// <summary>Pane layout, streams and the pane events of a media renderer.</summary>
    public interface IMediaManager
    {
        event EventHandler<MediaStateChangeEventArgs> MediaStateChange;
        event EventHandler<MediaManagerEventArgs> MediaPipelineError;
        event EventHandler<MediaManagerEventArgs> MediaConnectError;
        event EventHandler<MediaManagerEventArgs> MediaConnectSuccess;
        event EventHandler<MediaManagerEventArgs> MediaConnectionLost;
    }

    /// <summary>Investigator mode of the video control.</summary>
    public interface IInvestigator { }

    /// <summary>Suspending and resuming the panes' video.</summary>
    public interface IVideoSuspension { }

    /// <summary>The bandwidth limit of the video control.</summary>
    public interface IBandwidthLimiter { }

    /// <summary>Still images taken from a pane.</summary>
    public interface IStillImageCapture { }
}

namespace CalraNia.Sdk.ControlsLib
{
    using System;
    using CalraNia.Sdk.ControlsLib.Common;

    // These four share their names with the SDK's interfaces in CalraNia.Sdk. Code in namespaces
    // under CalraNia.Sdk.ControlsLib finds them here before it reaches CalraNia.Sdk (as it finds
    // IExternalInteraction); a using directive would come too late.

    /// <summary>Pan, tilt, zoom and presets by pane.</summary>
    public interface IPtz { }

    /// <summary>Synchronised streaming of several panes.</summary>
    public interface IStreaming
    {
        event EventHandler<StreamingEventArgs> StreamingStatus;
    }

    /// <summary>Overlays drawn on the panes.</summary>
    public interface IOverlay { }

    /// <summary>Playback of recorded clips.</summary>
    public interface IPlayback
    {
        event EventHandler<StreamingEventArgs> PlaybackStatus;
        event EventHandler<PlaybackEventArgs> PlaybackStatusEx;
    }
}
