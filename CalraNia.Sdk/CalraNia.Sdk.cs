/*
 * Declares COM interfaces through which managed code calls a native media component: one plays a
 * stream in a pane, one sends camera movement, preset, pattern and sequence commands, and three
 * expose read-only data for events. None of them has a managed body. The runtime wraps the native
 * object and forwards each call, matching members by their declared order for early-bound calls
 * and by DispId for IDispatch calls. No member sets PreserveSig, so each native method is treated
 * as returning an HRESULT. A failing HRESULT throws an exception, and the ResultCode comes back
 * from the trailing out-retval slot, so callers must handle both.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime queries the native object for. FDual makes the
    /// interface reachable through both its vtable and IDispatch, so inserting, removing or
    /// reordering members shifts vtable slots and breaks early-bound calls even if every DispId
    /// stays the same.
    /// </summary>
    [ComImport, Guid("02C7D650-354C-48E2-9BE5-BB823730A85B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPlayback
    {
        /// <summary>
        /// clipLocation is marshaled as a BSTR allocated for the call and freed by the marshaler
        /// afterwards; paneId and streamId are passed by value.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode MediaStreamPlayback([In] int paneId, [In] int streamId, [In, MarshalAs(UnmanagedType.BStr)] string clipLocation);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ResultCode PlaybackStartFromOffset([In] int offsetSeconds);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode PlaybackSeekToOffset([In] int offsetSeconds);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode PlaybackSeekToEnd();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        ResultCode PlaybackStop();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        ResultCode PlaybackExecute([In] StreamingAction action);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode PlaybackFrameStep([In] int speed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        ResultCode GetPlaybackMaxOffset(out int maxOffsetSeconds);
        /// <summary>
        /// All five values are filled in one round trip. The two BSTR outs become managed strings
        /// and the marshaler frees the native buffers. Under default COM marshaling, isPaused
        /// travels as a 16-bit VARIANT_BOOL rather than a 4-byte BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        ResultCode GetPlaybackStatus(out int speed, out int offsetSeconds, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetPaneSyncOffset([In] int paneId, out int offsetSeconds);
    }
    /// <summary>
    /// A ComImport interface's vtable is built only from the members written in its own body. That
    /// is why Time and Parameters are declared here at DispIds 1 and 2, ahead of the members that
    /// follow.
    /// </summary>
    [ComImport, Guid("7C1148C1-A4C0-4CDA-B318-F6F6A8E990F2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPropertyChangedNotificationEventArgs : INotificationEventArgs
    {
        /// <summary>
        /// The value arrives as an OLE Automation DATE and becomes a DateTime with no time zone
        /// attached.
        /// </summary>
        [DispId(1)]
        DateTime Time { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
            get; }
        /// <summary>
        /// The SAFEARRAY holds IDispatch pointers. SafeArrayUserDefinedSubType tells the marshaler
        /// to surface each element as KeyValuePair, so the returned Array's elements are
        /// KeyValuePair objects, not raw COM pointers.
        /// </summary>
        [DispId(2)]
        Array Parameters { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(KeyValuePair))]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            get; }
        [DispId(3)]
        string PropertyName { [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            get; }
        /// <summary>
        /// The SAFEARRAY of BSTRs becomes an Array of strings, so the value is read by index even
        /// when it holds a single element.
        /// </summary>
        [DispId(4)]
        Array PropertyValue { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            get; }
    }
    /// <summary>
    /// Follows the same layout as the property-changed interface: Time and Parameters take DispIds
    /// 1 and 2, and AlarmType follows at 3.
    /// </summary>
    [ComImport, Guid("BF09CFAB-996E-4D01-8B99-77A05AF73592"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IProtectionStatusNotificationEventArgs : INotificationEventArgs
    {
        [DispId(1)]
        DateTime Time { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        [DispId(2)]
        Array Parameters { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(KeyValuePair))]
            [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        [DispId(3)]
        RecorderProtectionStatus AlarmType { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
            get; }
    }
    /// <summary>
    /// Every method takes cameraIndex first and returns ResultCode. DispIds run from 1 through 0x29
    /// (41) with no gaps, mixing hex and decimal forms: 0x10 (16) follows 15, 20 follows 0x13 (19),
    /// and 30 follows 0x1d (29). Appending after UpdateSequence with 0x2A keeps all existing vtable
    /// slots and IDs unchanged.
    /// </summary>
    [ComImport, Guid("224EAB65-BEB7-4759-A8A6-BFAEE043C971"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPtz
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode StartSession(int cameraIndex);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode StopSession(int cameraIndex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode Flip(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        ResultCode RunPreset(int cameraIndex, int presetIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        ResultCode FocusFar(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        ResultCode FocusNear(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        ResultCode FocusStop(int cameraIndex);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode IrisAuto(int cameraIndex);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode IrisClose(int cameraIndex);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode IrisOpen(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        ResultCode IrisStop(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        ResultCode Nudge(int cameraIndex, Direction direction);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        ResultCode TrackLeft(int cameraIndex, int speed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        ResultCode TrackRight(int cameraIndex, int speed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        ResultCode TrackStop(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        ResultCode ZoomIn(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        ResultCode ZoomOut(int cameraIndex);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode ZoomStop(int cameraIndex);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode Move(int cameraIndex, int pan, int tilt, int zoom);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode MoveStop(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        ResultCode AddPreset(int cameraIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        ResultCode ClearPreset(int cameraIndex, int presetIndex);
        /// <summary>
        /// The SAFEARRAY of VT_I4 is converted into an Array of int. GetPatternList and
        /// GetSequenceList return their lists the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        ResultCode GetPresetList(int cameraIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out System.Array presetIndexList);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        ResultCode SetPreset(int cameraIndex, int presetIndex);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode CancelDefinePattern(int cameraIndex, int patternIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        ResultCode BeginDefinePattern(int cameraIndex, int patternIndex);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode EndDefinePattern(int cameraIndex, int patternIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        ResultCode GetPatternList(int cameraIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out System.Array patternIndexList);
        /// <summary>
        /// repeat comes before patternIndex here, whereas the other pattern methods put
        /// patternIndex directly after cameraIndex. The bool is marshaled as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode RunPattern(int cameraIndex, bool repeat, int patternIndex);
        /// <summary>
        /// UpdateSequence (0x29) takes the same five int arguments in the same order. A call aimed
        /// at the wrong one still compiles, because only the DispId and vtable slot differ.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode AddToSequence(int cameraIndex, int sequenceIndex, int positionIndex, int presetIndex, int dwell);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode ClearSequence(int cameraIndex, int sequenceIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        ResultCode GetSequenceList(int cameraIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out System.Array sequenceIndexList);
        /// <summary>
        /// Elements are IDispatch pointers surfaced as IntKeyValuePair. SetSequenceDetails at 0x24
        /// takes an array declared with the same element type and subtype.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetSequenceDetails(int cameraIndex, int sequenceIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IntKeyValuePair))] out System.Array sequenceDetails);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode RemoveFromSequence(int cameraIndex, int sequenceIndex, int positionIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        ResultCode RunSequence(int cameraIndex, int sequenceIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        ResultCode SetSequenceDetails(int cameraIndex, int sequenceIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IntKeyValuePair))] System.Array sequenceDetails);
        /// <summary>
        /// The out interface pointer becomes a runtime callable wrapper. That wrapper holds a COM
        /// reference to the native object until it is released or collected.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetFeatureList([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraFeatureList info);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode ConfigurationMenu(int cameraIndex);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode AddPattern(int cameraIndex, int patternIndex);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode ClearPattern(int cameraIndex, int patternIndex);
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode UpdateSequence(int cameraIndex, int sequenceIndex, int positionIndex, int presetIndex, int dwell);
    }
    /// <summary>
    /// Unlike the two notification interfaces, this one extends nothing, so CameraNumber and
    /// ErrorCode make up its entire layout.
    /// </summary>
    [ComImport, Guid("E3D46D4F-1A04-48D6-BC4C-10063DDA2B14"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPtzSessionEventArgs
    {
        [DispId(1)]
        int CameraNumber { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        /// <summary>
        /// ErrorCode is data read through a property getter. A failing value here raises no
        /// exception; only a failing HRESULT from the getter itself would.
        /// </summary>
        [DispId(2)]
        ResultCode ErrorCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            get; }
    }
}
