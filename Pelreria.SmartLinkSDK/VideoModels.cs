using System.Collections.Generic;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// The Cameras of a VideoPlayback: {"Camera":[{"POSITION":..,"CAMERANUMBER":..}]}.
    /// </summary>
    public class CamerasList
    {
        public List<Camera> Camera { get; set; }
    }

    /// <summary>
    /// A camera as the REST service edits it, and as a position in a video playback.
    /// </summary>
    public class Camera
    {
        public string CameraID { get; set; }
        public string Position { get; set; }
        public string CameraNumber { get; set; }
        public string Description { get; set; }
        public string DVRID { get; set; }
        public PresetsList Presets { get; set; }
        public SequencesList Sequences { get; set; }
    }

    /// <summary>
    /// A camera as GETDISPLAYCAMERA returns it.
    /// </summary>
    public class DisplayCamera
    {
        public string CameraID { get; set; }
        public string Description { get; set; }
        public string DVRID { get; set; }
        public PresetsList Presets { get; set; }
        public SequencesList Sequences { get; set; }
    }

    /// <summary>
    /// A video view as GETDISPLAYVIDEOVIEW returns it, its positions gathered under Views.
    /// </summary>
    public class DisplayVideoView
    {
        public string VideoViewID { get; set; }
        public string Description { get; set; }
        public DisplayViewsList Views { get; set; }
    }

    public class DisplayViewsList
    {
        public List<DisplayView> DisplayView { get; set; }
    }

    public class DisplayView
    {
        public string Position { get; set; }
        public string CameraID { get; set; }
    }

    /// <summary>
    /// A recorder and its cameras as GETDVRCAMERADETAILS returns them.
    /// </summary>
    public class DVRDetails
    {
        public string DVRID { get; set; }
        public string Description { get; set; }
        public string Brand { get; set; }
        public CameraDetailsList Cameras { get; set; }
    }

    public class DVRDetailsList
    {
        public List<DVRDetails> DVRDetails { get; set; }
    }

    public class CameraDetailsList
    {
        public List<CameraDetails> CameraDetails { get; set; }
    }

    public class CameraDetails
    {
        public string CameraID { get; set; }
        public PresetsList Presets { get; set; }
        public SequencesList Sequences { get; set; }
    }

    public class PresetsList
    {
        public List<Preset> Preset { get; set; }
    }

    public class Preset
    {
        public string PresetIndex { get; set; }
        public string PresetDescription { get; set; }
    }

    public class SequencesList
    {
        public List<Sequence> Sequence { get; set; }
    }

    public class Sequence
    {
        public string SequenceIndex { get; set; }
        public string SequenceDescription { get; set; }
    }

    /// <summary>
    /// The playbacks of an event video record as GETEVENTVIDEOPLAYBACK returns them.
    /// </summary>
    public class EventVideoPlayback
    {
        public string VideoRecordID { get; set; }
        public VideoPlaybacksList VideoPlaybacks { get; set; }
    }

    public class VideoPlaybacksList
    {
        public List<VideoPlayback> VideoPlayback { get; set; }
    }
}
