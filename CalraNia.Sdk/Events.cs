/*
 * Declares the COM event plumbing of the SDK. Dispatch-only source interfaces identify each event
 * by interface GUID and DispId, and a delegate type mirrors each event's parameters. Marker _Event
 * interfaces tie the source interfaces to their event providers, and sink helpers forward
 * connection point calls to stored delegates. Clients attach handlers in one of two ways. One is
 * ComEventsHelper with a source interface GUID and a DispId, as the renderer and the samples do.
 * The other is a provider, whose sinks each hold a connection cookie. When a provider is disposed,
 * its ReleaseConnectionPoint passes its fields to one shared routine, which unadvises every
 * remaining sink under a lock on the provider.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using CalraNia.Sdk.Recorders;

    #region Source interfaces (IIDs as the event providers' Init names them)

    /// <summary>
    /// typeof(VideoControlEvents).GUID reads this Guid attribute, and ComEventsHelper.Combine finds
    /// the control's connection point by it. Because the interface is dispatch-only, the control
    /// calls sinks by DispId, so the DispId values matter and the order of the methods does not.
    /// </summary>
    [ComImport, Guid("1A1C2034-CDAF-4C2C-A983-DC6E1872AD2A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface VideoControlEvents
    {
        /// <summary>
        /// MediaRendererV2 subscribes to DispId 11 by number for MediaPaneFeatureInfo. If a DispId
        /// here were renumbered without changing that number, the handler would be routed to a
        /// different event. PreserveSig with InternalCall leaves the method bodies to the runtime.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void LeftMouseClick([In] int lPaneId, [In] int lx, [In] int ly);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void RightMouseClick([In] int paneId, [In] int x, [In] int y);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void DoubleMouseClick([In] int paneId, [In] int x, [In] int y);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void OnCreated([In] ResultCode result);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void AudioNotificationEvent([In] AudioDeviceStatus audioStatus);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void MediaStateChange([In] int paneId, [In] ResultCode result, [In] MediaPaneState paneState);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void MediaPipelineError([In] int paneId, [In] ResultCode result);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void MediaConnectError([In] int paneId, [In] ResultCode result);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void MediaConnectSuccess([In] int paneId, [In] ResultCode result);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void MediaConnectionLost([In] int paneId, [In] ResultCode result);
        /// <summary>
        /// The pane feature argument arrives as a COM interface pointer, marked explicitly with
        /// MarshalAs.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void MediaPaneFeatureInfo([In, MarshalAs(UnmanagedType.Interface)] IVideoPaneFeature args, [In] ResultCode result);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void MouseWheelMove([In] short fwKeys, [In] int zDelta, [In] int x, [In] int y);
    }

    /// <summary>
    /// DispIds 1 to 4 match the renderer's Subscribe calls for started, stopped, status and
    /// selection change, in that order.
    /// </summary>
    [ComImport, Guid("416CEAEE-1212-432C-997B-448D6B0F5DA5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface StreamingEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void StreamingStarted([In] ResultCode resRC);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void StreamingStopped([In] ResultCode resRC);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void StreamingStatus([In] int iStreamID, [In] bool bStreaming, [In] ResultCode resRC);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void StreamingSelectionChange([In] bool bCurrentSelection, [In] ResultCode resRC);
    }

    /// <summary>
    /// The renderer attaches to DispId 1, PlaybackStatus, which carries speed, offset, frame rate,
    /// a dropping-frames flag and a result code.
    /// </summary>
    [ComImport, Guid("E959BD05-8A79-47F3-BCE1-4D2634F42557"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface PlaybackEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void PlaybackStatus([In] int PlaybackSpeed, [In] int Offset, [In] int FrameRate, [In] bool DroppingFrames, [In] ResultCode Result);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void PlaybackOffsetChange([In] int Offset, [In] ResultCode Result);
    }

    /// <summary>
    /// This source interface has one event. The renderer attaches its CameraControlSession handler
    /// to it as DispId 1.
    /// </summary>
    [ComImport, Guid("69A311AE-B785-4A4B-B7C9-CB26DA474005"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface VideoPtzEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void CameraControlSession([In] int AppID, [In] ResultCode Result);
    }

    /// <summary>
    /// The AdvancedPTZ sample attaches and removes HandlePtzSessionEvent with this GUID and DispId
    /// 1. Remove can take a freshly created delegate, because delegates for the same method and
    /// target compare equal.
    /// </summary>
    [ComImport, Guid("516DE684-650A-4D58-8C57-6AD86407F093"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface PtzEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] void PtzSessionEvent([In, MarshalAs(UnmanagedType.Interface)] Recorder obj0, [In, MarshalAs(UnmanagedType.Interface)] IPtzSessionEventArgs eventArgs);
    }

    /// <summary>The frame provider's source interface raises no events.</summary>
    [ComImport, Guid("A57BD836-7253-4596-9C1B-6BAFA0DB7405"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFrameProviderEvents
    {
    }

    #endregion

    #region Delegates

    /// <summary>
    /// Each delegate lists the same parameters, in the same order and of the same types, as its
    /// source method. The arguments of a dispatched event are passed to the delegate in that order,
    /// so the two lists must stay in step.
    /// </summary>
    [ComVisible(false)] public delegate void VideoControlEvents_LeftMouseClickEventHandler(int lPaneId, int lx, int ly);
    [ComVisible(false)] public delegate void VideoControlEvents_RightMouseClickEventHandler(int paneId, int x, int y);
    [ComVisible(false)] public delegate void VideoControlEvents_DoubleMouseClickEventHandler(int paneId, int x, int y);
    [ComVisible(false)] public delegate void VideoControlEvents_OnCreatedEventHandler(ResultCode result);
    [ComVisible(false)] public delegate void VideoControlEvents_AudioNotificationEventEventHandler(AudioDeviceStatus audioStatus);
    [ComVisible(false)] public delegate void VideoControlEvents_MediaStateChangeEventHandler(int paneId, ResultCode result, MediaPaneState paneState);
    [ComVisible(false)] public delegate void VideoControlEvents_MediaPipelineErrorEventHandler(int paneId, ResultCode result);
    [ComVisible(false)] public delegate void VideoControlEvents_MediaConnectErrorEventHandler(int paneId, ResultCode result);
    [ComVisible(false)] public delegate void VideoControlEvents_MediaConnectSuccessEventHandler(int paneId, ResultCode result);
    [ComVisible(false)] public delegate void VideoControlEvents_MediaConnectionLostEventHandler(int paneId, ResultCode result);
    [ComVisible(false)] public delegate void VideoControlEvents_MediaPaneFeatureInfoEventHandler([MarshalAs(UnmanagedType.Interface)] IVideoPaneFeature args, ResultCode result);
    [ComVisible(false)] public delegate void VideoControlEvents_MouseWheelMoveEventHandler(short fwKeys, int zDelta, int x, int y);
    [ComVisible(false)] public delegate void StreamingEvents_StreamingStartedEventHandler(ResultCode resRC);
    [ComVisible(false)] public delegate void StreamingEvents_StreamingStoppedEventHandler(ResultCode resRC);
    [ComVisible(false)] public delegate void StreamingEvents_StreamingStatusEventHandler(int iStreamID, bool bStreaming, ResultCode resRC);
    [ComVisible(false)] public delegate void StreamingEvents_StreamingSelectionChangeEventHandler(bool bCurrentSelection, ResultCode resRC);
    [ComVisible(false)] public delegate void PlaybackEvents_PlaybackStatusEventHandler(int PlaybackSpeed, int Offset, int FrameRate, bool DroppingFrames, ResultCode Result);
    [ComVisible(false)] public delegate void PlaybackEvents_PlaybackOffsetChangeEventHandler(int Offset, ResultCode Result);
    [ComVisible(false)] public delegate void VideoPtzEvents_CameraControlSessionEventHandler(int AppID, ResultCode Result);
    /// <summary>
    /// Both arguments of the PTZ session event are interface pointers: the recorder and the
    /// session's event arguments.
    /// </summary>
    [ComVisible(false)] public delegate void PtzEvents_PtzSessionEventEventHandler([MarshalAs(UnmanagedType.Interface)] Recorder obj0, [MarshalAs(UnmanagedType.Interface)] IPtzSessionEventArgs eventArgs);

    #endregion

    #region _Event interfaces

    // The coclasses list these interfaces but declare no events, and the providers implement the
    // add_/remove_ accessors as plain methods, so the interfaces carry no event members. A client
    // subscribes through its RCW (ComEventsHelper) or through the providers.
    [ComEventInterface(typeof(VideoControlEvents), typeof(VideoControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoControlEvents_Event
    {
    }

    /// <summary>
    /// These markers link a source interface to the provider class that implements its add and
    /// remove accessors.
    /// </summary>
    [ComEventInterface(typeof(StreamingEvents), typeof(StreamingEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface StreamingEvents_Event
    {
    }

    [ComEventInterface(typeof(PlaybackEvents), typeof(PlaybackEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface PlaybackEvents_Event
    {
    }

    [ComEventInterface(typeof(VideoPtzEvents), typeof(VideoPtzEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoPtzEvents_Event
    {
    }

    [ComEventInterface(typeof(ExternalVideoPtzEvents), typeof(ExternalVideoPtzEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ExternalVideoPtzEvents_Event
    {
    }

    [ComEventInterface(typeof(MediaSearchEvents), typeof(MediaSearchEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface MediaSearchEvents_Event
    {
    }

    [ComEventInterface(typeof(PtzEvents), typeof(PtzEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface PtzEvents_Event
    {
    }

    [ComEventInterface(typeof(_IFrameProviderEvents), typeof(_IFrameProviderEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IFrameProviderEvents_Event
    {
    }

    /// <summary>
    /// These two carry no ComEventInterface attribute, so no provider is tied to them. The
    /// DateTimeSearch sample attaches its ClipRetrieveEvents handlers directly on the recorder
    /// through ComEventsHelper, using DispIds 1 to 3.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface NotificationEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ClipRetrieveEvents_Event
    {
    }

    #endregion

    #region Sink helpers the providers create

    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the ExternalVideoPtzEvents implementation. The
    /// connection point calls these methods on the advised sink.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class ExternalVideoPtzEvents_SinkHelper : ExternalVideoPtzEvents
    {
        /// <summary>
        /// These public fields are filled by the provider. A field stays null for every event this
        /// sink does not carry.
        /// </summary>
        public ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler m_ExternalCameraPtzBeginRequestDelegate;
        public ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler m_ExternalCameraControlActionDelegate;
        public ExternalVideoPtzEvents_AddVirtualPresetEventHandler m_AddVirtualPresetDelegate;
        public ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler m_RemoveVirtualPresetDelegate;
        public ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler m_UpdateVirtualPresetDelegate;
        public ExternalVideoPtzEvents_SetVirtualPresetEventHandler m_SetVirtualPresetDelegate;
        /// <summary>
        /// Holds the cookie of this sink's connection. EventProviderRelease reads it through the
        /// provider's lambda and passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>Each sink carries the delegate of one event; calls for the others are dropped.</summary>
        public void ExternalCameraPtzBeginRequest(VideoPtzBeginControlRequest request)
        {
            // With a null field, the method returns without doing anything.
            if (m_ExternalCameraPtzBeginRequestDelegate != null) m_ExternalCameraPtzBeginRequestDelegate(request);
        }

        public void ExternalCameraControlAction(VideoPtzControlAction action)
        {
            if (m_ExternalCameraControlActionDelegate != null) m_ExternalCameraControlActionDelegate(action);
        }

        public void AddVirtualPreset(int paneId, VirtualPresetItem preset)
        {
            if (m_AddVirtualPresetDelegate != null) m_AddVirtualPresetDelegate(paneId, preset);
        }

        public void RemoveVirtualPreset(int paneId, VirtualPresetItem preset)
        {
            if (m_RemoveVirtualPresetDelegate != null) m_RemoveVirtualPresetDelegate(paneId, preset);
        }

        public void UpdateVirtualPreset(int paneId, VirtualPresetItem preset)
        {
            if (m_UpdateVirtualPresetDelegate != null) m_UpdateVirtualPresetDelegate(paneId, preset);
        }

        public void SetVirtualPreset(int paneId, VirtualPresetItem preset)
        {
            if (m_SetVirtualPresetDelegate != null) m_SetVirtualPresetDelegate(paneId, preset);
        }

        /// <summary>
        /// The constructor is internal, so only this assembly can create sinks.
        /// </summary>
        internal ExternalVideoPtzEvents_SinkHelper()
        {
        }
    }

    /// <summary>
    /// Follows the same pattern for the four media search events. Each event passes the recorder
    /// and its own argument object.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class MediaSearchEvents_SinkHelper : MediaSearchEvents
    {
        public MediaSearchEvents_MediaSearchClipFoundEventEventHandler m_MediaSearchClipFoundEventDelegate;
        public MediaSearchEvents_MediaSearchCompleteEventEventHandler m_MediaSearchCompleteEventDelegate;
        public MediaSearchEvents_MediaSearchErrorEventEventHandler m_MediaSearchErrorEventDelegate;
        public MediaSearchEvents_MediaSearchProgressEventEventHandler m_MediaSearchProgressEventDelegate;
        /// <summary>
        /// The connection cookie, read by MediaSearchEvents_EventProvider.ReleaseConnectionPoint at
        /// release.
        /// </summary>
        public int m_dwCookie;

        /// <summary>Each sink carries the delegate of one event; calls for the others are dropped.</summary>
        public void MediaSearchClipFoundEvent(Recorder recorder, IMediaSearchClipFoundEventArgs args)
        {
            if (m_MediaSearchClipFoundEventDelegate != null) m_MediaSearchClipFoundEventDelegate(recorder, args);
        }

        public void MediaSearchCompleteEvent(Recorder recorder, IMediaSearchCompleteEventArgs args)
        {
            if (m_MediaSearchCompleteEventDelegate != null) m_MediaSearchCompleteEventDelegate(recorder, args);
        }

        public void MediaSearchErrorEvent(Recorder recorder, IMediaSearchErrorEventArgs args)
        {
            if (m_MediaSearchErrorEventDelegate != null) m_MediaSearchErrorEventDelegate(recorder, args);
        }

        public void MediaSearchProgressEvent(Recorder recorder, IMediaSearchProgressEventArgs args)
        {
            if (m_MediaSearchProgressEventDelegate != null) m_MediaSearchProgressEventDelegate(recorder, args);
        }

        internal MediaSearchEvents_SinkHelper()
        {
        }
    }

    #endregion

    #region The providers' ReleaseConnectionPoint, which their Dispose calls

    /// <summary>
    /// All eight providers share this routine. They pass a lambda for the cookie because each
    /// provider's sink helper type differs, while the ArrayList holds plain objects.
    /// </summary>
    internal static class EventProviderRelease
    {
        /// <summary>
        /// Unadvises every sink still registered and releases the connection point, leaving both
        /// fields null as the last remove does. Nothing happens when no handler was ever added.
        /// </summary>
        internal static void Release(object provider, ref IConnectionPoint connectionPoint, ref ArrayList sinkHelpers, Func<object, int> cookie)
        {
            // Locks on the provider object itself, so two releases of the same provider run one
            // after the other.
            lock (provider)
            {
                // A second release returns here, because the first one set connectionPoint to
                // null. Precondition: sinkHelpers is non-null whenever connectionPoint is.
                if (connectionPoint == null) return;
                // With two handlers attached there are two sinks. This makes two Unadvise calls,
                // each with the sink's own cookie, followed by one release of the connection
                // point.
                foreach (object sink in sinkHelpers) connectionPoint.Unadvise(cookie(sink));
                // Decrements the count of references the runtime callable wrapper holds on the
                // connection point.
                Marshal.ReleaseComObject(connectionPoint);
                // Both parameters are passed by ref, so these assignments clear the provider's own
                // m_ConnectionPoint and m_aEventSinkHelpers fields.
                connectionPoint = null;
                sinkHelpers = null;
            }
        }
    }

    internal sealed partial class VideoControlEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            // The cast in the lambda must name the sink type this provider advises. A sink of
            // another type in the list would throw InvalidCastException during release.
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((VideoControlEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class StreamingEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((StreamingEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class PlaybackEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((PlaybackEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class VideoPtzEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((VideoPtzEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class ExternalVideoPtzEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            // For this provider the sinks are the ExternalVideoPtzEvents_SinkHelper instances
            // declared above.
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((ExternalVideoPtzEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class MediaSearchEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((MediaSearchEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class PtzEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((PtzEvents_SinkHelper)s).m_dwCookie);
        }
    }

    internal sealed partial class _IFrameProviderEvents_EventProvider
    {
        private void ReleaseConnectionPoint()
        {
            // The frame provider's source interface has no events. If no handler was added, this
            // release returns at the null check.
            EventProviderRelease.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, s => ((_IFrameProviderEvents_SinkHelper)s).m_dwCookie);
        }
    }

    #endregion
}
