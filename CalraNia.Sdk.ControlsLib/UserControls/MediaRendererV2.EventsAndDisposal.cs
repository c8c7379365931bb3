/*
 * Gives the renderer its virtual-preset and external-camera events, the calls that read and set a
 * pane's external-control state and the push of virtual presets, and the disposal of the hosted
 * native video control. A set of small closure classes carries native control event data into the
 * owner's raise methods. Each closure holds the owner plus the event values. Its Run method checks
 * IsValidControl and the cancellation token, mostly inside ShutdownGuard, and then raises the
 * managed event. Dispose signals shutdown and queues the release of the control, the host, the
 * token source and the guard to the owner's dispatcher. Closures that receive COM objects release
 * them right after raising.
 */
namespace CalraNia.Sdk.ControlsLib.UserControls {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using CalraNia.Sdk.ControlsLib.Interface;
    using CalraNia.Sdk.ControlsLib.Common;
    using CalraNia.Sdk.ControlsLib.Utility;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.ComponentModel;
    using AxCalraNia.Sdk;
    using System.Windows.Threading;
    
    
    /// <summary>
    /// MediaRenderer
    /// </summary>
    public partial class MediaRendererV2 : System.Windows.Controls.UserControl, IMediaManager, IPtz, IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback, IExternalInteraction, IDisposable {
        /// <summary>
        /// The AddVirtualPreset event.
        /// </summary>
        public event EventHandler<VirtualPresetEventArgs> AddVirtualPresetEvent;
        /// <summary>
        /// Raises AddVirtualPresetEvent only when a handler is attached, which avoids invoking a
        /// null delegate. The three raisers below follow the same pattern, and none of the four is
        /// wrapped in ShutdownGuard.
        /// </summary>
        private void OnAddVirtualPresetEvent(VirtualPresetEventArgs args)
        {
            if (null != AddVirtualPresetEvent) AddVirtualPresetEvent(this, args);
        }
        /// <summary>
        /// The RemoveVirtualPreset event.
        /// </summary>
        public event EventHandler<VirtualPresetEventArgs> RemoveVirtualPresetEvent;
        private void OnRemoveVirtualPresetEvent(VirtualPresetEventArgs args)
        {
            if (null != RemoveVirtualPresetEvent) RemoveVirtualPresetEvent(this, args);
        }
        /// <summary>
        /// The UpdateVirtualPreset event.
        /// </summary>
        public event EventHandler<VirtualPresetEventArgs> UpdateVirtualPresetEvent;
        private void OnUpdateVirtualPresetEvent(VirtualPresetEventArgs args)
        {
            if (null != UpdateVirtualPresetEvent) UpdateVirtualPresetEvent(this, args);
        }
        /// <summary>
        /// The SetVirtualPreset event.
        /// </summary>
        public event EventHandler<VirtualPresetEventArgs> SetVirtualPresetEvent;
        private void OnSetVirtualPresetEvent(VirtualPresetEventArgs args)
        {
            if (null != SetVirtualPresetEvent) SetVirtualPresetEvent(this, args);
        }
        /// <summary>
        /// The ExternalCameraPtzBeginRequest event.
        /// </summary>
        public event EventHandler<ExternalCameraPtzBeginRequestEventArgs> ExternalCameraPtzBeginRequest;
        /// <summary>
        /// Unlike the virtual-preset raisers, this one invokes the handlers through ShutdownGuard,
        /// the same wrapper the event closures use.
        /// </summary>
        private void OnExternalCameraPtzBeginRequestEvent(ExternalCameraPtzBeginRequestEventArgs args)
        {
            ShutdownGuard(() =>
            {
                if (null != ExternalCameraPtzBeginRequest) ExternalCameraPtzBeginRequest(this, args);
            });
        }

        /// <summary>
        /// The ExternalCameraControlAction event.
        /// </summary>
        public event EventHandler<ExternalCameraControlActionEventArgs> ExternalCameraControlAction;
        /// <summary>
        /// Called from CameraControlActionClosure without ShutdownGuard, so handlers run whenever
        /// that closure finds the control valid.
        /// </summary>
        private void OnCameraControlActionEvent(ExternalCameraControlActionEventArgs args)
        {
            if (null != ExternalCameraControlAction) ExternalCameraControlAction(this, args);
        }

