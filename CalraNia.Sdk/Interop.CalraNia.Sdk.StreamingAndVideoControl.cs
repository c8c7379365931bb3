/*
 * Declares .NET views of COM interfaces so managed code can drive a native video SDK. The areas
 * covered are clip retrieval settings, storage-status notifications, live and recorded streaming,
 * playback, pane layout and audio, version lookup, and per-pane details. None of these members has
 * a managed body. The runtime forwards each call through a runtime callable wrapper to the COM
 * object, marshaling strings as BSTRs, arrays as SAFEARRAYs and bools as VARIANT_BOOLs.
 * IVideoControl.GetPaneDetails returns an IVideoPaneDetails, and IVideoControl.GetInterface
 * returns an IDispatch object that callers cast or late-bind.
 */
namespace CalraNia.Sdk {
    using System;
    
    
    /// <summary>
    /// Each GUID is the IID the runtime passes to QueryInterface when a COM object is cast to the
    /// interface, so a changed GUID makes that cast throw InvalidCastException. With no
    /// InterfaceType attribute, the interface is treated as dual. Its accessors therefore take
    /// vtable slots in declaration order, right after the seven IUnknown and IDispatch slots, and
    /// each get and set is its own slot. Reordering properties routes early-bound calls to the
    /// wrong native methods, even though late-bound callers using the DispIds still work. All five
    /// properties are read/write, so a caller fills the object in before passing it on.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9902CE58-FB0D-4A5A-A39C-9476058ED66C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRetrieveClipArgs {
        
