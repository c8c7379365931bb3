/*
 * Managed declarations of COM dual interfaces for connecting to a notification stream, controlling
 * video overlays, running and tracking media searches, inspecting and extracting clips, and
 * capturing snapshots. None of them holds code: managed code casts a COM object to one of these
 * interfaces, and the runtime forwards each call through the COM vtable. Along the way it converts
 * strings to BSTRs, arrays to SafeArrays and DateTime values to OLE Automation dates. Search
 * methods return an int, and the search event-argument interfaces each expose a SearchId of the
 * same int type that the Cancel methods take.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when it is cast to this
    /// type, so changing it makes the cast fail. For ComImport interfaces the declaration order
    /// must match the COM vtable, so reordering or inserting members calls the wrong slot.
    /// </summary>
    [ComImport, Guid("06B068BF-9B5D-4E1E-8AA1-C613C6190F8B"), 
    TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface INotificationConnection
    {
        /// <summary>
        /// Neither method returns a value beyond the HRESULT, and PreserveSig is absent, so a
        /// failing HRESULT reaches the caller as a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void ConnectNotificationStream();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void DisconnectNotificationStream();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), 
    Guid("2414CB85-AE35-45D4-89BE-F819B1E88FC6")]
    public interface INotificationEventArgs
    {
        /// <summary>
        /// DateTime crosses as an OLE Automation date, which carries no DateTimeKind, so the
        /// returned value's Kind says nothing about its zone.
        /// </summary>
        [DispId(1)]
        DateTime Time { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        /// <summary>
        /// Each element is an IDispatch pointer described by KeyValuePair as the user-defined
        /// subtype, and it arrives as a plain Array whose elements the caller must cast.
        /// </summary>
        [DispId(2)]
        Array Parameters { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(KeyValuePair))] get; }
    }

    [ComImport, Guid("5C17A566-8C7D-42B9-A8BA-ABCE4F4758DF"), 
    TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IOverlay
    {
        /// <summary>
        /// Without PreserveSig, the ResultCode is the method's retval and the HRESULT is consumed
        /// by the runtime, so a COM-level failure throws, while a ResultCode comes back as an
        /// ordinary value to inspect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode SetOverlayProperties([In] OverlayOptionsType OverlayOptionsType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ResultCode GetOverlayProperties(out OverlayOptionsType OverlayOptionsType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        ResultCode SetOverlayDateTimeType([In] OverlayDateTimeType OverlayDateTimeType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        ResultCode GetOverlayDateTimeType(out OverlayDateTimeType OverlayDateTimeType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        ResultCode SetOverlayTextEffectType([In] OverlayTextEffectType OverlayTextEffectType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        ResultCode SetOverlayCameraRecorderColor([In] int color);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        ResultCode SetOverlayDateTimeColor([In] int color);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        ResultCode SetOverlayBorderColor([In] int color);
        /// <summary>
        /// Only fontName is a BSTR, and the font id, height and weight are passed through as plain
        /// ints with no checking on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        ResultCode SetOverlayFont([In] int fontId, [In, MarshalAs(UnmanagedType.BStr)] string fontName, [In] int height, [In] int weight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        ResultCode SetOverlayCameraNameType([In] OverlayCameraNameType OverlayCameraNameType);
        /// <summary>
        /// Unlike the pane-less setters above, the pane methods from here on take a paneId first
        /// and act on that pane alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        ResultCode SetPaneOverlayProperties([In] int paneId, [In] OverlayOptionsType OverlayOptionsType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        ResultCode GetPaneOverlayProperties([In] int paneId, out OverlayOptionsType OverlayOptionsType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        ResultCode SetPaneCustomCameraName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customCameraName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        ResultCode SetPaneCustomRecorderName([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string customRecorderName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        ResultCode SetPaneMonitorId([In] int paneId, [In] int monitorId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        ResultCode SetPaneAlarmEvent([In] int paneId, [In] AlarmType AlarmType);
        /// <summary>
        /// The corner coordinates and colour are handed to COM unchanged, and HideAnalyticHitBox
        /// needs only the paneId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        ResultCode ShowAnalyticHitBox([In] int paneId, [In] float x1, [In] float y1, [In] float x2, [In] float y2, [In] int color);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        ResultCode HideAnalyticHitBox([In] int paneId);
    }

    [ComImport, Guid("089F1352-9EF5-4F84-A719-3D0B9F254F7C"), 
    TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IMediaSearch
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode CancelMotionDetectionSearch([In] int SearchId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ResultCode QuerySearchCapabilities([In] int channelNumber, out SupportedSearchTypes cameraCapabilities);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        ResultCode CancelMediaSearch([In] int SearchId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        ResultCode IsSupported([In] int channelNumber, [In] SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);
        /// <summary>
        /// Each overload is bound to its own DispId (5 to 8) and its own vtable slot, and C# picks
        /// one by argument count. The extra ints shift meaning: with seven arguments, a trailing 5
        /// is the sensitivity, but with eight arguments ending in 5 and 3, durationTime is 5 and
        /// the sensitivity is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);
        /// <summary>
        /// The UTC meaning of the two DateTime arguments rests on the caller, because the OLE date
        /// they become has no zone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int motionSensitivity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity, [In] MotionDirection MotionDirection);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        int PerformAnalyticForegroundSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        /// <summary>
        /// Only this search and the linger search take a float lingerDuration, and only this one
        /// adds an AnalyticDirection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        int PerformAnalyticDirectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] AnalyticDirection direction);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        int PerformAnalyticEnterSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        int PerformAnalyticExitSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        int PerformAnalyticLingerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);
        /// <summary>
        /// Here the duration is a float, whereas the motion searches take durationTime as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        int PerformAnalyticBackgroundSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_BOOL))] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] int change, [In] float duration);
    }

    /// <summary>
    /// The event-argument interfaces are read-only: each property has only a getter, whose DispId
    /// matches the property's.
    /// </summary>
    [ComImport, Guid("DB5CFC7C-48DD-41A5-9EEC-85D25B5D41E7"), 
    TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IMediaSearchClipFoundEventArgs
    {
        [DispId(1)]
        int CameraChannelNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        int SearchId { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// The clip start and stop times are BSTR strings rather than DateTime values, so callers
        /// must parse them, and the declaration does not fix their format.
        /// </summary>
        [DispId(3)]
        string StartDateTimeUtc { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        string StopDateTimeUtc { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The regions come back as a SafeArray of doubles, and the declaration gives no element
        /// count or grouping.
        /// </summary>
        [DispId(5)]
        Array RegionsOfInterest { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R8)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), 
    Guid("718DF0C4-17D4-42BA-8DC6-AFF123378B48")]
    public interface IMediaSearchCompleteEventArgs
    {
        [DispId(1)]
        int SearchId { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        string SearchType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), 
    Guid("3E60F59A-F005-4142-9311-E5262BE82E17")]
    public interface IMediaSearchErrorEventArgs
    {
        [DispId(1)]
        int SearchId { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// The error is a MediaSearchError value keyed by the same SearchId as the complete and
        /// progress events.
        /// </summary>
        [DispId(2)]
        MediaSearchError SearchError { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
    }

    [ComImport, Guid("8776F61C-20BF-405A-8212-7D6AB477140D"), 
    TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IMediaSearchProgressEventArgs
    {
        [DispId(1)]
        int SearchId { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        tagSearchProgressType ProgressType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        int ProgressValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
    }

    /// <summary>
    /// Unlike the interfaces above, this one lacks FNonExtensible, so its dispatch object may
    /// expose members beyond those declared here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), 
    Guid("5B57398C-7ED2-438C-9C58-26426BBB61B0")]
    public interface IMediaClipUtility
    {
        /// <summary>
        /// A bool return in a COM interface marshals by default as VARIANT_BOOL, not as a four-byte
        /// Win32 BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool LoadClip([In, MarshalAs(UnmanagedType.BStr)] string clipPath);
        /// <summary>
        /// GetClipInfo and GetClipStreamInfo take no path, so they report on whatever clip the COM
        /// object currently holds. LoadClip is the member that supplies it, while ExtractMediaClip
        /// takes its own source and destination paths. streamIds arrives as a SafeArray of
        /// four-byte ints, and GetClipStreamInfo takes a single int streamId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool GetClipInfo(out DateTime UtcStartTime, out DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_I4))] out Array streamIds);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool GetClipStreamInfo([In] int streamId, [MarshalAs(UnmanagedType.BStr)] out string Name, out bool hasAudio);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        ResultCode ExtractMediaClip([In, MarshalAs(UnmanagedType.BStr)] string clipPath, [In, MarshalAs(UnmanagedType.BStr)] string extractedPath);
    }

    /// <summary>
    /// This interface also lacks FNonExtensible, unlike the notification, overlay and search
    /// interfaces.
    /// </summary>
    [ComImport, Guid("1BA1E9D0-4BD8-4E87-A2ED-8D4AE6FBC7A0"), 
    TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IImageCapture
    {
        /// <summary>
        /// The time is passed as a BSTR string rather than a DateTime. The image comes back as a
        /// SafeArray of bytes with its height and width in separate out ints, and the units of
        /// timeout are not fixed by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode GetSnapshot([In, MarshalAs(UnmanagedType.BStr)] string streamUri, [In, MarshalAs(UnmanagedType.BStr)] string dateTime, [In] int timeout, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=(System.Runtime.InteropServices.VarEnum.VT_UI1))] out Array imageBuffer);
    }
}