        /// <summary>
        /// Set Pane Externally Controlled
        /// </summary>
        public MediaResultCode SetPaneExternalControlState(
            int paneId,
            bool externallyControlled)
        {
            // ShutdownGuardResult returns whatever the lambda returns. When IsValidControl is
            // false, the caller gets InvalidInterfaceState and the native control is never called.
            return ShutdownGuardResult(() =>
            {
                if (IsValidControl())
                {
                    // Once the token source is canceled, this throws OperationCanceledException
                    // before the native call. How that exception reaches the caller is decided by
                    // ShutdownGuardResult.
                    _eventTokenSource.Token.ThrowIfCancellationRequested();
                    // The native result code is translated to the public MediaResultCode by
                    // GetMediaResultCode.
                    return GetMediaResultCode(_axControl.SetPaneExternalControlState(paneId, externallyControlled));
                }
                return MediaResultCode.InvalidInterfaceState;
            });
        }
        /// <summary>
        /// Retrieve pane external control state
        /// </summary>
        public bool GetPaneExternalControlState(int paneId)
        {
            return this.ShutdownGuardResult(() =>
            {
                if (IsValidControl())
                {
                    _eventTokenSource.Token.ThrowIfCancellationRequested();
                    return _axControl.GetPaneExternalControlState(paneId);
                }
                // A false result means either that the pane is not externally controlled or that
                // the control is not usable, and callers cannot tell these two apart.
                return false;
            });
        }
        /// <summary>
        /// Sets preset virtual absolute pan/tilt/zoom locations 
        /// A virtual preset can be set when a shared camera is being controlled by another session 
        /// or when the virtual preset thread is processing an absolute movement request of a camera.
        /// </summary>
        public MediaResultCode SetVirtualPresets(
            int paneId,
            Array virtualPresets)
        {
            return ShutdownGuardResult(() =>
            {
                if (IsValidControl())
                {
                    _eventTokenSource.Token.ThrowIfCancellationRequested();
                    // The native method takes the array by ref, but only the captured parameter
                    // can be replaced by it. The caller's own variable is not reassigned because
                    // this method receives the array by value.
                    return GetMediaResultCode(_axControl.SetVirtualPresets(paneId, ref virtualPresets));
                }
                return MediaResultCode.InvalidInterfaceState;
            });
        }

