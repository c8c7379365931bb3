#region ***** NameSpaces *******

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CalraNia.Sdk;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Common.InteropBase;
using CalraNia.Sdk.ControlsLib.Common.RenderHostDataConfig;
using CalraNia.Sdk.ControlsLib.Interface;
using CalraNia.Sdk.ControlsLib.Common.VideoSearchInterface;

#endregion

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    /// Interaction logic for MediaRendererV2.xaml
    /// </summary>
    public partial class MediaRendererV2 : System.Windows.Controls.UserControl, IMediaManager, IPtz, IStreaming, IInvestigator,
                                                IVideoSuspension, IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback, IExternalInteraction, IDisposable
    {
        #region ***** Interfaces *****

        // IMediaManager interface
        public MediaResultCode SetPaneLayout(string paneLayout)
        {
            // This method tests the ActiveX fields directly instead of calling IsValidControl, and
            // it can create the video control instance itself. That makes it the natural first
            // call after the host finishes loading. If the ActiveX control is missing or not yet
            // initialized, it returns SystemNotReady without touching the control.
            if (_axControl == null || !_isAxControlInitialized) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                //need to track the existance of an instance.
                if (!_instanceSet)
                    SetVideoControlInstance();

                // The instance is set up before the layout call so that calls reaching
                // _videoControlInstance later find it in place. SetVideoControlInstance runs only
                // while _instanceSet is false, so repeated layout changes never set it up twice.
                ResultCode resultCode = _axControl.SetPaneLayout(paneLayout);
                // The result from the native control is mapped to the public MediaResultCode.
                // retval starts as UnknownError, so a path that sets nothing still reports a
                // failure.
                retval = GetMediaResultCode(resultCode);

                if (MediaResultCode.Success == retval)
                {
                    // The hosted Windows Forms control is only resized after a successful layout
                    // change. On failure its bounds stay as they were. ActualWidth and
                    // ActualHeight are doubles and the casts truncate, so a grid 640.7 wide gives
                    // a width of 640. Before the grid is measured both values are 0, which gives
                    // the control zero size.
                    _axControl.SetBounds(0, 0, (int)grid1.ActualWidth, (int)grid1.ActualHeight);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception thrown across the COM boundary is logged and turned into a
                // MediaResultCode. Callers of this class therefore get a result code and never an
                // exception.
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }


        /// <summary>
        /// All IMediaManager and IOverlay calls past this point follow one rule. If IsValidControl
        /// fails, they return SystemNotReady and nothing is sent to the control.
        /// </summary>
        public MediaResultCode SetPanePermissions(int paneId, PanePermissions panePermissions)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                // Pane permissions go to the ActiveX control, not to _videoControlInstance, so
                // they work whether or not SetPaneLayout has created the instance.
                ResultCode resultCode = _axControl.SetPanePermissions(paneId, panePermissions);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }


        public MediaResultCode MediaStreamRender(int paneId, string mediaUri)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                // The mediaUri is passed through exactly as given. Checking and parsing it is left
                // to the native control, whose result code comes back through GetMediaResultCode.
                ResultCode resultCode = _axControl.MediaStreamRender(paneId, mediaUri);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode MediaStreamPlayback(int paneId, string mediaUri)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                // Playback is sent through the same MediaStreamRender entry point as live
                // rendering. The mediaUri alone tells the control which kind of stream to open.
                ResultCode resultCode = _axControl.MediaStreamRender(paneId, mediaUri);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode MediaStreamStop(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                // Stopping a stream goes through _axControl, like starting one. Both calls for a
                // pane are made on the same object.
                ResultCode resultCode = _axControl.MediaStreamStop(paneId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        // IOverlay interface
        public MediaResultCode MovePIP(int paneId, int controlId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                // controlId picks which picture-in-picture window moves within paneId. Its range
                // is checked by the control, not here.
                ResultCode resultCode = _videoControlInstance.MovePIP(paneId, controlId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }
#if false // Repeats of members that MediaRendererV2.Ptz builds in fuller form.
        public MediaResultCode SetToolTipStrings(int paneId, Array toolTipsStrings)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                // The pane index sent to the control is the constant 0, whatever paneId the caller
                // passes. The array is handed over as an untyped Array for COM marshalling.
                ResultCode resultCode = _videoControlInstance.SetToolTipStrings(0, toolTipsStrings);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        // IPlayback interface
        public MediaResultCode StartSession(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.StartSession(paneId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode StopSession(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.StopSession(paneId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        // IExternalInteraction interface
        public MediaResultCode ConfigurationMenu(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.ConfigurationMenu(paneId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        // IPtz    
        public MediaResultCode Flip(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.Flip(paneId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        /// <summary>
        /// Commands that take a bool start are press-and-hold actions. A call with true starts the
        /// movement and it lasts until a matching call with false stops it. Focus, iris and zoom
        /// all work this way.
        /// </summary>
        public MediaResultCode FocusOut(int paneId, bool start)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.FocusOut(paneId, start);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode FocusIn(int paneId, bool start)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.FocusIn(paneId, start);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        /// <summary>
        /// IrisAuto takes no start flag. It is a single command, not a hold-to-move action.
        /// </summary>
        public MediaResultCode IrisAuto(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.IrisAuto(paneId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode IrisIn(int paneId, bool start)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.IrisIn(paneId, start);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode IrisOut(int paneId, bool start)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.IrisOut(paneId, start);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        /// <summary>
        /// The speed value is passed to the control without change. Any range limit is applied by
        /// the control.
        /// </summary>
        public MediaResultCode PanLeft(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.PanLeft(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode PanRight(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.PanRight(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode TiltUp(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.TiltUp(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        /// <summary>
        /// The diagonal tilt commands combine pan and tilt in one call, and use the same speed
        /// parameter as the single-axis commands.
        /// </summary>
        public MediaResultCode TiltUpLeft(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.TiltUpLeft(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode TiltUpRight(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.TiltUpRight(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode TiltDown(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.TiltDown(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode TiltDownLeft(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.TiltDownLeft(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode TiltDownRight(int paneId, int speed)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.TiltDownRight(paneId, speed);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode ZoomIn(int paneId, bool start)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.ZoomIn(paneId, start);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        public MediaResultCode ZoomOut(int paneId, bool start)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.ZoomOut(paneId, start);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }

        /// <summary>
        /// AddPreset records a preset for the camera in paneId. The call takes no preset number, so
        /// which slot it uses is up to the control.
        /// </summary>
        public MediaResultCode AddPreset(int paneId)
        {
            if (!IsValidControl()) return MediaResultCode.SystemNotReady;

            MediaResultCode retval = MediaResultCode.UnknownError;

            try
            {
                ResultCode resultCode = _videoControlInstance.AddPreset(paneId);
                retval = GetMediaResultCode(resultCode);
            }
            catch (System.Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
                retval = SOLRINIXControlsLibTrace.GetExceptionResultCode(ex);
            }

            return retval;
        }
#endif

        #endregion
    }
}
