/*
 * Exposes a COM video control to managed code as a runtime-backed class whose methods have no
 * managed bodies, so every call is routed by the runtime to the underlying COM object. One type
 * gathers pane layout and live rendering, overlay styling, multi-pane streaming, clip playback,
 * camera movement and preset calls, plus four event interfaces the control raises. Pane-level
 * calls share one integer pane id, which GetPaneIdFromPoint can supply from a screen point, so the
 * same id links rendering, overlay, streaming, playback and camera calls. Every member except
 * GetInterface returns a ResultCode.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with a Guid means `new VideoControlClass()` creates the COM class registered under
    /// that CLSID, so creation fails unless that class is registered on the machine.
    /// ClassInterfaceType.None exposes members only through the implemented interfaces. The
    /// ComSourceInterfaces string names four outgoing event interfaces, each name ended by a null
    /// character and the list ended by a second null. The TypeLibType flags FControl and FCanCreate
    /// mark the type as a creatable control.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces(
        "CalraNia.Sdk.VideoControlEvents\0CalraNia.Sdk.StreamingEvents\0CalraNia.Sdk.PlaybackEvents\0CalraNia.Sdk.VideoPtzEvents\0\0"
    )]
    [Guid("37BEA57F-131B-49C1-B6FB-6D9E78F41B19")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    public class VideoControlClass :
        IVideoControl,
        VideoControl,
        VideoControlEvents_Event,
        IOverlay,
        IStreaming,
        IPlayback,
        IVideoPtz,
        IStreamingPlayback,
        StreamingEvents_Event,
        PlaybackEvents_Event,
        VideoPtzEvents_Event
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means the runtime supplies the body. DispId
        /// sets the dispatch identifier used by IDispatch late binding, and late-bound callers
        /// depend on it staying the same. The members up to GetInterface use ids 1 to 17 and 23 to
        /// 27. The layout is passed as a BSTR whose format the control decides.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPaneLayout(
            [In] [MarshalAs(UnmanagedType.BStr)] string paneLayout
        );

        /// <summary>
        /// Takes the pane id first and the media URI second as a BSTR. Marshaling passes the URI
        /// text unchanged, so its format is decided by the COM control.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode MediaStreamRender(
            [In] int paneId,
            [In] [MarshalAs(UnmanagedType.BStr)] string mediaURI
        );

        /// <summary>
        /// Same as MediaStreamRender with an int adminPort appended as the third argument, keeping
        /// the order pane id, URI, port.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode MediaStreamRenderEx(
            [In] int paneId,
            [In] [MarshalAs(UnmanagedType.BStr)] string mediaURI,
            [In] int adminPort
        );

        /// <summary>
        /// Acts on one pane given by id, while MediaStreamStopAll below takes no id.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode MediaStreamStop([In] int paneId);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode MediaStreamStopAll();

        /// <summary>
        /// Takes no size arguments. SetWindowPosition is the member that passes an explicit left,
        /// top, width and height.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode Resize();

        /// <summary>
        /// The pane id comes back through the out parameter because the return value carries the
        /// ResultCode, so a caller reads both. The x and y coordinates go in as two plain ints.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPaneIdFromPoint(
            [In] int xPos,
            [In] int yPos,
            out int paneId
        );

        /// <summary>
        /// The second parameter has the same name as its enum type, PanePermissions, and is passed
        /// by value with the pane id first.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPanePermissions(
            [In] int paneId,
            [In] PanePermissions PanePermissions
        );

        /// <summary>
        /// SuspendVideo and ResumeVideo take no arguments and form a pair acting on the whole
        /// control rather than on one pane.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SuspendVideo();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode ResumeVideo();

        /// <summary>
        /// The limit is a plain int whose unit this declaration does not fix.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetBandwidthLimit([In] int limit);

        /// <summary>
        /// The details arrive as a COM interface pointer marshaled to IVideoPaneDetails. The
        /// wrapper holds a COM reference until Marshal.ReleaseComObject is called or it is
        /// collected.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPaneDetails(
            [In] int paneId,
            [Out] [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails
        );

        /// <summary>
        /// Only AudioStreamStart names a pane. Stop, Pause, Play and Volume below take no pane id.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode AudioStreamStart([In] int paneId);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode AudioStreamStop();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode AudioStreamPause();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode AudioStreamPlay();

        /// <summary>
        /// The volume is a single int, declared with a capitalized parameter name.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode AudioStreamVolume([In] int Volume);

        /// <summary>
        /// Height comes out before width, which is easy to swap at the call site. The image bytes
        /// arrive as a SAFEARRAY of VT_UI1 typed as System.Array with byte elements, and a
        /// one-dimensional zero-based result can be cast to byte[].
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCurrentImageFromPaneId(
            [In] int paneId,
            out int imageHeight,
            out int imageWidth,
            [Out]
            [MarshalAs(
                UnmanagedType.SafeArray,
                SafeArraySubType = VarEnum.VT_UI1
            )]
                out Array imageBuffer
        );

        /// <summary>
        /// Sends a linger time plus a SAFEARRAY of VT_DISPATCH. SafeArrayUserDefinedSubType tells
        /// the marshaler that each element is a ToolTipItem, so the array passed in should hold
        /// ToolTipItem objects.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetToolTipStrings(
            [In] int lingerTime,
            [In]
            [MarshalAs(
                UnmanagedType.SafeArray,
                SafeArraySubType = VarEnum.VT_DISPATCH,
                SafeArrayUserDefinedSubType = typeof(ToolTipItem)
            )] Array toolTips
        );

        /// <summary>
        /// Reports four values through out parameters: an integer x and y offset and two float
        /// aspect values, one for the pane and one for the video.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPaneAspectRatio(
            [In] int paneId,
            out int offsetX,
            out int offsetY,
            out float paneAspect,
            out float videoAspect
        );

        /// <summary>
        /// Arguments run left, top, width, height. Left and Top are capitalized parameter names,
        /// which matters only for named arguments.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetWindowPosition(
            [In] int Left,
            [In] int Top,
            [In] int width,
            [In] int height
        );

        /// <summary>
        /// Unlike every other member, returns an object marshaled as IDispatch instead of a
        /// ResultCode, looked up by an interface name string. Callers cast the result or use late
        /// binding on it.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetInterface([In] [MarshalAs(UnmanagedType.BStr)] string interfaceName);

        /// <summary>
        /// From here to the end no member carries a DispId attribute. Overlay options are set and
        /// read control-wide with this pair; SetPaneOverlayProperties below is the per-pane form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayProperties(
            [In] OverlayOptionsType OverlayOptionsType
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);

        /// <summary>
        /// Set and Get pair for the date-time overlay style, using the OverlayDateTimeType enum in
        /// both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayDateTimeType(
            [In] OverlayDateTimeType OverlayDateTimeType
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);

        /// <summary>
        /// Text effect has only a setter here; no matching getter is declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayTextEffectType(
            [In] OverlayTextEffectType OverlayTextEffectType
        );

        /// <summary>
        /// Each of the three overlay color setters takes one int color whose encoding the control
        /// decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayCameraRecorderColor([In] int color);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayDateTimeColor([In] int color);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayBorderColor([In] int color);

        /// <summary>
        /// The fontId chooses which overlay font is changed. The name goes as a BSTR followed by an
        /// int height and an int weight.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayFont(
            [In] int fontId,
            [In] [MarshalAs(UnmanagedType.BStr)] string fontName,
            [In] int height,
            [In] int weight
        );

        /// <summary>
        /// Camera-name display style is set control-wide through its enum; per-pane names use
        /// SetPaneCustomCameraName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetOverlayCameraNameType(
            [In] OverlayCameraNameType OverlayCameraNameType
        );

        /// <summary>
        /// Per-pane form of SetOverlayProperties and GetOverlayProperties: same OverlayOptionsType,
        /// with the pane id added as the first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPaneOverlayProperties(
            [In] int paneId,
            [In] OverlayOptionsType OverlayOptionsType
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPaneOverlayProperties(
            [In] int paneId,
            out OverlayOptionsType OverlayOptionsType
        );

        /// <summary>
        /// Custom camera and recorder names are set per pane as BSTR text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPaneCustomCameraName(
            [In] int paneId,
            [In] [MarshalAs(UnmanagedType.BStr)] string customCameraName
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPaneCustomRecorderName(
            [In] int paneId,
            [In] [MarshalAs(UnmanagedType.BStr)] string customRecorderName
        );

        /// <summary>
        /// Associates a pane with an integer monitor id; both arguments are plain ints, pane first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);

        /// <summary>
        /// Passes an AlarmType enum value for the pane; the parameter name repeats the type name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);

        /// <summary>
        /// The box is given by two corner points (x1, y1) and (x2, y2) as floats plus an int color.
        /// HideAnalyticHitBox takes only the pane id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode ShowAnalyticHitBox(
            [In] int paneId,
            [In] float x1,
            [In] float y1,
            [In] float x2,
            [In] float y2,
            [In] int color
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode HideAnalyticHitBox([In] int paneId);

        /// <summary>
        /// Panes join or leave the streaming set one at a time by id, or all at once with the
        /// no-argument forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingAddPane([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingAddAllPanes();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingRemovePane([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingRemoveAllPanes();

        /// <summary>
        /// The start time is a BSTR string, so its date format is not checked on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingStartFrom(
            [In] [MarshalAs(UnmanagedType.BStr)] string startTime
        );

        /// <summary>
        /// Adds a startPaused flag to StreamingStartFrom, with the time string still first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingStartFromEx(
            [In] [MarshalAs(UnmanagedType.BStr)] string startTime,
            [In] bool startPaused
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingStop();

        /// <summary>
        /// StreamingAction is the same enum taken by PlaybackExecute and returned by FastForward
        /// and Reverse.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingExecute([In] StreamingAction action);

        /// <summary>
        /// The speed is a plain int for stepping frames across the streaming set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StreamingFrameStep([In] int speed);

        /// <summary>
        /// Returns four values: the speed, the current time as separate UTC and local strings, and
        /// a paused flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetStreamingStatus(
            out int speed,
            [Out] [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC,
            [Out] [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal,
            out bool isPaused
        );

        /// <summary>
        /// Pane ids come back as a SAFEARRAY of VT_I4, typed as Array with int elements. It also
        /// returns the master pane id, whether streaming is active, and a time zone string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetStreamingPaneDetails(
            [Out]
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
                out Array streamingPaneList,
            out int streamingMasterPane,
            out bool IsStreaming,
            [Out] [MarshalAs(UnmanagedType.BStr)] out string timeZone
        );

        /// <summary>
        /// Takes the same pane id, stream id and clip location shape as OpenClip below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode MediaStreamPlayback(
            [In] int paneId,
            [In] int streamId,
            [In] [MarshalAs(UnmanagedType.BStr)] string clipLocation
        );

        /// <summary>
        /// Start and seek both take an int offset. GetPlaybackMaxOffset returns the largest offset,
        /// so a caller can read it first to bound these values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PlaybackStartFromOffset([In] int offsetSeconds);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PlaybackSeekToOffset([In] int offsetSeconds);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PlaybackSeekToEnd();

        /// <summary>
        /// PlaybackStop takes no pane id, unlike MediaStreamPlayback which opened the clip on one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PlaybackStop();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PlaybackExecute([In] StreamingAction action);

        /// <summary>
        /// Frame stepping during playback takes an int speed, like StreamingFrameStep.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PlaybackFrameStep([In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);

        /// <summary>
        /// Like GetStreamingStatus, but also returns the current playback offset between the speed
        /// and the time strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPlaybackStatus(
            out int speed,
            out int offsetSeconds,
            [Out] [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC,
            [Out] [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal,
            out bool isPaused
        );

        /// <summary>
        /// Reads one pane's sync offset through an out int, with the ResultCode as the return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);

        /// <summary>
        /// Start and stop a session on one pane by id; both take only that id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StartSession([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StopSession([In] int paneId);

        /// <summary>
        /// ConfigurationMenu and Flip take only the pane id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode ConfigurationMenu([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode Flip([In] int paneId);

        /// <summary>
        /// Focus, iris and zoom movement calls take a pane id and a bool start flag, while pan and
        /// tilt take an int speed instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode FocusOut([In] int paneId, [In] bool start);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode FocusIn([In] int paneId, [In] bool start);

        /// <summary>
        /// IrisAuto takes only the pane id, with no start flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode IrisAuto([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode IrisIn([In] int paneId, [In] bool start);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode IrisOut([In] int paneId, [In] bool start);

        /// <summary>
        /// Pan and tilt in each direction take the pane id first and an int speed second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PanLeft([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode PanRight([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode TiltUp([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode TiltDown([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode ZoomIn([In] int paneId, [In] bool start);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode ZoomOut([In] int paneId, [In] bool start);

        /// <summary>
        /// AddPreset takes only the pane id, while ClearPreset, RunPreset and SetPreset also take a
        /// preset id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode AddPreset([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode ClearPreset([In] int paneId, [In] int presetId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode RunPreset([In] int paneId, [In] int presetId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode SetPreset([In] int paneId, [In] int presetId);

        /// <summary>
        /// Cancel, Begin and End of pattern definition all take the same pane id and pattern id
        /// pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode CancelDefinePattern([In] int paneId, [In] int patternId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode BeginDefinePattern([In] int paneId, [In] int patternId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode EndDefinePattern([In] int paneId, [In] int patternId);

        /// <summary>
        /// The bool repeat sits between the two ints, so the argument order is pane id, repeat,
        /// pattern id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode RunPattern([In] int paneId, [In] bool repeat, [In] int patternId);

        /// <summary>
        /// Runs a sequence chosen by an int id on the given pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode RunSequence([In] int paneId, [In] int sequenceId);

        /// <summary>
        /// Takes a pane id, a media URI as BSTR, and an int timeout last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode OpenStream(
            [In] int paneId,
            [In] [MarshalAs(UnmanagedType.BStr)] string mediaURI,
            [In] int timeout
        );

        /// <summary>
        /// Argument shape matches MediaStreamPlayback: pane id, stream id, then the clip location
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode OpenClip(
            [In] int paneId,
            [In] int streamId,
            [In] [MarshalAs(UnmanagedType.BStr)] string clipLocation
        );

        /// <summary>
        /// Close takes a pane id, while Play, Pause, Stop and FrameStep below take none.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode Close([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode Play();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode Pause();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode Stop();

        /// <summary>
        /// FastForward and Reverse return a StreamingAction through an out parameter, whereas
        /// StreamingExecute and PlaybackExecute take one as input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode FastForward(out StreamingAction action);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode Reverse(out StreamingAction action);

        /// <summary>
        /// FrameStep takes a step count as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode FrameStep([In] int steps);

        /// <summary>
        /// Extends OpenStream with a start time string and flags for starting paused and starting
        /// audio, keeping the pane id first and the timeout last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode OpenStreamEx(
            [In] int paneId,
            [In] [MarshalAs(UnmanagedType.BStr)] string mediaURI,
            [In] [MarshalAs(UnmanagedType.BStr)] string startTime,
            [In] bool startPaused,
            [In] bool startAudio,
            [In] int timeout
        );
    }
}