        /// <summary>
        /// Releases the hosted video control.
        /// </summary>
        public void Dispose()
        {
            // Disposes managed state and then removes the object from finalization, so a finalizer
            // does not run the cleanup a second time.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_hwndHost", Justification = "It is disposed in Dispatcher.BeginInvoke")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_shutdownGuard", Justification = "It is disposed in Dispatcher.BeginInvoke")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_axControl", Justification = "It is disposed in Dispatcher.BeginInvoke")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_eventTokenSource", Justification = "It is disposed in Task")]
        protected virtual void Dispose(bool cleanup)
        {
            // In the designer nothing is released and no shutdown is signaled. A call with cleanup
            // false does nothing either.
            if (cleanup && !System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // The release runs whether or not the native control reported a successful
                // creation. Only this method signals shutdown, so once it has, any later call
                // returns here, also while the release is still queued.
                if (_shuttingDown)
                {
                    return;
                }

                // Cleared before shutdown is signaled, so from this point the control no longer
                // counts as initialized while its release is still pending.
                _isAxControlInitialized = false;

                SignalShutdown();

                // The release runs on a thread-pool task that blocks on Dispatcher.Invoke, so
                // Dispose returns at once and the UI thread that owns the control does the work.
                // Any exception thrown during the release is swallowed, and TaskComplete runs as
                // the continuation.
                Task.Factory.StartNew(()=>
                {
                    try
                    {
                        // The native control is released first and the token source and shutdown
                        // guard afterwards. Event closures read _eventTokenSource and call
                        // ShutdownGuard, so those are kept alive until the control that raises the
                        // events is gone.
                        this.Dispatcher.Invoke(new Action(() => {
                            ReleaseVideoControl(_axControl);

                            if (_eventTokenSource != null)
                            {
                                // Nulling each field after disposing it keeps a later pass through
                                // here from disposing the same object twice.
                                _eventTokenSource.Dispose();
                                _eventTokenSource = null;
                            }

                            if (_shutdownGuard != null)
                            {
                                _shutdownGuard.Dispose();
                                _shutdownGuard = null;
                            }
                    }));
                    }
                    catch (Exception)
                    {
                }
                }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
            }
        }

        /// <summary>
        /// Disposes the given native control, then removes the host from grid1 and disposes it. The
        /// control goes before the host that contains it, and the host is detached from the visual
        /// tree before it is disposed.
        /// </summary>
        private void ReleaseVideoControl(AxVideoControl control)
        {
            if (control != null)
                    {
                control.Dispose();
            }
                // The Children.Count check only skips the removal when the grid is empty. It does
                // not check that _hwndHost is one of the children.
                if (grid1 != null && grid1.Children.Count > 0)
                {
                    grid1.Children.Remove(this._hwndHost);
                }
                if (_hwndHost != null)
                {
                _hwndHost.Dispose();
                // Clearing the field lets a repeated call skip the host disposal.
                _hwndHost = null;
            }
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            grid1 = new System.Windows.Controls.Grid();
            this.Content = grid1;
        }
        
        /// <summary>
        /// Raised when the native control reports creation. Unlike most closures, it runs without
        /// ShutdownGuard and without a token check, and it writes any exception to the trace
        /// instead of letting it propagate.
        /// </summary>
        private sealed class CreatedClosure
        {
            public MediaRendererV2 owner;


            public VideoControlEvents_OnCreatedEvent e;
            public void Run()
            {
                try
                {
                    // Only a successful creation marks the control as initialized. OnCreated is
                    // still raised on failure, carrying the mapped error.
                    if (e.result == ResultCode.NoError)
                    {
                        owner._isAxControlInitialized = true;
                    }
                    // SetVideoControlInstance runs at most once per _instanceSet, even if creation
                    // is reported again.
                    if (!owner._instanceSet) owner.SetVideoControlInstance();
                    // The creation result is sent with -1 in place of a pane id, carrying the
                    // mapped result code whether or not creation succeeded.
                    owner.OnCreated(new MediaManagerEventArgs(-1, GetMediaResultCode(e.result)));
                    // Sizes the native control to the grid's current layout size, truncating to
                    // whole pixels. For example, an ActualWidth of 640.7 gives a width of 640.
                    owner._axControl.SetBounds(0, 0, (int)owner.grid1.ActualWidth, (int)owner.grid1.ActualHeight);
                }
                catch (Exception ex)
                {
                    SOLRINIXControlsLibTrace.WriteException(ex);
                }
            }
        }
        
        /// <summary>
        /// Carries an audio status from the native control. It is raised only inside ShutdownGuard,
        /// while the control is valid and the token is not canceled.
        /// </summary>
        private sealed class AudioNotificationClosure
        {
            public MediaRendererV2 owner;


            public VideoControlEvents_AudioNotificationEventEvent e;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                    {
                        owner._eventTokenSource.Token.ThrowIfCancellationRequested();

                        // GetEnumCode receives the native value's name and Error as the fallback,
                        // so the mapping depends on the two enums sharing member names.
                        PipelineAudioNotification pipelineAudioNotification = GetEnumCode(e.audioStatus.ToString(), PipelineAudioNotification.Error);

                        AudioNotificationEventArgs eventArgs = new AudioNotificationEventArgs(pipelineAudioNotification);

                        owner.OnAudioNotificationEvent(eventArgs);
                    }
                });
            }
        }
        
        /// <summary>
        /// Carries a pane state change with its result code, mapped through the same name-based
        /// conversion as the audio status.
        /// </summary>
        private sealed class MediaStateChangeClosure
        {
            public MediaRendererV2 owner;


