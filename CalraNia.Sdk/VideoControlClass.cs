/*
 * Wraps a native COM control, created from the CLSID in the Guid attribute, as one .NET class
 * whose members are all extern and have no managed body, so every call is forwarded by the runtime
 * to the native object. The members form groups that follow the implemented interfaces: pane
 * layout and live stream rendering, overlay settings, streaming across a set of panes, clip
 * playback, pan, tilt and zoom control, a second such interface in the Recorders namespace, a
 * single-pane open, play and close model, and per-pane external control state. Many calls take a
 * pane id to choose the target pane, and all but two members return a ResultCode from the native
 * side. Strings cross as BSTRs and lists as SAFEARRAYs, and all state, such as which panes exist
 * or stream, lives in the native object. Events arrive on the five source interfaces named in
 * ComSourceInterfaces, each paired with an _Event interface the class implements.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{

    /// <summary>Class VideoControlClass</summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("37BEA57F-131B-49C1-B6FB-6D9E78F41B19")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("CalraNia.Sdk.VideoControlEvents\0CalraNia.Sdk.StreamingEvents\0CalraNia.Sdk.PlaybackEvents\0CalraNia.Sdk.VideoPtzEvents\0CalraNia.Sdk.ExternalVideoPtzEvents\0\0")]
    public class VideoControlClass : IVideoControl, VideoControl, VideoControlEvents_Event, IOverlay, IStreaming, IPlayback, IVideoPtz, CalraNia.Sdk.Recorders.IVideoPtz2, IStreamingPlayback, IExternalInteraction, StreamingEvents_Event, PlaybackEvents_Event, VideoPtzEvents_Event, ExternalVideoPtzEvents_Event
    {
        /// <summary>
        /// Dispatch id 1 fixes this member's IDispatch identity; the layout string is passed as a
        /// BSTR and its format is checked only by the native control.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPaneLayout([In, MarshalAs(UnmanagedType.BStr)] string paneLayout);
        
        /// <summary>
        /// Forwards the pane id and the BSTR URI unchanged and hands back the native ResultCode as
        /// is; no managed code validates either value.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode MediaStreamRender([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI);
        
        /// <summary>
        /// Takes the same arguments as MediaStreamRender plus adminPort, which is forwarded as a
        /// plain int with no range check on the managed side.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode MediaStreamRenderEx([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI, [In] int adminPort);
        
        /// <summary>
        /// Targets one pane by id, while MediaStreamStopAll below takes no id, so the native
        /// control alone decides which streams that call ends.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode MediaStreamStop([In] int paneId);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode MediaStreamStopAll();

        /// <summary>
        /// Takes no size arguments; SetWindowPosition, with dispatch id 26, is the member here that
        /// passes explicit coordinates.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Resize();

        /// <summary>
        /// Hit-tests a point: x and y go in and the id of the pane found comes back in paneId, so
        /// check the ResultCode before trusting paneId, because its value on failure is set by the
        /// native side.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);

        /// <summary>
        /// The permissions value is passed as its enum type, and the native control decides what
        /// each value allows.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);

        /// <summary>
        /// SuspendVideo and ResumeVideo take no arguments, so they act on the control as a whole
        /// rather than on a single pane.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SuspendVideo();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ResumeVideo();

        /// <summary>
        /// The limit is a raw int, and its unit and the meaning of zero or negative values are
        /// decided by the native control.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetBandwidthLimit([In] int limit);

        /// <summary>
        /// Returns the details as a COM interface pointer inside a runtime-callable wrapper, so the
        /// native object stays referenced until that wrapper is released.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

        /// <summary>
        /// Only this audio call names a pane; the stop, pause, play and volume calls after it take
        /// no pane id and act on whatever audio the control holds.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode AudioStreamStart([In] int paneId);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode AudioStreamStop();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode AudioStreamPause();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode AudioStreamPlay();

        /// <summary>
        /// The volume travels as a plain int with no clamping on the managed side.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode AudioStreamVolume([In] int Volume);

        /// <summary>
        /// Copies the pane's current frame out as a SAFEARRAY of VT_UI1 bytes, with height and
        /// width in separate out values; for example a 24-byte buffer for height 2 and width 4
        /// gives 24 / (2 × 4) = 3 bytes per pixel if rows carry no padding.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth,
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);

        /// <summary>
        /// The toolTips Array must hold ToolTipItem objects, which are sent as a SAFEARRAY of
        /// IDispatch pointers, and lingerTime is forwarded as a plain int.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetToolTipStrings([In] int lingerTime, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(ToolTipItem))] Array toolTips);

        /// <summary>
        /// Returns two int offsets and two float aspect values in one call; comparing paneAspect
        /// with videoAspect shows whether the video is wider or narrower than the pane it sits in.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);

        /// <summary>
        /// Takes left, top, width and height rather than right and bottom, so a window at 100, 50
        /// sized 640 by 480 ends at x 740 and y 530.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);

        /// <summary>
        /// Looks up another interface by its name and returns it as an IDispatch object rather than
        /// a ResultCode, so cast the result to the expected interface and check it before use.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string interfaceName);
        
        /// <summary>
        /// From here on the members have no DispId attribute of their own; this set and get pair
        /// covers the control-wide overlay options, and pane-level versions taking a paneId follow
        /// later.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);
        
        /// <summary>
        /// Reads the control-wide options through an out value, whereas GetPaneOverlayProperties
        /// reads the options of a single pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);
        
        /// <summary>
        /// Colors are passed as plain ints, and the channel order packed into each int is set by
        /// the native control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayCameraRecorderColor([In] int color);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayDateTimeColor([In] int color);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayBorderColor([In] int color);
        
        /// <summary>
        /// The font id, the name as a BSTR, and the height and weight as raw ints are all forwarded
        /// without checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayFont([In] int fontId, [In, MarshalAs(UnmanagedType.BStr)] string fontName,
            [In] int height, [In] int weight);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);
        
        /// <summary>
        /// Per-pane counterpart of SetOverlayProperties, taking the same option type scoped by
        /// paneId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);
        
        /// <summary>
        /// Sets a custom camera name string for one pane; the matching recorder-name call follows
        /// with the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPaneCustomCameraName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customCameraName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPaneCustomRecorderName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customRecorderName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);

        /// <summary>
        /// The alarm type is passed by value for the chosen pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);
        
        /// <summary>
        /// The box is given by two float corner points, (x1, y1) and (x2, y2), whose coordinate
        /// space this signature does not fix, and color is an int like the overlay colors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);
       
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode HideAnalyticHitBox([In] int paneId);
        
        /// <summary>
        /// Panes join or leave the streaming set one at a time or all at once; the start, stop,
        /// execute and step calls after this take no pane id, and GetStreamingPaneDetails reports
        /// which panes are in the set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingAddPane([In] int paneId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingAddAllPanes();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingRemovePane([In] int paneId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingRemoveAllPanes();
        
        /// <summary>
        /// startTime is a BSTR rather than a DateTime, so its text format is whatever the native
        /// control parses, and StreamingStartFromEx adds a flag to start paused.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingStartFrom([In, MarshalAs(UnmanagedType.BStr)] string startTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingStartFromEx([In, MarshalAs(UnmanagedType.BStr)] string startTime, [In] bool startPaused);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingStop();

        /// <summary>
        /// StreamingAction is the same enum that PlaybackExecute takes, so one set of action values
        /// drives both streaming and clip playback.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingExecute([In] StreamingAction action);

        /// <summary>
        /// speed is a signed int whose sign and scale are interpreted by the native control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StreamingFrameStep([In] int speed);

        /// <summary>
        /// Reports speed, the current time as two BSTRs in UTC and local form, and a paused flag in
        /// one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetStreamingStatus(out int speed, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

        /// <summary>
        /// Returns the pane ids in the streaming set as a SAFEARRAY of VT_I4 values, together with
        /// the master pane id, a streaming flag and a time zone string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetStreamingPaneDetails(
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList,
            out int streamingMasterPane, out bool IsStreaming, [MarshalAs(UnmanagedType.BStr)] out string timeZone);

        /// <summary>
        /// Loads a clip into a pane, forwarding streamId and the BSTR location unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode MediaStreamPlayback([In] int paneId, [In] int streamId, [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        
        /// <summary>
        /// Offsets are whole seconds held as int, so 90 means one minute thirty seconds;
        /// GetPlaybackMaxOffset reports the largest offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PlaybackStartFromOffset([In] int offsetSeconds);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PlaybackSeekToOffset([In] int offsetSeconds);

        /// <summary>
        /// Seeks to the end without an offset argument, so the caller does not need to read
        /// GetPlaybackMaxOffset first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PlaybackSeekToEnd();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PlaybackStop();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PlaybackExecute([In] StreamingAction action);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PlaybackFrameStep([In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);

        /// <summary>
        /// Returns the same values as GetStreamingStatus plus offsetSeconds, the position in whole
        /// seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetPlaybackStatus(out int speed, out int offsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, 
            [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);

        /// <summary>
        /// Returns the sync offset of one pane in whole seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);

        /// <summary>
        /// The IVideoPtz members start here; each takes a pane id so the native control knows which
        /// pane the command is for.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StartSession([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode StopSession([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ConfigurationMenu([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Flip([In] int paneId);
	  	
	    /// <summary>
	    /// The focus, iris and zoom calls take a bool Start flag in place of the int speed that the
	    /// pan and tilt calls use.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode FocusOut([In] int paneId, [In] bool Start);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode FocusIn([In] int paneId, [In] bool Start);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode IrisAuto([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode IrisIn([In] int paneId, [In] bool Start);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode IrisOut([In] int paneId, [In] bool Start);
		
        /// <summary>
        /// Pan and tilt speeds are ints forwarded without range checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PanLeft([In] int paneId, [In] int speed);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode PanRight([In] int paneId, [In] int speed);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode TiltUp([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode TiltDown([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ZoomIn([In] int paneId, [In] bool Start);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ZoomOut([In] int paneId, [In] bool Start);
		
        /// <summary>
        /// AddPreset takes only a pane id, while the clear, run and set calls also name a presetId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode AddPreset([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ClearPreset([In] int paneId, [In] int presetId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode RunPreset([In] int paneId, [In] int presetId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPreset([In] int paneId, [In] int presetId);
		
        /// <summary>
        /// Patterns are addressed by patternId across the begin, end and cancel calls, and
        /// RunPattern adds a repeat flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode CancelDefinePattern([In] int paneId, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode BeginDefinePattern([In] int paneId, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode EndDefinePattern([In] int paneId, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode RunPattern([In] int paneId, [In] bool repeat, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode RunSequence([In] int paneId, [In] int sequenceId);
		
        /// <summary>
        /// These explicit implementations of CalraNia.Sdk.Recorders.IVideoPtz2 share names and
        /// signatures with the public members above, but they can be reached only through an
        /// IVideoPtz2 reference, and on this COM-imported class such a call goes to the native
        /// object's IVideoPtz2 interface rather than IVideoPtz.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.StartSession([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.StopSession([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.ConfigurationMenu([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.Flip([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.FocusOut([In] int paneId, [In] bool Start);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.FocusIn([In] int paneId, [In] bool Start);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.IrisAuto([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.IrisIn([In] int paneId, [In] bool Start);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.IrisOut([In] int paneId, [In] bool Start);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.PanLeft([In] int paneId, [In] int speed);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.PanRight([In] int paneId, [In] int speed);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.TiltUp([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.TiltDown([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.ZoomIn([In] int paneId, [In] bool Start);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.ZoomOut([In] int paneId, [In] bool Start);
		
        /// <summary>
        /// The preset and pattern members here match their IVideoPtz twins one to one, argument for
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.AddPreset([In] int paneId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.ClearPreset([In] int paneId, [In] int presetId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.RunPreset([In] int paneId, [In] int presetId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.SetPreset([In] int paneId, [In] int presetId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.CancelDefinePattern([In] int paneId, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.BeginDefinePattern([In] int paneId, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.EndDefinePattern([In] int paneId, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.RunPattern([In] int paneId, [In] bool repeat, [In] int patternId);
		
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ResultCode CalraNia.Sdk.Recorders.IVideoPtz2.RunSequence([In] int paneId, [In] int sequenceId);

        /// <summary>
        /// dwellTime is a raw int whose unit is set natively, and ShowPIP takes a single bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPipDwellTime([In] int dwellTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode ShowPIP([In] bool show);

        /// <summary>
        /// These diagonal counterparts of TiltUp and TiltDown take the same pane id and int speed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode TiltUpLeft([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode TiltUpRight([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode TiltDownLeft([In] int paneId, [In] int speed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode TiltDownRight([In] int paneId, [In] int speed);

        /// <summary>
        /// Passes a pane id and a controlId, both forwarded unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode MovePIP([In] int paneId, [In] int controlId);

        /// <summary>
        /// OpenStream adds an int timeout to the MediaStreamRender arguments, and the Play, Pause
        /// and Stop calls that follow take no pane id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode OpenStream([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI, [In] int timeout);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode OpenClip([In] int paneId, [In] int streamId, [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Close([In] int paneId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Play();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Pause();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Stop();

        /// <summary>
        /// FastForward and Reverse hand back a StreamingAction through an out value instead of
        /// taking one as PlaybackExecute does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode FastForward(out StreamingAction action);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Reverse(out StreamingAction action);

        /// <summary>
        /// steps is an int count, and its sign and limits are left to the native control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode FrameStep([In] int steps);

        /// <summary>
        /// Opens a stream in one step with a URI, a start time BSTR, paused and audio flags, and a
        /// timeout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode OpenStreamEx([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI,
            [In, MarshalAs(UnmanagedType.BStr)] string startTime, [In] bool startPaused, [In] bool startAudio, [In] int timeout);

        /// <summary>
        /// This set call and the get call after it store and read one pane's external control flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetPaneExternalControlState([In] int paneId, [In] bool externallyControlled);

        /// <summary>
        /// Returns the flag itself as a bool rather than a ResultCode, so the return value carries
        /// no status code to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetPaneExternalControlState([In] int paneId);

        /// <summary>
        /// virtualPresets must hold VirtualPresetItem objects, which are marshalled as a SAFEARRAY
        /// of IDispatch pointers in the same way as SetToolTipStrings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode SetVirtualPresets([In] int paneId, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(VirtualPresetItem))] Array virtualPresets);
    }
}
