using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;
using CalraNia.Sdk.ControlsLib.Media;
using CalraNia.Sdk.ControlsLib.Serialization;
using ADEVENTLib;
using ADMEDIACORELib;
using ADSDKLib;
using ADUTILSLib;
using System.Windows.Forms.Integration;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    /// Interaction logic for MediaRendererV2.xaml
    /// </summary>
    public partial class MediaRendererV2 : UserControl, IMediaManager, IPtz, IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback, IDisposable
    {
        #region IStreaming Methods

        /// <summary>
        /// Increment/Decrement the current frame by the specified frame count.
        /// </summary>
        /// <param name="speed">The number of frames to incr/dec.</param>
        /// <returns>
        /// A <see cref="MediaResultCode"/>.
        /// </returns>
        MediaResultCode IStreaming.StreamingFrameStep(int speed)
        {
            // Every entry point checks the control first and returns MediaLibInvalidState without
            // logging or touching the dispatcher.
            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            // MediaLibOther is returned only if neither the SDK result nor the exception mapping
            // overwrites it.
            var frameStepResult = MediaResultCode.MediaLibOther;
            try
            {
                ADSDKControlsLibTrace.WriteLine("IStreaming.StreamingFrameStep : speed = {0}", speed);
                // Dispatcher.Invoke is synchronous and runs on the UI thread that owns the hosted
                // player. An exception thrown inside the delegate comes back to this thread and
                // lands in the catch below.
                ResultCode sdkResult = UI.Dispatcher.Invoke(() =>
                    {
                        return _videoControlInstance.StreamingFrameStep(speed);
                    });
                frameStepResult = GetMediaResultCode(sdkResult);
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                // A thrown exception is turned into a result code, so callers always get a
                // MediaResultCode back and never an exception.
                frameStepResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return frameStepResult;
        }

        /// <summary>
        /// Starts the streaming from the designated time.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <returns>
        /// A <see cref="MediaResultCode"/>.
        /// </returns>
        MediaResultCode IStreaming.StreamingStartFrom(DateTime startTime)
        {
            #region Method Inputs

            // MinValue and MaxValue are treated as "no time given" sentinels and rejected before
            // the control state is checked. A caller passing either one gets
            // MediaLibInvalidParameter, even when the control is not valid.
            if (startTime == DateTime.MinValue || startTime == DateTime.MaxValue)
            {
                ADSDKControlsLibTrace.WriteErrorLine("IStreaming.StreamingStartFrom : startTime is equal to DateTime.MinValue. Input is invalid, this is an error.");
                return MediaResultCode.MediaLibInvalidParameter;
            }

            #endregion

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var startStreamingResult = MediaResultCode.MediaLibOther;
            try
            {
                // Convert the desired start time to a valid ADSDK format.
                string desiredStartTime = string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmssFFF}", startTime);
                ADSDKControlsLibTrace.WriteLine("IStreaming.StreamingStartFrom : {0} --> {1}.", startTime, desiredStartTime);
                ResultCode sdkResult = UI.Dispatcher.Invoke(() =>
                    {
                        return _videoControlInstance.StreamingStartFrom(desiredStartTime);
                    });
                startStreamingResult = GetMediaResultCode(sdkResult);
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                startStreamingResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return startStreamingResult;
        }

        /// <summary>
        /// Starts the streaming from the designated time.
        /// </summary>
        /// <param name="startTime">The start time.</param>
        /// <param name="startPaused">if set to <c>true</c> [start paused].</param>
        /// <returns>
        /// A <see cref="MediaResultCode"/>.
        /// </returns>
        MediaResultCode IStreaming.StreamingStartFrom(DateTime startTime, bool startPaused)
        {
            #region Method Inputs

            // This applies the same sentinel rule as the overload without startPaused: MinValue
            // and MaxValue are rejected before the control state is checked.
            if (startTime == DateTime.MinValue || startTime == DateTime.MaxValue)
            {
                ADSDKControlsLibTrace.WriteErrorLine("IStreaming.StreamingStartFrom : startTime is equal to DateTime.MinValue. Input is invalid, this is an error.");
                return MediaResultCode.MediaLibInvalidParameter;
            }
            #endregion

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var startStreamingResult = MediaResultCode.MediaLibOther;
            try
            {
                // Convert the desired start time to a valid ADSDK format.
                string desiredStartTime = string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmssFFF}", startTime);
                ADSDKControlsLibTrace.WriteLine("IStreaming.StreamingStartFrom : {0} --> {1}, paused = {2}.", startTime, desiredStartTime, startPaused);
                ResultCode sdkResult = UI.Dispatcher.Invoke(() =>
                    {
                        // The Ex variant carries the startPaused flag. The one-argument overload
                        // calls StreamingStartFrom without it.
                        return _videoControlInstance.StreamingStartFromEx(desiredStartTime, startPaused);
                    });
                startStreamingResult = GetMediaResultCode(sdkResult);
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                startStreamingResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return startStreamingResult;
        }

        #endregion

        #region IBandwidthLimiter Methods

        /// <summary>
        /// Sets the bandwidth limit.
        /// </summary>
        /// <param name="limit">The maximum bandwidth limit. (-1==disabled)</param>
        /// <returns>A <see cref="MediaResultCode"/>.</returns>
        MediaResultCode IBandwidthLimiter.SetBandwidthLimit(int limit)
        {
            #region Method Outputs

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var bandwidthResult = MediaResultCode.MediaLibOther;
            try
            {
                ResultCode sdkResult = UI.Dispatcher.Invoke(() =>
                    {
                        // The limit goes to the ActiveX control itself, not to the video control
                        // instance used by the other commands. The documented value -1 disables
                        // the limit, and the number is passed through unchanged.
                        return _axControl.SetBandwidthLimit(limit);
                    });
                bandwidthResult = GetMediaResultCode(sdkResult);
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                bandwidthResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return bandwidthResult;
            #endregion
        }

        #endregion

        #region IOverlay Methods

        /// <summary>
        /// Show the analytic hit box.
        /// </summary>
        /// <param name="paneId">The pane id.</param>
        /// <param name="x1">The upper left x coordinate.</param>
        /// <param name="y1">The upper left y coordinate.</param>
        /// <param name="x2">The lower right x coordinate.</param>
        /// <param name="y2">The lower right y coordinate.</param>
        /// <param name="color">The color.</param>
        /// <returns>
        /// A <see cref="MediaResultCode"/>.
        /// </returns>
        MediaResultCode IOverlay.ShowAnalyticHitBox(int paneId, float x1, float y1, float x2, float y2, int color)
        {
            #region Method Outputs

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var showResult = MediaResultCode.MediaLibOther;
            try
            {
                // Color is passed to the SDK but is not included in this trace line.
                ADSDKControlsLibTrace.WriteLine("IOverlay.ShowAnalyticHitBox : paneId = {0}, ({1},{2})x({3},{4}).", paneId, x1, y1, x2, y2);

                // The result is assigned inside the delegate. Because Invoke blocks until the
                // delegate finishes, the value is set before the code below continues.
                UI.Dispatcher.Invoke(() =>
                {
                    ResultCode sdkResult = _videoControlInstance.ShowAnalyticHitBox(paneId, x1, y1, x2, y2, color);
                    showResult = GetMediaResultCode(sdkResult);
                });
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                showResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            // This method returns MediaLibAccepted whenever the control is valid, whatever the SDK
            // result or exception was. The outcome is only visible in the trace log.
            return MediaResultCode.MediaLibAccepted;
            #endregion
        }

        /// <summary>
        /// Hides the analytic hit box.
        /// </summary>
        /// <param name="paneId">The pane id.</param>
        /// <returns>
        /// A <see cref="MediaResultCode"/>.
        /// </returns>
        MediaResultCode IOverlay.HideAnalyticHitBox(int paneId)
        {
            #region Method Outputs

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var hideResult = MediaResultCode.MediaLibOther;
            try
            {
                ADSDKControlsLibTrace.WriteLine("IOverlay.HideAnalyticHitBox : paneId = {0}.", paneId);
                UI.Dispatcher.Invoke(() =>
                {
                    ResultCode sdkResult = _videoControlInstance.HideAnalyticHitBox(paneId);
                    hideResult = GetMediaResultCode(sdkResult);
                });
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                hideResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            // This also returns MediaLibAccepted whenever the control is valid, like
            // ShowAnalyticHitBox. The SDK outcome is only written to the trace log.
            return MediaResultCode.MediaLibAccepted;
            #endregion
        }

        #endregion

        #region IPlayback Methods
        /// <summary>
        /// Plays back the media stream.
        /// </summary>
        /// <param name="paneId">The pane id.</param>
        /// <param name="streamId">The stream id.</param>
        /// <param name="clipLocation">The clip location.</param>
        /// <returns>A <see cref="MediaResultCode"/>.</returns>
        MediaResultCode IPlayback.MediaStreamPlayback(int paneId, int streamId, string clipLocation)
        {
            #region Method Outputs

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var pbResult = MediaResultCode.MediaLibOther;
            try
            {
                // clipLocation is passed through as given, whether it is null or empty, and is not
                // written to the trace.
                ADSDKControlsLibTrace.WriteLine("IPlayback.MediaStreamPlayback : paneId = {0} streamId = {1}.", paneId, streamId);
                UI.Dispatcher.Invoke(() =>
                    {
                        ResultCode sdkResult = _videoControlInstance.MediaStreamPlayback(paneId, streamId, clipLocation);
                        pbResult = GetMediaResultCode(sdkResult);
                    });
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                pbResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return pbResult;
            #endregion
        }

        /// <summary>
        /// Execute a playback action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>A <see cref="MediaResultCode"/>.</returns>
        MediaResultCode IPlayback.PlaybackExecute(StreamingAction action)
        {
            #region Method Outputs

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var playResult = MediaResultCode.MediaLibOther;
            try
            {
                ADSDKControlsLibTrace.WriteLine("IPlayback.PlaybackExecute : {0}", action);
                UI.Dispatcher.Invoke(() =>
                    {
                        // The StreamingAction value goes to the SDK unchanged. Any action the SDK
                        // rejects comes back as a mapped result code.
                        ResultCode sdkResult = _videoControlInstance.PlaybackExecute(action);
                        playResult = GetMediaResultCode(sdkResult);
                    });
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                playResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return playResult;
            #endregion
        }

        /// <summary>
        /// Increment/Decrement the current frame by the specified frame count.
        /// </summary>
        /// <param name="speed">The number of frames to incr/dec.</param>
        /// <returns>A <see cref="MediaResultCode"/>.</returns>
        MediaResultCode IPlayback.PlaybackFrameStep(int speed)
        {
            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var frameStepResult = MediaResultCode.MediaLibOther;
            try
            {
                ADSDKControlsLibTrace.WriteLine("IPlayback.PlaybackFrameStep : speed = {0}", speed);
                UI.Dispatcher.Invoke(() =>
                    {
                        // allow UI to update first
                        this.UpdateMediaStateBegin();

                        ResultCode sdkResult = _videoControlInstance.PlaybackFrameStep(speed);
                        frameStepResult = GetMediaResultCode(sdkResult);

                        // update UI on current frame and time after the step
                        if (frameStepResult == MediaResultCode.MediaLibAccepted)
                        {
                            UpdateCurrentFrame();
                            UpdateCurrentElapsedTime();
                            UpdateMediaStateEx();

                        }
                    });
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                frameStepResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return frameStepResult;
        }

        /// <summary>
        /// Start the playback beginning at the offset seconds from the beginning 
        /// of the event or from the last indexed time if enough data has been 
        /// gathered or from end playback mode.
        /// </summary>
        /// <param name="offsetSeconds"></param>
        /// <returns>A <see cref="MediaResultCode"/>.</returns>
        MediaResultCode IPlayback.PlaybackStartFromOffset(int offsetSeconds)
        {
            #region Method Outputs

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var startPlaybackResult = MediaResultCode.MediaLibOther;
            try
            {
                ADSDKControlsLibTrace.WriteLine("IPlayback.PlaybackStartFromOffset : {0}.", offsetSeconds);
                UI.Dispatcher.Invoke(() =>
                    {
                        // offsetSeconds is counted from the beginning of the event and is not
                        // range-checked here. Zero or negative values are left for the SDK to
                        // accept or reject.
                        ResultCode sdkResult = _videoControlInstance.PlaybackStartFromOffset(offsetSeconds);
                        startPlaybackResult = GetMediaResultCode(sdkResult);
                    });
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                startPlaybackResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return startPlaybackResult;
            #endregion
        }

        /// <summary>
        /// Seeks to the time closest to the offsetSecond from the beginning of the event with the 
        /// playback mode set to pause when the time is found. If a playback stream has not been 
        /// established, a playback stream is created with the timebase set to the time of the event.
        /// </summary>
        /// <param name="offsetSeconds"></param>
        /// <returns>A <see cref="MediaResultCode"/>.</returns>
        MediaResultCode IPlayback.PlaybackSeekToOffset(int offsetSeconds)
        {
            #region Method Outputs

            if (!IsValidControl()) return MediaResultCode.MediaLibInvalidState;
            var seekResult = MediaResultCode.MediaLibOther;
            try
            {
                ADSDKControlsLibTrace.WriteLine("IPlayback.PlaybackSeekToOffset : {0}.", offsetSeconds);
                UI.Dispatcher.Invoke(() =>
                    {
                        // Per the summary, the SDK pauses at the time found and creates a playback
                        // stream if none exists, so this call can also open a stream.
                        ResultCode sdkResult = _videoControlInstance.PlaybackSeekToOffset(offsetSeconds);
                        seekResult = GetMediaResultCode(sdkResult);
                    });
            }
            catch (Exception exception)
            {
                ADSDKControlsLibTrace.WriteException(exception);
                seekResult = ADSDKControlsLibTrace.GetExceptionResultCode(exception);
            }
            finally
            {
            }
            return seekResult;
            #endregion
        }

        #endregion
    }
}
