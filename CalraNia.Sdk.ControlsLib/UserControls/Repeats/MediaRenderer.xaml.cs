/*
 * Exposes the media renderer's pane, camera and streaming commands as methods that each return a
 * MediaResultCode instead of throwing. Every method follows the same path. It checks
 * IsValidControl, forwards its arguments unchanged to the matching method on
 * _videoControlInstance, and converts the returned ResultCode with GetMediaResultCode. Any
 * exception is written to ADSDKControlsLibTrace and converted to a result code by
 * GetExceptionResultCode. The methods keep no state of their own between calls, so any ordering
 * rules (start before stop, begin before end) are left to the underlying control and show up only
 * in the codes it returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CalraNia.Sdk.ControlsLib.Interface;
using CalraNia.Sdk.ControlsLib.UserControls;
using CalraNia.Sdk.ControlsLib.Common;
using System.Windows.Threading;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    /// Interaction logic for MediaRenderer.xaml
    /// </summary>
    public partial class MediaRendererV2 : UserControl, IMediaManager, IPtz, IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback
    {
        /// <summary>
        /// Forwards the array of tooltip strings to the underlying control. Unlike the pane-based
        /// methods below, the caller gives no pane id: a fixed 0 is always passed as the first
        /// argument.
        /// </summary>
        public MediaResultCode SetToolTipStrings(Array toolTipsStrings)
        {
            // Guard shared by every method here: when IsValidControl reports false, the call
            // returns ErrorGeneral at once, nothing reaches _videoControlInstance, and nothing is
            // written to the trace.
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            // Starting value only. On every path through this body it is overwritten, either by
            // the mapped call result or by the mapped exception, before it is returned.
            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                // The array is passed as given, with no null or length check here, so an empty or
                // null array is judged by the underlying control.
                ResultCode result = _videoControlInstance.SetToolTipStrings(0, toolTipsStrings);
                // Converts the underlying ResultCode into the public MediaResultCode, so callers
                // of this class see a single result vocabulary.
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                // The exception is logged before it is converted, so the trace keeps the full
                // exception even though the caller only receives a code.
                ADSDKControlsLibTrace.WriteException(ex);
                // The exception is converted rather than rethrown, so no exception from the
                // underlying call escapes this method and failures reach callers only as a
                // returned code.
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            // Returns either the mapped call result or the mapped exception result. UnknownError
            // is never returned from this body.
            return resultCode;
            
        }


        #region IVideoSuspension Members

        /// <summary>
        /// Asks the underlying control to start a session on the given pane. For example,
        /// StartSession(2) on an invalid control returns ErrorGeneral without contacting the
        /// instance.
        /// </summary>
        public MediaResultCode StartSession(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                // paneId is forwarded as received, with no range check here; an unknown pane is
                // reported through the mapped result code.
                ResultCode result = _videoControlInstance.StartSession(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Stops the session on the given pane. This class records nothing from StartSession, so
        /// calling StopSession without a prior start is passed straight through and judged by the
        /// underlying control.
        /// </summary>
        public MediaResultCode StopSession(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.StopSession(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        #endregion

        #region IOverlay Members
        /// <summary>
        /// Forwards a request to show the configuration menu for the given pane, using the same
        /// guard, mapping and exception handling as the other commands.
        /// </summary>
        public MediaResultCode ConfigurationMenu(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.ConfigurationMenu(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }
        #endregion

        #region IPTZ Members

        /// <summary>
        /// Forwards a flip command for the camera shown in the given pane. It takes no direction or
        /// flag, only the pane id.
        /// </summary>
        public MediaResultCode Flip(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.Flip(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Sends a focus-out command for the pane. The start flag is forwarded unchanged; whether
        /// true begins and false ends the movement is decided by the underlying control.
        /// </summary>
        public MediaResultCode FocusOut(int paneId, bool start)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {

                // As in every method here, only this call and the mapping are inside the try, so a
                // failure in the validity check is not caught by this handler.
                ResultCode result = _videoControlInstance.FocusOut(paneId, start);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }
            return resultCode;

        }

        /// <summary>
        /// Mirror of FocusOut for the opposite focus direction. It takes the same pane id and start
        /// flag, which are passed through unchanged.
        /// </summary>
        public MediaResultCode FocusIn(int paneId, bool start)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.FocusIn(paneId, start);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Switches the pane's iris to automatic. Unlike IrisIn and IrisOut, it takes no start
        /// flag, so it is a single request rather than a paired start and stop.
        /// </summary>
        public MediaResultCode IrisAuto(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.IrisAuto(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Sends an iris-in command with a start flag, forwarded unchanged in the same way as the
        /// focus commands.
        /// </summary>
        public MediaResultCode IrisIn(int paneId, bool start)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.IrisIn(paneId, start);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Counterpart of IrisIn for the opposite iris direction, with the same pane id and start
        /// flag.
        /// </summary>
        public MediaResultCode IrisOut(int paneId, bool start)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.IrisOut(paneId, start);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Pans the pane's camera left at the given speed. The speed is neither validated nor
        /// clamped here, so zero, negative or very large values reach the underlying control as
        /// given.
        /// </summary>
        public MediaResultCode PanLeft(int paneId, int speed)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.PanLeft(paneId, speed);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Pans right. It has the same argument handling as PanLeft, with the speed passed through
        /// unchanged.
        /// </summary>
        public MediaResultCode PanRight(int paneId, int speed)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.PanRight(paneId, speed);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Tilts up at the given speed. Like the pan commands, it takes a speed rather than a start
        /// flag.
        /// </summary>
        public MediaResultCode TiltUp(int paneId, int speed)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.TiltUp(paneId, speed);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Tilts down at the given speed, with the same pass-through handling as TiltUp.
        /// </summary>
        public MediaResultCode TiltDown(int paneId, int speed)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.TiltDown(paneId, speed);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Zooms in for the pane. Like the focus and iris commands, it takes a start flag rather
        /// than a speed.
        /// </summary>
        public MediaResultCode ZoomIn(int paneId, bool start)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.ZoomIn(paneId, start);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Zooms out. It has the same start-flag handling as ZoomIn.
        /// </summary>
        public MediaResultCode ZoomOut(int paneId, bool start)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.ZoomOut(paneId, start);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Requests a new preset for the pane. No preset id is passed in, and none is returned
        /// here; only the mapped result code comes back to the caller.
        /// </summary>
        public MediaResultCode AddPreset(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.AddPreset(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Clears the preset with the given id on the pane. Whether a missing id is an error is
        /// decided by the underlying control and shows up only in the result code.
        /// </summary>
        public MediaResultCode ClearPreset(int paneId, int presetId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.ClearPreset(paneId, presetId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Moves the pane's camera to a stored preset. presetId is forwarded without checks against
        /// anything this class holds.
        /// </summary>
        public MediaResultCode RunPreset(int paneId, int presetId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.RunPreset(paneId, presetId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Stores under presetId, for the given pane. This wrapper applies no rule about whether
        /// the id already exists.
        /// </summary>
        public MediaResultCode SetPreset(int paneId, int presetId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.SetPreset(paneId, presetId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Cancels the definition of a pattern. This class keeps no record of a pattern being
        /// defined, so Begin, End and Cancel can be called in any order, and the underlying control
        /// decides the outcome.
        /// </summary>
        public MediaResultCode CancelDefinePattern(int paneId, int patternId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.CancelDefinePattern(paneId, patternId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Starts defining the pattern with the given id. It must be followed by EndDefinePattern
        /// or CancelDefinePattern only if the underlying control requires it; nothing here enforces
        /// that.
        /// </summary>
        public MediaResultCode BeginDefinePattern(int paneId, int patternId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.BeginDefinePattern(paneId, patternId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Ends the definition of the pattern with the given id. The same pass-through applies: no
        /// pairing with BeginDefinePattern is checked in this method.
        /// </summary>
        public MediaResultCode EndDefinePattern(int paneId, int patternId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.EndDefinePattern(paneId, patternId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Runs a pattern on the pane, with repeat forwarded as a flag. The arguments are passed in
        /// the same order they are received (paneId, repeat, patternIndex), so the index parameter
        /// keeps the name patternIndex rather than patternId.
        /// </summary>
        public MediaResultCode RunPattern(int paneId, bool repeat, int patternIndex)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.RunPattern(paneId, repeat, patternIndex);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }
        #endregion

        #region IStreaming Members

        /// <summary>
        /// Adds the pane to streaming. Repeated adds of the same pane are not filtered here and are
        /// passed straight through.
        /// </summary>
        public MediaResultCode StreamingAddPane(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.StreamingAddPane(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Removes the pane from streaming. It does not check that the pane was added first.
        /// </summary>
        public MediaResultCode StreamingRemovePane(int paneId)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.StreamingRemovePane(paneId);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            return resultCode;
        }

        /// <summary>
        /// Applies a streaming action as a whole rather than to one pane, since no pane id is
        /// taken. The StreamingAction value is forwarded unchanged.
        /// </summary>
        public MediaResultCode StreamingExecute(StreamingAction action)
        {
            if (!IsValidControl())
                return MediaResultCode.ErrorGeneral;

            MediaResultCode resultCode = MediaResultCode.UnknownError;

            try
            {
                ResultCode result = _videoControlInstance.StreamingExecute(action);
                resultCode = GetMediaResultCode(result);
            }
            catch (Exception ex)
            {
                ADSDKControlsLibTrace.WriteException(ex);
                resultCode = ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }

            // Like every method in this class, it returns only a result code and never throws to
            // the caller.
            return resultCode;
        }

        #endregion
    }
}