        #region Methods
        #region Methods_Internal
        ///[PropGet, PropPut, DispId(1), Id(1)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        System.Array CameraIndices {
            // The SAFEARRAY of VT_I4 arrives as a System.Array of Int32. Cast it to int[] only
            // when it is one-dimensional and zero-based; otherwise read it through Array.GetValue
            // with its own lower bound.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            // The In marshaling copies the managed array into a new SAFEARRAY for the call and
            // copies nothing back. Later edits to the array therefore do not reach the COM object
            // until the property is set again. An array whose element type is not Int32 does not
            // match the VT_I4 subtype and is rejected by the marshaler.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)]
            set;
        }
        
        ///[PropGet, PropPut, DispId(2), Id(2)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        System.DateTime UtcStartTime {
            // The DateTime crosses as an OLE Automation DATE, which is a double count of days. Any
            // precision finer than that format holds is lost. The value read back has
            // DateTimeKind.Unspecified, so only the property name marks it as UTC.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            // Conversion to DATE ignores DateTime.Kind, so a local time is sent unchanged as if it
            // were UTC. Call ToUniversalTime before assigning. For example, 14:00 local in a zone
            // at UTC+2 should be assigned as 12:00.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        ///[PropGet, PropPut, DispId(3), Id(3)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        System.DateTime UtcEndTime {
            // This uses the same DATE marshaling as UtcStartTime. Nothing in this declaration
            // checks that the end lies after the start, so any such rule can only be enforced by
            // the COM object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            // As with UtcStartTime, convert local values to UTC first. A round trip through this
            // setter and the getter returns a DateTime with Unspecified kind, not Utc.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        ///[PropGet, PropPut, DispId(4), Id(4)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string Format {
            // The BSTR returned by the server is copied into a managed string and then freed by
            // the marshaler. A null BSTR comes back as a null string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            // A null managed string is passed as a null BSTR. The set of accepted format strings
            // is defined by the COM object, not by this declaration.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        ///[PropGet, PropPut, DispId(5), Id(5)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool GetAudio {
            // The VARIANT_BOOL is read so that any non-zero value becomes true.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
            // True is sent as VARIANT_TRUE (-1) and false as 0.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        #endregion
        #endregion
    }
    
    /// <summary>
    /// Interop interfaces in .NET do not inherit vtable slots from a base interface. For that
    /// reason, Time and Parameters from INotificationEventArgs are redeclared here with new, placed
    /// first and in the base order. Dropping or reordering them would move AlarmType into a slot
    /// that belongs to another method. The base in the declaration lets the same object be cast to
    /// INotificationEventArgs, which the runtime resolves with a separate QueryInterface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("052149DB-7917-485D-B745-46425E7F26B5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IStorageStatusNotificationEventArgs : INotificationEventArgs {
        
        #region Inherited_Methods
        #region Methods_Internal
        ///[PropGet, DispId(1), Id(1)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new System.DateTime Time {
            // Time is read-only and comes back from a DATE with Unspecified kind, so the value
            // does not say whether it is UTC or local.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        ///[PropGet, DispId(2), Id(2)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new System.Array Parameters {
            // The SAFEARRAY holds IDispatch pointers whose elements are exposed as KeyValuePair
            // objects. Enumerate the System.Array and cast each element. Because only System is
            // imported, KeyValuePair here is the non-generic type resolved in this namespace, not
            // the generic collection type.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(KeyValuePair))]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        #endregion
        #endregion
        
        #region Methods
        #region Methods_Internal
        ///[PropGet, DispId(3), Id(3)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        RecorderStorageStatus AlarmType {
            // AlarmType is the only member this interface adds. It returns a RecorderStorageStatus
            // and sits in the slot after the two redeclared inherited properties.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
        #endregion
        #endregion
    }
    
    /// <summary>
    /// None of these methods uses PreserveSig. Each ResultCode is therefore the retval of a COM
    /// method whose HRESULT the runtime checks on its own: a failing HRESULT throws COMException,
    /// while a returned ResultCode only carries what the server placed in the retval. Callers need
    /// both a catch for COMException and a check of the code. StreamingStartFrom and
    /// StreamingStartFromEx take the start time as a BSTR rather than a DateTime, so its text
    /// format is set by the server. The out values of GetStreamingStatus and
    /// GetStreamingPaneDetails are filled only when the call returns without throwing.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("F8D01696-E5A0-45F0-8E3A-22D541C7C001")]
    public interface IStreaming {
        
        #region Methods
        #region Methods_Internal
        ///[Id(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        ResultCode StreamingAddPane([System.Runtime.InteropServices.In()] int paneId);
        
        ///[Id(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ResultCode StreamingAddAllPanes();
        
        ///[Id(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ResultCode StreamingRemovePane([System.Runtime.InteropServices.In()] int paneId);
        
        ///[Id(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ResultCode StreamingRemoveAllPanes();
        
        ///[Id(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        ResultCode StreamingStartFrom([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string startTime);
        
        ///[Id(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        ResultCode StreamingStartFromEx([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string startTime, [System.Runtime.InteropServices.In()] bool startPaused);
        
        ///[Id(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        ResultCode StreamingStop();
        
        ///[Id(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        ResultCode StreamingExecute([System.Runtime.InteropServices.In()] StreamingAction action);
        
        ///[Id(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        ResultCode StreamingFrameStep([System.Runtime.InteropServices.In()] int speed);
        
        ///[Id(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        ResultCode GetStreamingStatus(out int speed, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeUTC, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeLocal, out bool isPaused);
        
        ///[Id(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        ResultCode GetStreamingPaneDetails([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array streamingPaneList, out int streamingMasterPane, out bool IsStreaming, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string timeZone);
        #endregion
        #endregion
    }
    
    /// <summary>
    /// OpenStream, OpenClip and Close take a pane id, but Play, Pause, Stop, FastForward, Reverse
    /// and FrameStep take none. The pane these act on is decided by the COM object, not by their
    /// parameters. FastForward and Reverse write a StreamingAction back through an out parameter,
    /// the same type that IStreaming.StreamingExecute accepts as input. OpenStreamEx extends
    /// OpenStream but occupies the last slot. Any new member must go after it so the existing slot
    /// positions stay put. The timeout arguments are plain ints whose unit is not stated here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("979B3C55-59C2-4D01-AE1B-D36918558006")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IStreamingPlayback {
        
        #region Methods
        #region Methods_Internal
        ///[Id(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        ResultCode OpenStream([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI, [System.Runtime.InteropServices.In()] int timeout);
        
        ///[Id(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ResultCode OpenClip([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] int streamId, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string clipLocation);
        
        ///[Id(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ResultCode Close([System.Runtime.InteropServices.In()] int paneId);
        
        ///[Id(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ResultCode Play();
        
        ///[Id(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        ResultCode Pause();
        
        ///[Id(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        ResultCode Stop();
        
        ///[Id(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        ResultCode FastForward(out StreamingAction action);
        
        ///[Id(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        ResultCode Reverse(out StreamingAction action);
        
        ///[Id(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        ResultCode FrameStep([System.Runtime.InteropServices.In()] int steps);
        
        ///[Id(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        ResultCode OpenStreamEx([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string startTime, [System.Runtime.InteropServices.In()] bool startPaused, [System.Runtime.InteropServices.In()] bool startAudio, [System.Runtime.InteropServices.In()] int timeout);
        #endregion
        #endregion
    }
    
    /// <summary>
    /// GetSdkVersionString returns the BSTR directly rather than through a ResultCode. A failure on
    /// the native side therefore surfaces only as a COMException.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("00754AF3-1F86-4045-9663-68EE15BFFE9F")]
    public interface IVersionInfo {
        
        #region Methods
        #region Methods_Internal
        ///[Id(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetSdkVersionString();
        #endregion
        #endregion
    }
    
    /// <summary>
    /// The DispIds run from 1 to 17 and then jump to 23, so a member's DispId cannot be derived
    /// from its position, even though early-bound calls still use declaration order. The out
    /// parameters of GetCurrentImageFromPaneId are the height, the width and a SAFEARRAY of VT_UI1
    /// that arrives as a byte System.Array. SetToolTipStrings copies a caller-built array of
    /// ToolTipItem IDispatch objects in. GetInterface has no ResultCode, so its failures surface as
    /// COMException, and its object result must be cast or late-bound. The SetPanePermissions
    /// parameter shares the name of its type, PanePermissions.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("270DF344-48BF-4A41-B203-20114674294D")]
    public interface IVideoControl {
        
        #region Methods
        #region Methods_Internal
        ///[Id(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        ResultCode SetPaneLayout([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string paneLayout);
        
        ///[Id(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ResultCode MediaStreamRender([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);
        
        ///[Id(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ResultCode MediaStreamRenderEx([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI, [System.Runtime.InteropServices.In()] int adminPort);
        
        ///[Id(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ResultCode MediaStreamStop([System.Runtime.InteropServices.In()] int paneId);
        
        ///[Id(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        ResultCode MediaStreamStopAll();
        
        ///[Id(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        ResultCode Resize();
        
        ///[Id(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        ResultCode GetPaneIdFromPoint([System.Runtime.InteropServices.In()] int xPos, [System.Runtime.InteropServices.In()] int yPos, out int paneId);
        
        ///[Id(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        ResultCode SetPanePermissions([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.In()] PanePermissions PanePermissions);
        
        ///[Id(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        ResultCode SuspendVideo();
        
        ///[Id(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        ResultCode ResumeVideo();
        
        ///[Id(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        ResultCode SetBandwidthLimit([System.Runtime.InteropServices.In()] int limit);
        
        ///[Id(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        ResultCode GetPaneDetails([System.Runtime.InteropServices.In()] int paneId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);
        
        ///[Id(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        ResultCode AudioStreamStart([System.Runtime.InteropServices.In()] int paneId);
        
        ///[Id(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        ResultCode AudioStreamStop();
        
        ///[Id(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        ResultCode AudioStreamPause();
        
        ///[Id(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        ResultCode AudioStreamPlay();
        
        ///[Id(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        ResultCode AudioStreamVolume([System.Runtime.InteropServices.In()] int Volume);
        
        ///[Id(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        ResultCode GetCurrentImageFromPaneId([System.Runtime.InteropServices.In()] int paneId, out int imageHeight, out int imageWidth, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        ///[Id(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        ResultCode SetToolTipStrings([System.Runtime.InteropServices.In()] int lingerTime, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ToolTipItem))] System.Array toolTips);
        
        ///[Id(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        ResultCode GetPaneAspectRatio([System.Runtime.InteropServices.In()] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);
        
        ///[Id(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        ResultCode SetWindowPosition([System.Runtime.InteropServices.In()] int Left, [System.Runtime.InteropServices.In()] int Top, [System.Runtime.InteropServices.In()] int width, [System.Runtime.InteropServices.In()] int height);
        
        ///[Id(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetInterface([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string interfaceName);
        #endregion
        #endregion
    }
    
    /// <summary>
    /// IVideoControl.GetPaneDetails hands out this interface. Each property read is a separate call
    /// into the COM object, and the wrapper caches none of the values.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("ECA45F69-47BD-4BC3-861B-F364411370A1")]
    public interface IVideoPaneDetails {
        
        #region Methods
        #region Methods_Internal
        ///[PropGet, DispId(1), Id(1)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string cameraName {
            // The BSTR is copied into a managed string, and a null BSTR reads as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        ///[PropGet, DispId(2), Id(2)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string recorderName {
            // This uses the same BSTR marshaling as cameraName and is fetched by its own COM call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        ///[PropGet, DispId(3), Id(3)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Left {
            // Together with Right, this gives the pane width. If Right is an exclusive edge as in
            // a Win32 RECT, the width is Right minus Left; for example, Left 10 and Right 330 give
            // 320.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
        
        ///[PropGet, DispId(4), Id(4)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Right {
            // Read Right alongside Left in close succession. Each read is its own call, so a
            // resize between the two reads can pair edges from different layouts.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }
        
        ///[PropGet, DispId(5), Id(5)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int Top {
            // Together with Bottom, this gives the height. Under the same exclusive-edge reading
            // as Right, Top 0 and Bottom 240 give 240.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
        
        ///[PropGet, DispId(6), Id(6)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int Bottom {
            // Bottom is fetched by a separate call, like the other edges, so the four edges are
            // not read as one atomic snapshot.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
        
        ///[PropGet, DispId(7), Id(7)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool IsVirtualZoom {
            // This is read as a VARIANT_BOOL, so any non-zero value is true. The flag and the
            // three float properties after it are separate calls and may reflect different moments
            // if the pane changes between reads.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
        }
        
        ///[PropGet, DispId(8), Id(8)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        float VirtualOriginX {
            // The float crosses as a four-byte VT_R4 and carries no unit in this declaration.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
        }
        
        ///[PropGet, DispId(9), Id(9)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        float VirtualOriginY {
            // This uses the same VT_R4 marshaling as VirtualOriginX and is fetched independently
            // of it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
        }
        
        ///[PropGet, DispId(10), Id(10)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        float VirtualZoom {
            // This is a four-byte float like the two origin values, so it cannot hold more
            // precision than single.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            get;
        }
        #endregion
        #endregion
    }
    
    /// <summary>
    /// This shares cameraName and recorderName with IVideoPaneDetails, but here they carry DispIds
    /// 2 and 3 instead of 1 and 2. Late-bound code therefore cannot reuse ids between the two
    /// interfaces. All seven properties are read-only, and each read is a separate COM call.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("BB47971C-B577-40A4-B1C9-EE0015FBB2E9")]
    public interface IVideoPaneFeature {
        
        #region Methods
        #region Methods_Internal
        ///[PropGet, DispId(1), Id(1)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int paneId {
            // This is read by its own call, so it stays fixed only for as long as the COM object
            // keeps the same pane bound to this instance.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        ///[PropGet, DispId(2), Id(2)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string cameraName {
            // The BSTR is marshaled into a managed string, and a null BSTR reads as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
        }
        
        ///[PropGet, DispId(3), Id(3)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string recorderName {
            // This uses the same BSTR marshaling as cameraName.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
        }
        
        ///[PropGet, DispId(4), Id(4)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string RecorderTimeZone {
            // The time zone comes back as a string whose format is set by the server. It is not
            // parsed into a TimeZoneInfo here, so converting it is left to the caller.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
        }
        
        ///[PropGet, DispId(5), Id(5)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool IsAudio {
            // The VARIANT_BOOL reads as true for any non-zero value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }
        
        ///[PropGet, DispId(6), Id(6)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool IsPtz {
            // This uses the same VARIANT_BOOL reading as IsAudio and is fetched on each access.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
        
        ///[PropGet, DispId(7), Id(7)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool IsStreaming {
            // The value reflects the state at the moment of the call and can change right after
            // it. Re-read it rather than caching it when later actions depend on it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
        }
        #endregion
        #endregion
    }
}
