using System;
using System.Windows;
using System.Windows.Controls;
using CalraNia.Sdk;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;
using System.Windows.Interop;
using Control = System.Windows.Controls.Control;
using System.Windows.Automation.Peers;
using System.Windows.Automation;
using WinFormsIntegration = System.Windows.Forms.Integration;
using System.Threading.Tasks;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    /// Interaction logic for MediaRendererV2.xaml
    /// </summary>
    public partial class MediaRendererV2 : UserControl, IMediaManager, IPtz, IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback, IExternalInteraction
    {
        #region VideoControl Extensions (Not Interface dependent)

        private void _videoControlInstance_UpdateVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            // The event work runs on a background task and then marshals back with
            // Dispatcher.Invoke, so the native callback returns without waiting for the UI thread
            // to be free.
            Task.Factory.StartNew(() =>
            {
                // Dispatcher.Invoke blocks the background task until the UI thread has run the
                // handler; the sender and PaneVirtualPresetArgs are passed as the delegate
                // arguments.
                Dispatcher.Invoke(new EventHandler<PaneVirtualPresetArgs>((o, a) =>
                {
                }), this, new PaneVirtualPresetArgs(paneId, virtualPreset));

            }).ContinueWith(ADSDKControlsLibTrace.TaskComplete);

        }

        private void _videoControlInstance_SetVirtualPreset(int paneId, VirtualPresetItem virtualPreset)
        {
            // Same pattern as the update handler: a background task hands the pane and preset to
            // the UI thread through the Dispatcher.
            Task.Factory.StartNew(() =>
            {
                Dispatcher.Invoke(new EventHandler<PaneVirtualPresetArgs>((o, a) =>
                {
                }), this, new PaneVirtualPresetArgs(paneId, virtualPreset));

            }).ContinueWith(ADSDKControlsLibTrace.TaskComplete);
        }

        #endregion

        #region IMediaManager methods

#if false // A stub; MediaRendererV2.Panes builds this member in full.
        public virtual MediaResultCode SetPaneLayout(string paneLayout)
        {
            // These members only run the shutdown guard around a fixed NotImplemented result.
            return ShutdownGuardResult(() => MediaResultCode.NotImplemented);
        }
#endif

#if false // A stub; MediaRendererV2.Panes builds this member in full.
        public virtual MediaResultCode SetPanePermissions(int paneId, PanePermissions panePermissions)
        {
            return ShutdownGuardResult(() => MediaResultCode.NotImplemented);
        }
#endif

#if false // A stub; MediaRendererV2.Panes builds this member in full.
        public virtual MediaResultCode MediaStreamRender(int paneId, string mediaUri)
        {
            return ShutdownGuardResult(() => MediaResultCode.NotImplemented);
        }
#endif

        public virtual MediaResultCode MediaStreamRender(int paneId, string mediaUri, int adminPort)
        {
            return ShutdownGuardResult(() => MediaResultCode.NotImplemented);
        }

#if false // A stub; MediaRendererV2.Panes builds this member in full.
        public virtual MediaResultCode MediaStreamStop(int paneId)
        {
            return ShutdownGuardResult(() => MediaResultCode.NotImplemented);
        }
