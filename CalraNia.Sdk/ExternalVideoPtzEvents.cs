/*
 * Declares a dispatch-only COM event interface for PTZ begin requests, camera control actions and
 * virtual preset changes, plus one delegate per event with a matching signature. Because the
 * interface is IDispatch-only, each call is resolved by its DispId, so those numbers, not method
 * names or order, must stay aligned with the event source. The preset events all carry a pane id
 * with the preset item, while the two camera events carry only their request or action object.
 */
namespace CalraNia.Sdk;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("90AA0894-5D10-4772-A662-BC461B915C11")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface ExternalVideoPtzEvents
{
    [DispId(1)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void ExternalCameraPtzBeginRequest([MarshalAs(UnmanagedType.Interface)] VideoPtzBeginControlRequest request);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void ExternalCameraControlAction([MarshalAs(UnmanagedType.Interface)] VideoPtzControlAction action);

    /// <summary>
    /// DispIds 3 to 6 share one signature, pane id plus preset item, so at dispatch time only the
    /// DispId tells add, remove, update and set apart.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void AddVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void RemoveVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void UpdateVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);
}

/// <summary>
/// These delegates are hidden from COM and mirror the event methods parameter for parameter, so a
/// handler's signature must change together with its event.
/// </summary>
[ComVisible(false)]
public delegate void ExternalVideoPtzEvents_AddVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

[ComVisible(false)]
public delegate void ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler([MarshalAs(UnmanagedType.Interface)] VideoPtzControlAction action);

[ComVisible(false)]
public delegate void ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler([MarshalAs(UnmanagedType.Interface)] VideoPtzBeginControlRequest request);

[ComVisible(false)]
public delegate void ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

[ComVisible(false)]
public delegate void ExternalVideoPtzEvents_SetVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

[ComVisible(false)]
public delegate void ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);