            public VideoControlEvents_MediaStateChangeEvent e;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                    {
                        owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                        // Paused is the fallback when the native pane state name cannot be
                        // converted.
                        MediaPaneState mediaPaneState = GetEnumCode(e.paneState.ToString(), MediaPaneState.Paused);
                        owner.OnMediaStateChange(new MediaStateChangeEventArgs(e.paneId, GetMediaResultCode(e.result), mediaPaneState));
                    }
                });
            }
        }
        
        /// <summary>
        /// The connection-lost, connect-success, connect-error and pipeline-error closures share
        /// this shape: pane id and mapped result code, guarded, validity-checked and token-checked.
        /// </summary>
        private sealed class MediaConnectionLostClosure
        {
            public MediaRendererV2 owner;


            public VideoControlEvents_MediaConnectionLostEvent e;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                    {
                        owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                        owner.OnMediaConnectionLost(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }
                });
            }
        }
     
        private sealed class MediaConnectSuccessClosure
        {
            public MediaRendererV2 owner;


            public VideoControlEvents_MediaConnectSuccessEvent e;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                    {
                        owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                        owner.OnMediaConnectSuccess(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }
                });
            }
        }
        
        private sealed class MediaConnectErrorClosure
        {
            public MediaRendererV2 owner;


            public VideoControlEvents_MediaConnectErrorEvent e;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                    {
                        owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                        owner.OnMediaConnectError(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }
                });
            }
        }
        
        private sealed class MediaPipelineErrorClosure
        {
            public MediaRendererV2 owner;


            public VideoControlEvents_MediaPipelineErrorEvent e;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                    {
                        owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                        owner.OnMediaPipelineError(new MediaManagerEventArgs(e.paneId, GetMediaResultCode(e.result)));
                    }
                });
            }
        }
        
        /// <summary>
        /// Carries a COM pane-feature object, not plain values.
        /// </summary>
        private sealed class MediaPaneFeatureInfoClosure
        {
            public MediaRendererV2 owner;


            public IVideoPaneFeature args;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                    {
                        owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                        // Every field is copied into the event args before the release below,
                        // because the COM object can no longer be read through its wrapper once it
                        // has been released.
                        owner.OnMediaPaneFeatureInfoEvent(new MediaPaneFeatureInfoEventArgs(args.paneId, args.cameraName, args.recorderName, args.RecorderTimeZone, args.IsAudio, args.IsPtz, args.IsStreaming));
                        // The wrapper is released only when the guarded branch runs. If the
                        // control is invalid or the token is canceled, this line is not reached.
                        Marshal.FinalReleaseComObject(args);
                    }
                });
            }
        }
        
        /// <summary>
        /// Streaming speed and pause state. Here the token is checked before ShutdownGuard, so a
        /// cancellation throws outside the guard rather than inside it.
        /// </summary>
        private sealed class StreamingStatusClosure
        {
            public MediaRendererV2 owner;


            public int speed;

            public bool isPaused;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                        owner.OnStreamingStatusEvent(new StreamingEventArgs(speed, isPaused));
                });
            }
        }
        
        /// <summary>
        /// Reports whether the streaming selection is valid, with the native result mapped. The
        /// token check comes before the guard, as in the streaming status closure.
        /// </summary>
        private sealed class StreamingSelectionChangeClosure
        {
            public MediaRendererV2 owner;


            public bool isValidSelection;

            public ResultCode result;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                        owner.OnStreamingSelectionChangeEvent(new StreamingSelectionChangeEventArgs(isValidSelection, GetMediaResultCode(result)));
                });
            }
        }
        
        /// <summary>
        /// Raises the camera control session result with no ShutdownGuard. Only the validity check
        /// and the token check stand between the native event and the handlers.
        /// </summary>
        private sealed class CameraControlSessionClosure
        {
            public MediaRendererV2 owner;


            public int paneId;

            public ResultCode result;
            public void Run()
            {
                if (owner.IsValidControl())
                {
                    owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                    owner.OnCameraControlSessionEvent(new MediaManagerEventArgs(paneId, GetMediaResultCode(result)));
                }
            }
        }
        
        /// <summary>
        /// Playback position and state: current and maximum offset, speed and pause flag, passed
        /// through unchanged to PlaybackEventArgs.
        /// </summary>
        private sealed class PlaybackStatusClosure
        {
            public MediaRendererV2 owner;


            public int currentOffset;

            public int maxoffset;

            public int speed;

            public bool isPaused;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                owner.ShutdownGuard(() =>
                {
                    if (owner.IsValidControl())
                        owner.OnPlaybackStatusEventEx(new PlaybackEventArgs(currentOffset, maxoffset, speed, isPaused));
                });
            }
        }
        
        /// <summary>
        /// Here the token check runs inside the guard and before the validity check, the reverse of
        /// the order used by the media-state closures.
        /// </summary>
        private sealed class MouseWheelMoveClosure
        {
            public MediaRendererV2 owner;


            /// <summary>
            /// Holds the native wheel event; its key flags, wheel delta and x and y position are
            /// copied field by field into MouseWheelMoveEventArgs.
            /// </summary>
            public VideoControlEvents_MouseWheelMoveEvent e;
            public void Run()
            {
                owner.ShutdownGuard(() =>
                {
                    owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                    if (owner.IsValidControl())
                        owner.OnMouseWheelMoveEvent(new MouseWheelMoveEventArgs(e.fwKeys,e.zDelta,e.x,e.y));
                });
            }
        }
        
        /// <summary>
        /// Forwards a native camera-control action to ExternalCameraControlAction without
        /// ShutdownGuard.
        /// </summary>
        private sealed class CameraControlActionClosure
        {
            public MediaRendererV2 owner;


            public VideoPtzControlAction action;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                if (owner.IsValidControl())
                    owner.OnCameraControlActionEvent(new ExternalCameraControlActionEventArgs(action));
            }
        }
        
        /// <summary>
        /// Passes the native preset item to handlers and then releases its COM wrapper. Handlers
        /// therefore cannot use the item after the call returns. The release happens only when the
        /// control is valid.
        /// </summary>
        private sealed class AddVirtualPresetClosure
        {
            public MediaRendererV2 owner;


            public int paneId;

            public VirtualPresetItem virtualPreset;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                if (owner.IsValidControl())
                {
                    owner.OnAddVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    // Runs after every handler has returned, because the raise is synchronous.
                    Marshal.FinalReleaseComObject(virtualPreset);
                }
            }
        }
        
        /// <summary>
        /// Follows the add closure exactly. The item is released after the handlers run, and only
        /// on the valid-control path.
        /// </summary>
        private sealed class RemoveVirtualPresetClosure
        {
            public MediaRendererV2 owner;


            public int paneId;

            public VirtualPresetItem virtualPreset;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                if (owner.IsValidControl())
                {
                    owner.OnRemoveVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    Marshal.FinalReleaseComObject(virtualPreset);
                }
            }
        }
        
        /// <summary>
        /// Follows the add closure: raise, then final release of the COM item.
        /// </summary>
        private sealed class UpdateVirtualPresetClosure
        {
            public MediaRendererV2 owner;


            public int paneId;

            public VirtualPresetItem virtualPreset;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                if (owner.IsValidControl())
                {
                    owner.OnUpdateVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    Marshal.FinalReleaseComObject(virtualPreset);
                }
            }
        }
        
        /// <summary>
        /// Follows the add closure: raise, then final release of the COM item.
        /// </summary>
        private sealed class SetVirtualPresetClosure
        {
            public MediaRendererV2 owner;


            public int paneId;

            public VirtualPresetItem virtualPreset;
            public void Run()
            {
                owner._eventTokenSource.Token.ThrowIfCancellationRequested();
                if (owner.IsValidControl())
                {
                    owner.OnSetVirtualPresetEvent(new VirtualPresetEventArgs(paneId, virtualPreset));
                    Marshal.FinalReleaseComObject(virtualPreset);
                }
            }
        }
        
        private sealed partial class PaneLayoutClosure
        {
            /// <summary>
            /// Carries the owner and the layout text. No behavior is declared alongside these
            /// fields.
            /// </summary>
            public MediaRendererV2 owner;


            public string paneLayout;

        }
    }
}