#endif

        public PipelineAudioNotification AudioDeviceStatus
        {
            get
            {
                // Always reports that no audio is available, whatever the state of the player.
                return PipelineAudioNotification.NoAudioAvailable;
            }
        }

        public virtual MediaResultCode AudioStreamStart(int paneId)
        {
            // Every call that reaches the native player first checks IsValidControl and returns
            // IllegalState without touching the player if that check fails.
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            // NotImplemented is kept as the result only if neither the call nor the exception
            // handler assigns one.
            MediaResultCode result =MediaResultCode.NotImplemented;

            try
            {
                // Audio calls go to _axControl directly, while the overlay and pane calls go
                // through _videoControlInstance.
                CalraNia.Sdk.ResultCode status = _axControl.AudioStreamStart(paneId);
                result = GetMediaResultCode(status);
            }
            catch (Exception x)
            {
                // Exceptions from the player are logged and turned into a result code, so none of
                // these methods throws to the caller.
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode AudioStreamStop()
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;

            try
            {
                CalraNia.Sdk.ResultCode status = _axControl.AudioStreamStop();
                result =  GetMediaResultCode(status);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode AudioStreamPause()
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;

            try
            {
                CalraNia.Sdk.ResultCode status = _axControl.AudioStreamPause();
                result = GetMediaResultCode(status);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode AudioStreamPlay()
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;

            try
            {
                CalraNia.Sdk.ResultCode status = _axControl.AudioStreamPlay();
                result = GetMediaResultCode(status);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode AudioStreamVolume(int volume)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;

            try
            {
                // The volume is passed on unchanged; the range it accepts is decided by the
                // player.
                CalraNia.Sdk.ResultCode status = _axControl.AudioStreamVolume(volume);
                result = GetMediaResultCode(status);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }
        #endregion IMediaManager methods

        #region IOverlay methods
        public virtual MediaResultCode SetOverlayFont(int fontId, string name, int height, int weight)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                ResultCode resultCode = _videoControlInstance.SetOverlayFont(fontId, name, height, weight);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result =ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode SetOverlayProperties(OverlayOptions overlayOptions)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // OverlayOptions and OverlayOptionsType are converted by numeric cast, so their
                // members must keep the same values, flags included, in both enums.
                ResultCode resultCode = _videoControlInstance.SetOverlayProperties((OverlayOptionsType)overlayOptions);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode GetOverlayProperties(out OverlayOptions overlayOptions)
        {
            // The output is set before the validity check because an out parameter must be
            // assigned on every return path, including the early IllegalState return and the
            // exception path.
            overlayOptions = OverlayOptions.None;

            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                OverlayOptionsType options = OverlayOptionsType.OverlayOptionsType_None;
                ResultCode resultCode = _videoControlInstance.GetOverlayProperties(out options);
                // If the call throws, overlayOptions keeps the None assigned at the top of the
                // method.
                overlayOptions = (OverlayOptions)options;
                result = GetMediaResultCode(resultCode);

            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode GetOverlayDateTimeType(out CalraNia.Sdk.ControlsLib.Common.OverlayDateTimeType overlayDateTimeType)
        {
            // VideoTime is the value reported when the control is not valid or the call throws.
            overlayDateTimeType = CalraNia.Sdk.ControlsLib.Common.OverlayDateTimeType.VideoTime;

            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                OverlayDateTimeType dateTimeType = OverlayDateTimeType.OverlayDateTimeType_RecorderTime;
                ResultCode resultCode = _videoControlInstance.GetOverlayDateTimeType(out dateTimeType);
                // The player and the controls library each have their own OverlayDateTimeType, so
                // the value is cast by number; the two enums must keep matching underlying values
                // for the cast to mean the same thing.
                overlayDateTimeType = (CalraNia.Sdk.ControlsLib.Common.OverlayDateTimeType)dateTimeType;
                result = GetMediaResultCode(resultCode);

            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;

        }

        public virtual MediaResultCode SetOverlayDateTimeType(CalraNia.Sdk.ControlsLib.Common.OverlayDateTimeType overlayDateTimeType)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // This cast goes the other way, from the controls library enum to the player's
                // enum, and relies on the same numeric match.
                ResultCode resultCode = _videoControlInstance.SetOverlayDateTimeType((CalraNia.Sdk.OverlayDateTimeType)overlayDateTimeType);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result =ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public MediaResultCode SetPipDwellTime(int dwellTime)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // The dwell time is passed to the player unchanged; its unit and range are decided
                // there.
                ResultCode resultCode = _videoControlInstance.SetPipDwellTime(dwellTime);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public MediaResultCode ShowPIP(bool show)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                ResultCode resultCode = _videoControlInstance.ShowPIP(show);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

#if false // A stub; MediaRendererV2.Panes builds this member in full.
        public MediaResultCode MovePIP(int paneId, int controlId)
        {
            return ShutdownGuardResult(() => MediaResultCode.NotImplemented);
        }
#endif

        public MediaResultCode SetOverlayTextEffectType(CalraNia.Sdk.ControlsLib.Common.OverlayTextEffectType overlayTextEffectType)
        {
            // This returns NotImplemented without the validity check or the shutdown guard, so it
            // gives the same answer in every state.
            return MediaResultCode.NotImplemented;
        }

        public MediaResultCode SetOverlayCameraRecorderColor(int color)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // Colours are passed as plain ints; the player decides how it reads them.
                ResultCode resultCode = _videoControlInstance.SetOverlayCameraRecorderColor(color);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public MediaResultCode SetOverlayDateTimeColor(int color)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                ResultCode resultCode = _videoControlInstance.SetOverlayDateTimeColor(color);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public MediaResultCode SetOverlayBorderColor(int color)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                ResultCode resultCode =  _videoControlInstance.SetOverlayBorderColor(color);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public MediaResultCode SetOverlayCameraNameType(CalraNia.Sdk.ControlsLib.Common.OverlayCameraNameType overlayCameraNameType)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // Camera name types are converted by numeric cast between the two enums, which
                // must stay aligned.
                ResultCode resultCode = _videoControlInstance.SetOverlayCameraNameType((CalraNia.Sdk.OverlayCameraNameType)overlayCameraNameType);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }



        public virtual MediaResultCode SetPaneOverlayProperties(int paneId, OverlayOptions overlayOptions)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                ResultCode resultCode = _videoControlInstance.SetPaneOverlayProperties(paneId, (OverlayOptionsType)overlayOptions);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode GetPaneOverlayProperties(int paneId, out OverlayOptions overlayOptions)
        {
            overlayOptions = OverlayOptions.None;

            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                OverlayOptionsType options;
                ResultCode resultCode = _videoControlInstance.GetPaneOverlayProperties(paneId, out options);
                result = GetMediaResultCode(resultCode);
                // The options are converted after the result code is taken, so if the call throws
                // the output stays None.
                overlayOptions = (OverlayOptions)options;
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode GetPaneIdFromPoint(Point point, out int paneId)
        {
            // paneId starts as -1 so that callers see that value whenever the control is not valid
            // or the call throws.
            paneId = -1;

            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // The point arrives in this control's coordinates, but the native player works in
                // the coordinates of the hosted window, so it is translated to _hwndHost first;
                // passing it straight through would give the wrong pane whenever the host is
                // offset inside this control.
                Point pt = this.TranslatePoint(point, _hwndHost);
                // The player's result is cast straight to MediaResultCode here rather than going
                // through GetMediaResultCode, unlike the other pane calls. Fractions of a pixel
                // are dropped by the int casts, so 12.7 becomes 12.
                result = (MediaResultCode)_axControl.GetPaneIdFromPoint((int)pt.X, (int)pt.Y, out paneId);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;


        }

        public virtual MediaResultCode SetPaneMonitorId(int paneId, int monitorId)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                ResultCode resultCode = _videoControlInstance.SetPaneMonitorId(paneId, monitorId);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public virtual MediaResultCode SetPaneAlarmEvent(int paneId, CalraNia.Sdk.ControlsLib.Common.AlarmType alarmType)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // Alarm types are converted by numeric cast between the controls library enum and
                // the player's enum.
                ResultCode resultCode = _videoControlInstance.SetPaneAlarmEvent(paneId, (CalraNia.Sdk.AlarmType)alarmType);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public MediaResultCode SetPaneCustomCameraName(int paneId, string name)
        {
            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // The custom name is passed unchanged; what happens with a null or empty name is
                // decided by the player.
                ResultCode resultCode = _videoControlInstance.SetPaneCustomCameraName(paneId, name);
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        public MediaResultCode GetUnitAndCameraName(int paneId, out string cameraName, out string unitName)
        {
            // Both names start empty so they have a value on every return path.
            cameraName = string.Empty;
            unitName = string.Empty;

            if (!IsValidControl())
            {
                return (MediaResultCode)AutomationException.IllegalState;
            }

            MediaResultCode result = MediaResultCode.NotImplemented;
            try
            {
                // The pane details object is checked for null as well as the result code, so a
                // success without details still leaves the names empty instead of throwing.
                IVideoPaneDetails getPaneDetails;
                ResultCode resultCode = _videoControlInstance.GetPaneDetails(paneId, out getPaneDetails);
                // Camera and unit names are read only when the call succeeded and returned
                // details; otherwise both outputs stay empty strings and the caller must check the
                // returned code before using them.
                if (resultCode == ResultCode.Success && null != getPaneDetails)
                {
                    cameraName = getPaneDetails.cameraName;
                    unitName = getPaneDetails.recorderName;
                }
                result = GetMediaResultCode(resultCode);
            }
            catch (Exception x)
            {
                ADSDKControlsLibTrace.WriteException(x);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(x);
            }

            return result;
        }

        #endregion

        #region IExternalInteraction methods

        public MediaResultCode VideoDeviceStatus
        {
            get
            {
                if (IsValidControl())
                {
                    // A true device status is mapped to OperationOK. False and an invalid control
                    // both report NotImplemented, so callers cannot tell the two apart.
                    return _videoControlInstance.VideoDeviceStatus?  MediaResultCode.OperationOK : MediaResultCode.NotImplemented;
                }

                return MediaResultCode.NotImplemented;
            }
        }

        public MediaResultCode IsDateTimeAmbiguous(uint epoch, string TimeZone, out DateTimeAmbiguityResult isAmbiguous)
        {
            // Time zone conversion is not supported here. The outputs are set to NotAmbiguous and
            // 0 only to satisfy the out parameters.
            isAmbiguous = DateTimeAmbiguityResult.DateTimeAmbiguityResult_Valid;

            return MediaResultCode.NotImplemented;
        }
        public MediaResultCode GetUtcTimeFromLocal(uint epoch, string TimeZone, bool ApplyDst, out int utcEpoch)
        {
            utcEpoch = 0;
            return MediaResultCode.NotImplemented;

        }

        public MediaResultCode GetUtcTimeFromLocal(uint epoch, string TimeZone, out int utcEpoch)
        {
            utcEpoch = 0;
            return MediaResultCode.NotImplemented;
        }


        #endregion

        #region IStreaming methods

        public virtual bool SupportsStreaming
        {
            get {
                // Streaming support is true only while the player is in Streaming mode; an invalid
                // control always reports false.
                return IsValidControl()? _videoControlInstance.VideoControlMode == VideoMode.Streaming : false;
            }
        }
        #endregion

        #region IPlayback methods

        public virtual bool SupportsPlayback
        {
            get {
                // Playback support is true only while the player is in Playback mode; an invalid
                // control always reports false.
                return IsValidControl() ? _videoControlInstance.VideoControlMode == VideoMode.Playback : false;
            }
            set
            {
                // Setting true switches the player into Playback mode only when it is not in that
                // mode already, so repeated sets do not reassign it. Setting false does nothing
                // and leaves the current mode unchanged. This check tests the instance for null
                // and does not call IsValidControl.
                if(null != _videoControlInstance && value && _videoControlInstance.VideoControlMode != VideoMode.Playback)
                {
                    _videoControlInstance.VideoControlMode = VideoMode.Playback;
                }
            }
        }

        #endregion
    }
}
