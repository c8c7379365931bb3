using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Controls;
using System.Windows.Resources;
using CalraNia.Sdk;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    public partial class MediaRendererV2 : UserControl,
        IMediaManager,
        IPtz,
        IStreaming,
        IInvestigator,
        IVideoSuspension,
        IBandwidthLimiter,
        IStillImageCapture,
        IOverlay,
        IPlayback,
        IExternalInteraction
    {
        /// <summary>
        /// Gets the status information for current streaming video.
        /// </summary>
        /// <param name="speed">Current playback speed.</param>
        /// <param name="dateTimeUTC">date/time of streaming video in UTC.</param>
        /// <param name="dateTimeLocal">date/time of streaming video in local time zone.</param>
        /// <returns>A MediaResultCode indicating success or an appropriate error code condition.</returns>
        public MediaResultCode GetStreamingStatus(out int speed, out DateTime dateTimeUTC, out DateTime dateTimeLocal, out bool isPaused)
        {
            // The out values start at sentinels (int.MinValue, DateTime.MinValue, false). On any
            // failure path the caller sees these sentinels instead of stale data.
            speed = int.MinValue;

            dateTimeUTC = DateTime.MinValue;
            dateTimeLocal = DateTime.MinValue;

            isPaused = false;

            // CanForestallShutdown and PermitShutdown are a pair. The finally block releases the
            // hold on every path, including the early return inside the try. When the hold cannot
            // be taken, the method returns VideoControlNotFound and leaves the out values at their
            // defaults.
            if (CanForestallShutdown())
            {
                var result = MediaResultCode.UnknownError;
                try
                {
                    if (!IsValidControl())
                        return MediaResultCode.VideoControlNotFound;

                    string dateTimeStringUTC = string.Empty;
                    string dateTimeStringLocal = string.Empty;

                    // A null player instance is mapped to SDKObjectDoesNotExist, so the result
                    // still goes through GetMediaResultCode like any player result.
                    var resultCode = _videoControlInstance != null ? _videoControlInstance.GetStreamingStatus(out speed, out dateTimeStringUTC, out dateTimeStringLocal, out isPaused) : ResultCode.SDKObjectDoesNotExist;

                    result = GetMediaResultCode(resultCode);
                    // Date strings are parsed only when the call succeeded. An empty or null
                    // string leaves the matching DateTime at DateTime.MinValue.
                    if (MediaResultCode.Success == result)
                    {
                        if (!string.IsNullOrEmpty(dateTimeStringUTC))
                            dateTimeUTC = ParseMediaKitDateTime(dateTimeStringUTC);
                        if (!string.IsNullOrEmpty(dateTimeStringLocal))
                            dateTimeLocal = ParseMediaKitDateTime(dateTimeStringLocal);

                    }
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    // An exception is logged and turned into a result code, so this method does
                    // not throw to the host.
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }
                finally
                {
                    PermitShutdown();
                }

                return result;
            }

            return MediaResultCode.VideoControlNotFound;
        }

        /// <summary>
        /// Gets the streaming pane details for the VideoControl 
        /// </summary>
        /// <param name="streamingPanes">The streaming panes.</param>
        /// <param name="streamingMasterPane">The streaming master pane.</param>
        /// <returns>
        /// Returns the 
        /// CalraNia.Sdk.ControlsLib.Common.MediaResultCode.
        /// </returns>
        public MediaResultCode GetStreamingPaneDetails(out Array streamingPanes, out int streamingMasterPane)
        {
            // With no pane data, the outputs are null and -1, and -1 never names a real pane.
            streamingPanes = null;
            streamingMasterPane = -1;

            // This method takes no shutdown hold of its own. The pane properties call it from
            // inside ShutdownGuardResult, but direct callers get no such protection.
            if (!IsValidControl())
                return MediaResultCode.VideoControlNotFound;

            var result = MediaResultCode.UnknownError;
            try
            {
                bool isFramePaneVisible = false;
                string timezone;
                // The timezone is fetched by the same player call but discarded here.
                // GetMasterPaneTimezone reads it separately.
                var resultCode = _videoControlInstance != null ? _videoControlInstance.GetStreamingPaneDetails(out streamingPanes, out streamingMasterPane, out isFramePaneVisible, out timezone) : ResultCode.SDKObjectDoesNotExist;

                // When the frame pane is reported hidden, the pane outputs are reset to the null
                // and -1 sentinels even if the player filled them.
                if (!isFramePaneVisible)
                {
                    streamingPanes = null;
                    streamingMasterPane = -1;
                    result = MediaResultCode.PaneNotVisible;
                }

                result = GetMediaResultCode(resultCode);

            }
            catch (Exception e)
            {
                ADSDKControlsLibTrace.WriteException(e);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }

            return result;
        }

        /// <summary>
        /// Gets the streaming pane selection details for the VideoControl 
        /// </summary>
        /// <param name="streamingPanes">The streaming panes.</param>
        /// <param name="streamingMasterPane">The streaming master pane.</param>
        /// <returns>
        /// Returns the 
        /// CalraNia.Sdk.ControlsLib.Common.MediaResultCode.
        /// </returns>
        public MediaResultCode GetStreamingPaneSelectionDetails(out Array streamingPanes, out int streamingMasterPane)
        {
            streamingPanes = null;
            streamingMasterPane = -1;
            // This method shares the player call used by GetStreamingPaneDetails. Unlike that
            // method, it takes the shutdown hold itself and releases it in the finally.
            if (CanForestallShutdown())
            {
                var result = MediaResultCode.UnknownError;
                
                try
                {
                    if (!IsValidControl())
                        return MediaResultCode.VideoControlNotFound;

                    bool isFramePaneVisible = false;
                    string timezone;
                    var resultCode = _videoControlInstance != null ? _videoControlInstance.GetStreamingPaneDetails(out streamingPanes, out streamingMasterPane, out isFramePaneVisible, out timezone) : ResultCode.SDKObjectDoesNotExist;

                    if (!isFramePaneVisible)
                    {
                        streamingPanes = null;
                        streamingMasterPane = -1;
                        result = MediaResultCode.PaneNotVisible;
                    }

                    result = GetMediaResultCode(resultCode);

                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }
                finally
                {
                    PermitShutdown();
                }

                return result;
            }

            return MediaResultCode.VideoControlNotFound;
        }

        /// <summary>
        /// Streaming panes
        /// </summary>
        /// <value>The streaming panes.</value>
        public IEnumerable<int> StreamingPanes
        {
            get
            {
                // The whole read runs inside ShutdownGuardResult, so the player is not torn down
                // while the panes are being read.
                return ShutdownGuardResult(() =>
                    {
                        Array streamingPanes;
                        var panes = new List<int>();
                        int streamingMasterPane;
                        
                        // An invalid control gives an empty list, never null, so callers can
                        // enumerate the result without a null check.
                        if (!IsValidControl())
                            return panes;

                        try
                        {
                            var result = GetStreamingPaneDetails(out streamingPanes, out streamingMasterPane);

                            // Panes are copied only on success with a non-null array. Each element
                            // is cast to int while looping. A non-int element throws
                            // InvalidCastException, which is logged below, and the panes copied so
                            // far are returned.
                            if (result == MediaResultCode.Success && null != streamingPanes)
                            {
                                foreach (int pane in streamingPanes)
                                {
                                    panes.Add(pane);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            ADSDKControlsLibTrace.WriteException(e);
                        }

                        return panes;
                    });
            }
        }


        /// <summary>
        /// Streaming master pane
        /// </summary>
        /// <value>The streaming master pane.</value>
        public int StreamingMasterPane
        {
            get
            {
                return ShutdownGuardResult(() =>
                {
                    Array streamingPanes;
                    // -1 is returned when the control is invalid or the player call fails before
                    // filling the value.
                    var streamingMasterPane = -1;

                    if (!IsValidControl())
                        return streamingMasterPane;

                    try
                    {
                        // The result code is not checked. The master pane is returned as the out
                        // value left it: -1 from the reset in GetStreamingPaneDetails, or whatever
                        // the player wrote.
                        var result = GetStreamingPaneDetails(out streamingPanes,out streamingMasterPane);
                    }
                    catch (Exception e)
                    {
                        ADSDKControlsLibTrace.WriteException(e);
                    }

                    return streamingMasterPane;
                });
            }
        }

        /// <summary>
        /// Streaming selection panes
        /// </summary>
        /// <value>The streaming selection panes.</value>
        public IEnumerable<int> StreamingSelectionPanes
        {
            get
            {
                return ShutdownGuardResult(() =>
                {
                    Array streamingPanes=null;
                    // This behaves like StreamingPanes, but reads through
                    // GetStreamingPaneSelectionDetails. An empty list means invalid control,
                    // failure, or no panes.
                    var panes = new List<int>();
                    int streamingMasterPane=-1;

                    if (!IsValidControl())
                        return panes;

                    try
                    {
                        var result = GetStreamingPaneSelectionDetails(out streamingPanes, out streamingMasterPane);

                        if (result == MediaResultCode.Success && null != streamingPanes)
                        {
                            foreach (int pane in streamingPanes)
                            {
                                panes.Add(pane);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ADSDKControlsLibTrace.WriteException(e);

                    }
                    
                    return panes;
                });
            }
        }

        /// <summary>
        /// Streaming selection master pane
        /// </summary>
        /// <value>The streaming selection master pane.</value>
        public int StreamingSelectionMasterPane
        {
            get
            {
                // This getter is not wrapped in ShutdownGuardResult. The shutdown hold comes only
                // from GetStreamingPaneSelectionDetails, which takes it itself.
                Array streamingPanes;
                var streamingMasterPane = -1;

                if (!IsValidControl())
                    return streamingMasterPane;

                try
                {
                    // The return code is ignored, so a failure shows up only as the -1 sentinel or
                    // whatever the call left in the out value.
                    GetStreamingPaneSelectionDetails(out streamingPanes, out streamingMasterPane);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                }

                return streamingMasterPane;
            }
        }

        /// <summary>
        /// This reads the timezone from the same pane-details call and discards the pane outputs.
        /// It takes no shutdown hold.
        /// </summary>
        public MediaResultCode GetMasterPaneTimezone(out string timezone)
        {
            // The timezone stays empty when the control is invalid or the player is absent.
            timezone = string.Empty;
            if (!IsValidControl())
                return MediaResultCode.VideoControlNotFound;

            var result = MediaResultCode.UnknownError;
            try{Array streamingPanes;
                bool isFramePaneVisible;
                int streamingMasterPane;
                var resultCode = _videoControlInstance != null ? _videoControlInstance.GetStreamingPaneDetails(out streamingPanes, out streamingMasterPane, out isFramePaneVisible, out timezone) : ResultCode.SDKObjectDoesNotExist;

                result = GetMediaResultCode(resultCode);

            }
            catch (Exception e)
            {
                ADSDKControlsLibTrace.WriteException(e);
                result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }

            return result;

        }

        /// <summary>
        /// Enables the visibility of the video pane.
        /// </summary>
        public MediaResultCode EnableVideoSuspension()
        {
            // Every toggle below runs inside ShutdownGuardResult and checks IsValidControl first,
            // so a disposed or missing player gives VideoControlNotFound instead of an exception.
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                try
                {
                    // A failure to set the property is logged but not reported. The method still
                    // returns Success, so Success only means the control was valid.
                    _axControl.VideoSuspension = true;
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                }

                return MediaResultCode.Success;
            });
        }

        /// <summary>
        /// Disables the video pane visibility.
        /// </summary>
        public MediaResultCode DisableVideoSuspension()
        {
            return ShutdownGuardResult(() =>
             {
                 if (!IsValidControl())
                     return MediaResultCode.VideoControlNotFound;

                 try
                 {
                     // As with enabling, an exception here is logged and Success is still
                     // returned.
                     _axControl.VideoSuspension = false;
                 }
                 catch (Exception e)
                 {
                     ADSDKControlsLibTrace.WriteException(e);
                 }

                 return MediaResultCode.Success;
             });
        }

        public MediaResultCode SuspendVideo()
        {
            return ShutdownGuardResult(() =>
              {
                  if (!IsValidControl())
                      return MediaResultCode.VideoControlNotFound;

                  MediaResultCode result = MediaResultCode.UnknownError;
                  try
                  {
                      // Unlike the property toggles, suspend and resume return the player's own
                      // result code after mapping.
                      ResultCode resultCode = _axControl.SuspendVideo();
                      result = GetMediaResultCode(resultCode);
                  }
                  catch (Exception e)
                  {
                      ADSDKControlsLibTrace.WriteException(e);
                      result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                  }

                  return result;
              });

        }

        public MediaResultCode ResumeVideo()
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    ResultCode resultCode = _axControl.ResumeVideo();
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });

        }

        public MediaResultCode EnableInvestigatorMode()
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                try
                {
                    // Only a valid control is confirmed by the result. A thrown setter is logged
                    // and Success is still returned.
                    _axControl.InvestigatorMode = true;
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                }

                return MediaResultCode.Success;
            });
        }

        /// <summary>
        /// Disables investigator mode.
        /// </summary>
        public MediaResultCode DisableInvestigatorMode()
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                try
                {
                    // Same contract as EnableInvestigatorMode: Success is returned even if the
                    // setter threw.
                    _axControl.InvestigatorMode = false;
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                }

                return MediaResultCode.Success;
            });
        }

        public MediaResultCode SetBandwidthLimit(int limit)
        {
            return ShutdownGuardResult(() =>
             {
                 if (!IsValidControl())
                     return MediaResultCode.VideoControlNotFound;

                 var result = MediaResultCode.UnknownError;
                 try
                 {
                     // The limit is passed to the player unchanged. This method checks no range
                     // and gives no special meaning to zero or negative values; those are left to
                     // the player.
                     ResultCode resultCode = _axControl.BwLimit(limit);
                     result = GetMediaResultCode(resultCode);
                 }
                 catch (Exception e)
                 {
                     ADSDKControlsLibTrace.WriteException(e);
                     result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                 }

                 return result;
             });
        }
        public MediaResultCode ShowAnalyticHitBox(int paneId, float x1, float y1, float x2, float y2, int color)
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                {
                    return MediaResultCode.VideoControlNotFound;
                }
                var result = MediaResultCode.UnknownError;
                try
                {
                    // The coordinates and colour are passed through unchanged. Their units and
                    // colour format are defined by the player, not checked here.
                    ResultCode resultCode = _axControl.ShowAnalyticHitBox(paneId, x1, y1, x2, y2, color);
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
					result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
				}
                return result;
            });
        }
        public MediaResultCode HideAnalyticHitBox(int paneId)
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                {
                    return MediaResultCode.VideoControlNotFound;
                }
                var result = MediaResultCode.UnknownError;
                try
                {
                    // This hides the hit box for the given pane only. Other panes' boxes are not
                    // touched.
                    ResultCode resultCode = _axControl.HideAnalyticHitBox(paneId);
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }
                return result;
            });
        }
        /// <summary>
        /// Occurs when [playback status event].
        /// </summary>
        public event EventHandler<StreamingEventArgs> PlaybackStatusEvent;

        /// <summary>
        /// Occurs when [playback status event].
        /// </summary>
        event EventHandler<StreamingEventArgs> IPlayback.PlaybackStatus
        {
            // The interface event forwards to the public event, so subscribers through either name
            // share one invocation list.
            add { PlaybackStatusEvent += value; }
            remove { PlaybackStatusEvent -= value; }
        }

        /// <summary>
        /// Raises the <see cref="E:PlaybackStatusEvent"/> event.
        /// </summary>
        /// <param name="e">The <see cref="CalraNia.Sdk.ControlsLib.Common.StreamingEventArgs"/> instance containing the event data.</param>
        protected virtual void OnPlaybackStatusEvent(StreamingEventArgs e)
        {
            // The delegate is copied to a local first. An unsubscribe on another thread between
            // the null check and the call then cannot cause a NullReferenceException.
            var handler = PlaybackStatusEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when [playback status event].
        /// </summary>
        public event EventHandler<PlaybackEventArgs> PlaybackStatusEventEx;

        /// <summary>
        /// Occurs when [playback status event].
        /// </summary>
        event EventHandler<PlaybackEventArgs> IPlayback.PlaybackStatusEx
        {
            // As with PlaybackStatus, the extended interface event and the public event share one
            // invocation list.
            add { PlaybackStatusEventEx += value; }
            remove { PlaybackStatusEventEx -= value; }
        }

        /// <summary>
        /// Raises the <see cref="E:PlaybackStatusEventEx"/> event.
        /// </summary>
        /// <param name="e">The <see cref="CalraNia.Sdk.ControlsLib.Common.PlaybackEventArgs"/> instance containing the event data.</param>
        protected virtual void OnPlaybackStatusEventEx(PlaybackEventArgs e)
        {
            // The local copy guards against a concurrent unsubscribe, as in OnPlaybackStatusEvent.
            var handler = PlaybackStatusEventEx;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Sets the playback mode. Current streaming will be stopped (if any), and the VideoControl
        /// will exit live video mode and enter playback mode until further notice.
        /// <para>
        /// 
        /// Return Code will indicate either:
        /// <list type="bullet">
        /// <item>Successfully switched to playback mode, OR</item>
        /// <item>
        /// An Error Condition indicating why playback mode could not be entered
        /// <list type="bullet">
        /// <item>VideoControlNotFound</item>
        /// <item>UnspecifiedSDKError</item>
        /// <item>OperationFailed</item>
        /// </list>
        /// </item>
        /// </list>
        /// 
        /// Switching back to VideoMode.Standard is optional; a request to
        /// start a PlaybackStream via any of the PlaybackStart* methods will
        /// also set [VideoControl.VideoControlMode = VideoMode.Playback]()
        /// 
        /// </para>
        /// </summary>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode SetPlaybackMode()
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // The mode is set directly on the player instance, so Success only means the
                    // setter did not throw. The player stops any live streaming as part of the
                    // mode change.
                    _videoControlInstance.VideoControlMode = VideoMode.Playback;
                    result = MediaResultCode.Success;
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }
        /// <summary>
        /// Temporarily plays video of a ONVIF-RTSP Media1 stream within the specified pane.
        /// </summary>
        /// <param name="paneId">ID of the pane in which to show the clip (or its ThumbPane if the PaneType is not set to ThumbPane). Use -1 to indicate the MasterPane.
        /// </param>
        /// <param name="streamId">ONVIF-RTSP Media1 StreamID that requested the playback request.
        /// </param>
        /// <param name="clipLocation">ONVIF-RTSP Media1 clip location.
        /// </param>
        /// <returns>Returns a MediaResultCode indicating success or an appropriate error code condition.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Once a VideoControl session begins playing a video clip, VideoControl mode becomes "Playback".  No live video will play until you leave Playback mode.
        /// </para>
        /// <para>
        /// While MediaStreamPlayback() has control of VideoControl (Playback mode), it blocks startup of any new 
        /// playbacks (ONVIF-RTSP and non ONVIF-RTSP).  Any pending request for another playback (ONVIF-RTSP or non-ONVIF-RTSP) will continue without modification of the current mode or live/playback stream.  
        /// Existing playbacks can be stopped and/or answer to other actions, and live video can still be streamed (start and stop) without issue.
        /// </para>
        /// <para>
        /// MediaStreamPlayback usage (StreamingError.Result indicating success):   VideoControl.VideoControlMode = VideoMode.Standard ⇒ VideoControl.SetTemporaryPlaybackMode() ⇒....VideoControl.exitTemporaryPlaybackMode() ⇒ VideoControl.VideoControlMode = VideoMode.Standard
        /// <para>Then alternately...</para>
        /// VideoControl.VideoControlMode = VideoMode.Standard ⇒ VideoControl.SetTemporaryPlaybackMode() ⇒....VideoControl.exitTemporaryPlaybackMode() ⇒ VideoControl.SetStreaming() ⇒ VideoControl.VideoControlMode = VideoMode.Standard...
        /// <para>OR, in another sense...</para>
        /// VideoControl.VideoControlMode = VideoMode.Playback ⇒ VideoControl.SetTemporaryPlaybackMode() ⇒....VideoControl.exitTemporaryPlaybackMode() ⇒ VideoControl.VideoControlMode = VideoMode.Playback
        /// <para>Then alternately...</para>
        /// VideoControl.VideoControlMode = VideoMode.Playback ⇒ VideoControl.SetTemporaryPlaybackMode() ⇒....VideoControl.exitTemporaryPlaybackMode() ⇒ VideoControl.  SetStreaming() ⇒ VideoControl.VideoControlMode = VideoMode.Playback...
        /// 
        /// All VideoControl usage (StreamingError.Result indicating success): VideoControl.VideoControlMode = VideoMode.Standard ⇒ VideoControl.SetTemporaryPlaybackMode() ⇒ VideoControl.SetTemporaryPlaybackMode() -or- PlaySequence() ⇒ ....VideoControl.exitTemporaryPlaybackMode() ⇒ VideoControl.VideoControlMode = VideoMode.Standard
        /// </para>
        /// </remarks>
        public MediaResultCode MediaStreamPlayback(int paneId, int streamId, string clipLocation)
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // The pane id, stream id and clip location are passed unchanged. The -1
                    // master-pane convention in the documentation is handled by the player, not
                    // here.
                    ResultCode resultCode = _videoControlInstance.MediaStreamPlayback(paneId, streamId, clipLocation);
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }
            
            /// <summary>
        /// <para>
        /// 
        /// Stops playing video of a playback stream in the Primary (MasterPane) or Thumbnail (ThumbPane)
        /// pane associated with the VideoControl.
        /// </para>
        /// <para><i>Notes for MasterPane:</i>, if MasterPane playback is currently streaming
        /// <list type="numbered">
        /// <item>Playback mode is immediately ended (VideoControl.VideoControlMode is gone/freed)</item> 
        /// <item>The VideoControl will attempt to start the most recent live video (i.e. fires PlaybackStatus.StreamStopped)</item>
        /// <item>Expect to see PlaybackStatus.StreamStarted, if there was live video that was stopped</item>
        /// <item>After seesing PlaybackStatus.StreamStarted, use VideoControl.VideoControlMode to confirm your desired mode takes priority (refire of set mode if needed).</item>
        /// </list>
        /// </para>
        /// <para>
        /// <i>Do not set VideoControl.VideoControlMode unless specifically needed.  This supresses previous
        ///	behavior, but not effecting the result code of the playback stop (which will show success</i>.
        /// </para>
        /// <para>
        /// 
        /// Return Code will indicate either Success or an Error Condition
        /// 
        /// <list>
        /// <item>
        /// StreamingError
        /// 
        /// <list type="bullet">
        /// <item>VideoControlNotFound  -  help VideoControl not Started</item>
        /// <item>UnspecifiedSDKError - help VideoControl not responding</item>
        /// <item>OperationFailed - help VideoControl failed to stop</item>
        /// </list>
        /// </item>
        /// <item>
        /// 
        /// StreamingEvent
        /// <list type="bullet">
        /// <item>Stopped - playback stream now stopped</item>
        /// <item>Stopping -  Attempting to stop playback</item>
        /// </list>
        /// </item>
        /// </list>
        /// </para>
        /// </summary>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode PlaybackStop()
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // The result reflects only the stop request. Restarting live video afterwards
                    // is reported through PlaybackStatus events, not through this return value.
                    ResultCode resultCode = _videoControlInstance.PlaybackStop();
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }

        /// <summary>
        /// Changes speed of the current video streaming playback.
        /// <para>
        /// 
        /// <list type="bullet">
        /// <item>StreamPause is used to pause or resume</item>
        /// 
        ///<item>StreamPlaybackRate1 is the normal playback speed, though negative speeds are accepted
        ///and indicate video should play in reverse.</item>
        /// 
        ///<item>Ff4 and Ff16 are fast-forward 4 and 16 times the normal or current playback speed</item>
        /// 
        ///<item>Rew4 and Rew16 are fast-rewind 4 and 16 times the normal or current playback speed<br/>
        ///<br/>
        ///Using a negative speed will cause the stream to rewind accordingly.<br/>
        ///</item>
        /// </list>
        /// </para>
        /// <para>
        /// 
        /// Return Code reflects success or an Error Condition
        /// 
        /// <list>
        /// <item>
        /// StreamingError
        /// 
        /// <list type="bullet">
        /// <item>VideoControlNotFound  -  help VideoControl not Started</item>
        /// <item>UnspecifiedSDKError - help VideoControl not responding</item>
        /// <item>OperationFailed - help VideoControl failed to set speed/pause state</item>
        /// <item>NotStreaming – help No playback stream exists to act upon</item>
        /// <item>BadRequest – StreamingAction value was not supported</item>
        /// </list>
        /// </item>
        /// <item>
        /// 
        /// StreamingEvent
        /// 
        /// <list type="bullet">
        /// <item>SpeedChanged - speed has changed (speed and date also supplied)</item>
        /// <item>Paused - stream is now paused (date also supplied) </item>
        /// <item>Resumed - playback resumed (speed and date also supplied)</item>
        /// </list>
        /// </item>
        /// </list>
        /// </para>
        /// </summary>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode PlaybackExecute(StreamingAction action)
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // The action is passed as given. An unsupported value is rejected
                    // by the player (BadRequest in the documentation), not here.
                    ResultCode resultCode = _videoControlInstance.PlaybackExecute(action);
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }

        /// <summary>
        /// Single Step forward or single step backward.  The index of the master pane changes.    
        /// A positive speed is used for a single step forward.
        /// A negative speed is used for a single step backward.
        /// A speed of 0 means whatever pane is selected will single step forward.
        /// When there are no clips loaded, MediaKit playback streams will toggle from paused to play and back to paused.
        /// In all cases the pane index will change and the video will single step forward or backward. 
        /// </summary>
        /// <param name="speed">
        /// <list type="bullet">
        /// <item>-1 single step backward</item>
        /// <item>1 single step forward</item>
        /// <item>0 pane selected in the terminal window will be the only pane to single step</item>
        /// </list>
        /// </param>
        /// <returns>PlaybackStatus</returns>
        /// <remarks>
        /// It is not necessary to single step each pane individually.
        /// When paused, single stepping one pane will cause the video on the other panes to also
        /// step forward or backward.
        /// </remarks>
        public MediaResultCode PlaybackFrameStep(int speed)
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // Frame stepping goes to the player's frame step. The sign of
                    // speed picks the direction: 1 steps forward, -1 steps back, and 0 steps only
                    // the selected pane.
                    ResultCode resultCode = _videoControlInstance.PlaybackFrameStep(speed);
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }

        /// <summary>
        /// Plays recorded clips from video storage from a specified date and time.
        /// Not supported by this renderer; always returns NotImplementedError.
        /// </summary>
        /// <param name="startTime">Date and time to start playback from.</param>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode PlaybackStartFrom(DateTime startTime)
        {
            // This still runs inside ShutdownGuardResult, so it behaves like the other members
            // during shutdown while always returning NotImplementedError.
            return ShutdownGuardResult(() =>
            {
                return MediaResultCode.NotImplementedError;
            });
        }

        /// <summary>
        /// Immediately plays the media with the streaming stream stopping and the Persistent Indicator closing.
        /// </summary>
        /// <param name="offsetSeconds">
        /// <list type="bullet">
        /// <item>Positive value reqeusts playback after the specified number of seconds.</item>
        /// <item>Negative value requests playback before the specified number of seconds.</item>
        /// </list>
        /// </param>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode PlaybackStartFromOffset(int offsetSeconds)
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // The offset is passed unchanged. A negative value asks for playback before
                    // the reference point and a positive one after it.
                    ResultCode resultCode = _videoControlInstance.PlaybackStartFromOffset(offsetSeconds);
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }

        /// <summary>
        /// Seeks to a specified playback point relative to the playback stream start point.
        /// </summary>
        /// <param name="offsetSeconds">
        /// <list type="bullet">
        /// <item>Positive value indicates seconds from stream start (i.e. maps to Seek(), <em>not</em> Rewind() or FastForward()).</item>
        /// <item>Negative value indicates seconds from last known stream stop.</item>
        /// </list>
        /// Stream remains in its current mode (pause or play) and will respond to playback control commands as normal.
        /// </param>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode PlaybackSeekToOffset(int offsetSeconds)
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // The offset is relative to the stream start, or to the last known stop when
                    // negative. Pause and play state are kept by the player.
                    ResultCode resultCode = _videoControlInstance.PlaybackSeekToOffset(offsetSeconds);
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }

        /// <summary>
        /// Seeks to the end of the available archived video and resumes live playback.
        /// </summary>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode PlaybackSeekEnd()
        {
            return ShutdownGuardResult(() =>
            {
                if (!IsValidControl())
                    return MediaResultCode.VideoControlNotFound;

                MediaResultCode result = MediaResultCode.UnknownError;
                try
                {
                    // This seeks to the end of the archive. Any return to live video is driven by
                    // the player after this call.
                    ResultCode resultCode = _videoControlInstance.PlaybackSeekToEnd();
                    result = GetMediaResultCode(resultCode);
                }
                catch (Exception e)
                {
                    ADSDKControlsLibTrace.WriteException(e);
                    result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                }

                return result;
            });
        }

        /// <summary>
        /// Gets the status information for current playback streaming video.
        /// </summary>
        /// <param name="speed">Current playback speed - cast to StreamingAction for meaningful values.</param>
        /// <param name="offsetSeconds">Playback time in seconds relative to SOD.</param>
        /// <param name="dateTimeUTC">ChangedLocalSystemTime date/time of playback video in UTC.</param>
        /// <param name="dateTimeLocal">ChangedLocalSystemTime date/time of playback video in local time zone.</param>
        /// <param name="isPaused">Indicates whether the stream is currently paused.</param>
        /// <returns>A MediaResultCode indicating success or an appropriate error code condition.</returns>
        public MediaResultCode GetPlaybackStatus(out int speed, out int offsetSeconds, out DateTime dateTimeUTC, out DateTime dateTimeLocal, out bool isPaused)
        {
            speed = int.MinValue;
            offsetSeconds = int.MinValue;
            dateTimeUTC = DateTime.MinValue;
            dateTimeLocal = DateTime.MinValue;
            isPaused = false;
            // The outer try exists only so its finally releases the shutdown hold. The inner try
            // turns player exceptions into a result code.
            if (CanForestallShutdown())
            {
                try
                {
                    if (!IsValidControl())
                        return MediaResultCode.VideoControlNotFound;

                    MediaResultCode result = MediaResultCode.UnknownError;
                    try
                    {
                        string dateTimeStringUTC = string.Empty;
                        string dateTimeStringLocal = string.Empty;

                        // The speed value is passed through raw; the documentation says to cast it
                        // to StreamingAction to read it. The date strings are converted only on
                        // success, as in GetStreamingStatus.
                        ResultCode resultCode = _videoControlInstance != null ? _videoControlInstance.GetPlaybackStatus(out speed, out offsetSeconds, out dateTimeStringUTC, out dateTimeStringLocal, out isPaused) : ResultCode.SDKObjectDoesNotExist;

                        result = GetMediaResultCode(resultCode);
                        if (MediaResultCode.Success == result)
                        {
                            if (!string.IsNullOrEmpty(dateTimeStringUTC))
                                dateTimeUTC = ParseMediaKitDateTime(dateTimeStringUTC);
                            if (!string.IsNullOrEmpty(dateTimeStringLocal))
                                dateTimeLocal = ParseMediaKitDateTime(dateTimeStringLocal);

                        }
                    }
                    catch (Exception e)
                    {
                        ADSDKControlsLibTrace.WriteException(e);
                        result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                    }

                    return result;
                }
                finally
                {
                    PermitShutdown();
                }
            }

            return MediaResultCode.VideoControlNotFound;
        }

        /// <summary>
        /// Gets the time offset for specified pane, 0 will be returned for master pane.
        /// </summary>
        /// <param name="paneId">ID of the pane to get the time offset, 0 for master pane.</param>
        /// <param name="offsetSeconds">Time offset in seconds.</param>
        /// <returns>MediaResultCode</returns>
        public MediaResultCode GetPaneSyncOffset(int paneId, out int offsetSeconds)
        {
            // This stays int.MinValue whenever the player is not reached, so it cannot be mistaken
            // for the 0 returned for the master pane.
            offsetSeconds = int.MinValue;
            if (CanForestallShutdown())
            {
                try
                {
                    if (!IsValidControl())
                        return MediaResultCode.VideoControlNotFound;

                    MediaResultCode result = MediaResultCode.UnknownError;
                    try
                    {
                        // The pane id is passed unchanged. Using 0 for the master pane is a rule
                        // of the player call, not something checked here.
                        ResultCode resultCode = _videoControlInstance != null ? _videoControlInstance.GetPaneSyncOffset(paneId, out offsetSeconds) : ResultCode.SDKObjectDoesNotExist;

                        result = GetMediaResultCode(resultCode);
                    }
                    catch (Exception e)
                    {
                        ADSDKControlsLibTrace.WriteException(e);
                        result = ADSDKControlsLibTrace.GetExceptionResultCode(e);
                    }

                    return result;
                }
                finally
                {
                    PermitShutdown();
                }
            }

            return MediaResultCode.VideoControlNotFound;
        }


        /// <summary>
        /// Not supported by this renderer; always returns null.
        /// </summary>
        [Obsolete("Not supported in MediaRendererV2, will always return null")]
        public static LiveStreamingControl UnBindAndGetLiveStreamingControl()
        {
            // This is static and always returns null, so callers must not depend on getting a live
            // streaming control from this renderer.
            return null;
        }
    }
}
