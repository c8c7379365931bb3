#pragma warning disable 1591

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// MediaRendererV2
    /// </summary>
    public partial class MediaRendererV2 : System.Windows.Controls.UserControl, CalraNia.Sdk.ControlsLib.Interface.IMediaManager, CalraNia.Sdk.ControlsLib.Interface.IPtz, CalraNia.Sdk.ControlsLib.Interface.IStreaming, CalraNia.Sdk.ControlsLib.Interface.IInvestigator, CalraNia.Sdk.ControlsLib.Interface.IVideoSuspension, CalraNia.Sdk.ControlsLib.Interface.IBandwidthLimiter, CalraNia.Sdk.ControlsLib.Interface.IStillImageCapture, CalraNia.Sdk.ControlsLib.Interface.IOverlay, CalraNia.Sdk.ControlsLib.Interface.IPlayback, CalraNia.Sdk.ControlsLib.Interface.IExternalInteraction, System.IDisposable, System.Windows.Markup.IComponentConnector
    {
        #region Preset Management Interface Implementation
        
        /// <summary>
        /// Delete/Clear a preset position of that specified PTZ camera
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of the PTZ camera</param>
        /// <param name="presetId">The preset number to clear.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode ClearPreset(int paneId, int presetId) {
            // Every method in this file starts with this check. A control that fails it returns
            // InvalidControl at once, with no call to the video control and no trace line.
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            // FrameworkError is the starting value. It is overwritten either by the mapped result
            // or by the exception's result code, so it is only returned if neither assignment
            // happens.
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // The video control returns its own ResultCode type. GetMediaResultCode maps it to
                // the MediaResultCode that this control's interfaces expose.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.ClearPreset(paneId, presetId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                // The trace line is written only after a result came back. A call that throws
                // leaves only the exception trace.
                Trace.WriteLine(string.Concat(new object[] { 
                        "ClearPreset, paneId:", paneId, ", presetId:", 
                        presetId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                // Exceptions from the video control are traced and turned into a result code,
                // never rethrown. Every public method here reports failure only through its return
                // value.
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                // The returned code depends on the exception, so different failures can give
                // different codes to the caller.
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Run a preset position of a PTZ camera
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of the PTZ camera</param>
        /// <param name="presetId">The preset number to run.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode RunPreset(int paneId, int presetId) {
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Preset IDs are not range-checked here. Any int is passed on to the video
                // control.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.RunPreset(paneId, presetId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "RunPreset, paneId:", paneId, ", presetId:", 
                        presetId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Set a preset position of that specified PTZ camera to the current PTZ position
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of the PTZ camera</param>
        /// <param name="presetId">The preset number to set</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode SetPreset(int paneId, int presetId) {
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // This stores whatever position the camera holds when the call reaches the video
                // control. Nothing here waits for a running move to finish first.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.SetPreset(paneId, presetId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "SetPreset, paneId:", paneId, ", presetId:", 
                        presetId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }

        #endregion // Preset Management Interface Implementation

        #region Pattern Management Interface Implementation

        /// <summary>
        /// Stop the current defining session of a PTZ pattern.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of the PTZ camera.</param>
        /// <param name="patternId">The pattern slot number to stop</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode CancelDefinePattern(int paneId, int patternId) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Cancel and End both take the pattern slot. This class does not check that it
                // matches the slot given to BeginDefinePattern.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.CancelDefinePattern(paneId, patternId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "CancelDefinePattern, paneId:", paneId, ", presetId:", 
                        patternId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Start a new defining session of a PTZ pattern.
        /// The pattern will be defined by a series of defining steps after this call.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of the PTZ camera.</param>
        /// <param name="patternId">The pattern slot number</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode BeginDefinePattern(int paneId, int patternId) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // A pattern is defined between BeginDefinePattern and EndDefinePattern, or
                // abandoned with CancelDefinePattern. This class keeps no session state, so the
                // order of calls is enforced, if at all, only by the video control.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.BeginDefinePattern(paneId, patternId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "BeginDefinePattern, paneId:", paneId, ", presetId:", 
                        patternId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }

        /// <summary>
        /// End the defining session of a PTZ pattern.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of the PTZ camera.</param>
        /// <param name="patternId">The pattern slot number to end</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode EndDefinePattern(int paneId, int patternId) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.EndDefinePattern(paneId, patternId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "EndDefinePattern, paneId:", paneId, ", presetId:", 
                        patternId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Perform a run of the defined PTZ pattern specified by an index.
        /// Every PTZ pattern needs to be defined (begin-end defining) before it can be ran.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of the PTZ camera.</param>
        /// <param name="repeat">Repeat the PTZ pattern continously.</param>
        /// <param name="patternIndex">The pattern slot number to run.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode RunPattern(int paneId, bool repeat, int patternIndex) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // The log labels the repeat flag as "enabled". The value logged is the repeat
                // argument.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.RunPattern(paneId, repeat, patternIndex);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "RunPattern, paneId:", paneId, ", enabled:", 
                        repeat, ", patternIndex:", patternIndex, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }

        #endregion // PatternManagement Interface Implementation

        #region Streaming Interface Implementation
        
        /// <summary>
        /// Add a pane for streaming.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of camera.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode StreamingAddPane(int paneId) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Adding and removing panes go straight to the video control. Duplicate adds or
                // removing an unknown pane are not caught here, and their outcome is whatever
                // result code comes back.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.StreamingAddPane(paneId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "StreamingAddPane, paneId:", paneId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Remove the specified pane.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of camera.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode StreamingRemovePane(int paneId) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.StreamingRemovePane(paneId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "StreamingRemovePane, paneId:", paneId, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Control streaming.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="action">Streaming action being requested. </param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode StreamingExecute(CalraNia.Sdk.ControlsLib.Common.StreamingAction action) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // The action enum is forwarded without checking. Values the video control does not
                // accept come back only as a result code.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.StreamingExecute(action);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "StreamingExecute, action:", action, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Move to the previous/next frame and keep playback paused.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="speed">Negative for previous frame, positive for next frame.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode StreamingFrameStep(int speed) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // The sign of speed picks the direction. Zero is not rejected here and is passed
                // on unchanged.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.StreamingFrameStep(speed);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "StreamingFrameStep, speed:", speed, ", resultCode:", 
                        resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }

        /// <summary>
        /// Play back live recording from given time. Uses local time.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="startTime">Time to start playback.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode StreamingStartFrom(System.DateTime startTime) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            // DateTime.MinValue and DateTime.MaxValue are rejected before the video control is
            // touched and return TimeOutOfRange. Every other value, including times in the future,
            // is passed through and left to the video control to judge.
            if(startTime == DateTime.MinValue || startTime == DateTime.MaxValue)
            {
                // Not valid time at the moment.
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.TimeOutOfRange;
            }

            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // The time goes to the video control as a culture-independent digit string: year,
                // month, day, 24-hour hour, minute, second, then milliseconds. FFF drops trailing
                // zeros and drops the fraction entirely when it is zero. A time with 120 ms ends
                // in "12", and a time on an exact second gives a 14-digit string instead of 17.
                // DateTime.Kind is not looked at, so a UTC value is sent as if it were local time.
                string strTime = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0:yyyyMMddHHmmssFFF}",
                    startTime);
			
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.StreamingStartFrom(strTime);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "StreamingStartFrom, strTime:", strTime, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Play back live recording from given time. Uses local time.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="startTime">Time to start playback.</param>
        /// <param name="startPaused">Indicate whether the playback should be paused after the playback is started. </param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode StreamingStartFrom(System.DateTime startTime, bool startPaused) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            // Same sentinel check as the single-argument overload. The two overloads must reject
            // the same values so callers see one rule.
            if(startTime == DateTime.MinValue || startTime == DateTime.MaxValue)
            {
                // Not valid time at the moment.
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.TimeOutOfRange;
            }

            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Same format string as the other overload. Keep the two in step, because the
                // video control parses this text.
                string strTime = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "{0:yyyyMMddHHmmssFFF}",
                    startTime);
			
                // StreamingStartFromEx carries the startPaused flag. The plain StreamingStartFrom
                // call has no such flag, so this overload cannot be routed through the other one.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.StreamingStartFromEx(strTime, startPaused);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "StreamingStartFrom, strTime:", strTime, 
                        ", startPaused:", startPaused, ", resultCode:", 
                        resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }

        #endregion // Streaming Interface Implementation

        #region Bandwidth Limiter Interface Implementation
        
        /// <summary>
        /// Set desired bandwidth limit.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="limit">limit in Kbps to impose (0 is unlimited).</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode SetBandwidthLimit(int limit) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Unlike every other call in this file, the bandwidth limit goes through
                // _axControl rather than _videoControlInstance. A limit of 0 means unlimited.
                // Negative values are not checked here and go through unchanged.
                CalraNia.Sdk.ResultCode axResultCode = this._axControl.SetBandwidthLimit(limit);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "SetBandwidthLimit, limit:", limit, ", resultCode:", 
                        resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        #endregion // Bandwidth Limiter Interface Implementation
        
        #region Overlay Interface Implementation
        
        /// <summary>
        /// Show a red transparent hit box. 
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of camera.</param>
        /// <param name="x1">X coordinate of the analytic area.</param>
        /// <param name="y1">Y coordinate of the analytic area.</param>
        /// <param name="x2">X width of the analytic area.</param>
        /// <param name="y2">Y height of the analytic area.</param>
        /// <param name="color">Color of the box</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode ShowAnalyticHitBox(int paneId, float x1, float y1, float x2, float y2, int color) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // The coordinates are floats and are passed through without scaling or ordering
                // checks. The color is an int handed to the video control as is.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.ShowAnalyticHitBox(paneId, x1, y1, x2, y2, color);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "ShowAnalyticHitBox, paneId:", paneId, ", x1:", 
                        x1, ", y1:", y1, ", x2:", x2, 
                        ", y2:", y2, ", color:", color, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Hide the hit box. 
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of camera.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode HideAnalyticHitBox(int paneId) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.HideAnalyticHitBox(paneId);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "HideAnalyticHitBox, paneId:", paneId, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        #endregion // Overlay Interface Implementation
        
        #region Playback Interface Implementation

        /// <summary>
        /// Play the video from server or clip location with time position.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="paneId">The pane ID of camera.</param>
        /// <param name="streamId">The stream ID of camera.</param>
        /// <param name="clipLocation">The location of the clip file. It can be null (in this case will play from server).</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode MediaStreamPlayback(int paneId, int streamId, string clipLocation) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // A null clipLocation is forwarded as null. The parameter documentation says this
                // selects playback from the server instead of a clip file.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.MediaStreamPlayback(paneId, streamId, clipLocation);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "MediaStreamPlayback, paneId:", paneId, 
                        ", streamId:", streamId, ", clipLocation:", 
                        clipLocation, ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Control play back.
        /// 
        /// Intention of the play back control is to allow users play, stop or pause the recorded clip (already selected by other framework component).
        /// Once users stop the play back (not to pause), our SDK will release the used resource.
        /// Once users press play, SDK will tentatively playback on the assumption of the clip file already passed in by another framework component.
        /// However, if it cannot find the clip file on local machine, SDK will attempt to acquire the clip file from another Server via Aggregator, if possible.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="action">Play back action being requested.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode PlaybackExecute(CalraNia.Sdk.ControlsLib.Common.StreamingAction action) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // This takes the same StreamingAction enum as StreamingExecute, but it is routed
                // to the playback call and not the live-streaming one.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.PlaybackExecute(action);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "PlaybackExecute, action:", action, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Move the recorded video to the previous/next frame.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="speed">Frame being stepped, positive value for next frame, negative value for previous frame.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode PlaybackFrameStep(int speed) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Same sign rule as StreamingFrameStep, but this one acts on recorded clip
                // playback.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.PlaybackFrameStep(speed);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "PlaybackFrameStep, speed:", speed, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Play back the clip video from given time offset.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="offsetSeconds">Seconds offset from start. Must be nonnegative.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode PlaybackStartFromOffset(int offsetSeconds) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Negative offsets are not rejected here, although the parameter documentation
                // requires nonnegative values. Range checking is left to the video control.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.PlaybackStartFromOffset(offsetSeconds);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "PlaybackStartFromOffset, offsetSeconds:", offsetSeconds, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        /// <summary>
        /// Seek to certain position in the clip by a given time offset (must be in valid range) without changing the current play back state.
        /// </summary>
        /// <returns>Return code of the operation.</returns>
        /// <param name="offsetSeconds">Seconds offset from start. Must be nonnegative.</param>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode PlaybackSeekToOffset(int offsetSeconds) {
            
            if (!this.IsValidControl()) {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }
            
            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try {
                // Unlike PlaybackStartFromOffset, the parameter documentation says this seek keeps
                // the current play or pause state. Any out-of-range offset is reported only
                // through the returned code.
                CalraNia.Sdk.ResultCode axResultCode = this._videoControlInstance.PlaybackSeekToOffset(offsetSeconds);
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine(string.Concat(new object[] { 
                        "PlaybackSeekToOffset, offsetSeconds:", offsetSeconds, 
                        ", resultCode:", resultCode }));
            }
            catch (System.Exception e) {
                CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.WriteException(e);
                resultCode = CalraNia.Sdk.ControlsLib.Common.ADSDKControlsLibTrace.GetExceptionResultCode(e);
            }
            return resultCode;
        }
        
        #endregion //Playback Interface Implementation

        #region ExternalInteraction Interface Implementation

        /// <summary>
        /// Fired when a virtual preset button on the OS or sl is clicked.
        /// </summary>
        public event System.EventHandler<CalraNia.Sdk.ControlsLib.Common.VirtualPresetEventArgs> AddVirtualPresetEvent;

        /// <summary>
        /// Fired when a virtual preset button on the OS or sl is clicked.
        /// </summary>
        public event System.EventHandler<CalraNia.Sdk.ControlsLib.Common.VirtualPresetEventArgs> RemoveVirtualPresetEvent;

        /// <summary>
        /// Fired when a virtual preset button on the OS or sl is clicked.
        /// </summary>
        public event System.EventHandler<CalraNia.Sdk.ControlsLib.Common.VirtualPresetEventArgs> UpdateVirtualPresetEvent;

        /// <summary>
        /// Fired when a virtual preset button on the OS or sl is clicked.
        /// </summary>
        public event System.EventHandler<CalraNia.Sdk.ControlsLib.Common.VirtualPresetEventArgs> SetVirtualPresetEvent;

        /// <summary>
        /// Fired when user initiates a bego command to ensure clear focus
        /// </summary>
        public event System.EventHandler<CalraNia.Sdk.ControlsLib.Common.ExternalCameraPtzBeginRequestEventArgs> ExternalCameraPtzBeginRequest;

        /// <summary>
        /// Private raiser for ExternalCameraPtzBeginRequest. It is the only place in this file that
        /// raises an event. The other external-interaction events are declared here but raised
        /// elsewhere, if at all.
        /// </summary>
        private  void OnExternalCameraPtzBeginRequest(CalraNia.Sdk.ControlsLib.Common.ExternalCameraPtzBeginRequestEventArgs args)
        {
            // The args instance is captured by the closure and handed to subscribers as is, so it
            // must not be reused or changed by the caller after this call.
            System.Action callback =
                delegate
                {
                    // The event field is read when the queued callback runs, not when it is
                    // queued. A subscriber that detaches in between is not called. With no
                    // subscribers at that moment, the request is dropped without notice.
                    if (ExternalCameraPtzBeginRequest != null)
                        ExternalCameraPtzBeginRequest(this, args);
                };
            // The handler runs later through the dispatcher, not on the calling thread. This lets
            // the event be raised from a thread that does not own the control, and subscribers
            // always run on the UI thread. Send is the highest dispatcher priority, so the
            // callback goes ahead of queued input and render work. It is still asynchronous, so
            // this method returns before any handler has run.
            Dispatcher.BeginInvoke(callback, System.Windows.Threading.DispatcherPriority.Send);
        }

        /// <summary>
        /// Fired when user invoke an action through ASCS
        /// </summary>
        public event System.EventHandler<CalraNia.Sdk.ControlsLib.Common.ExternalCameraControlActionEventArgs> ExternalCameraControlAction;

        /// <summary>
        /// Method to indicate that this MediaRenderer should handle the external control functionality of a camera
        /// </summary>
        /// <param name="paneId">Pane ID this call applies to</param>
        /// <param name="externallyControlled">Turn the external control functionality on or off</param>
        /// <returns>Return code</returns>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode SetPaneExternalControlState(int paneId, bool externallyControlled)
        {
            if (!IsValidControl())
            {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }

            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try
            {
                // When no video control instance exists, the call is not attempted.
                // PtzNoMouseHandling is mapped through GetMediaResultCode like any other result,
                // so callers get that mapped code, not an exception.
                CalraNia.Sdk.ResultCode axResultCode = null != this._videoControlInstance ? this._videoControlInstance.SetPaneExternalControlState(paneId, externallyControlled) : CalraNia.Sdk.ResultCode.PtzNoMouseHandling;
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine("SetPaneExternalControlState, paneId:" + paneId + ", externallyControlled:" + externallyControlled + ", resultCode:" + resultCode);
            }
            catch (Exception ex)
            {
                Common.ADSDKControlsLibTrace.WriteException(ex);
                resultCode = Common.ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }
            return resultCode;
        }

        /// <summary>
        /// Method to query the external control state of a specific pane
        /// </summary>
        /// <param name="paneId">Pane ID this call applies to</param>
        /// <returns>External control state</returns>
        public bool GetPaneExternalControlState(int paneId)
        {
            // Unlike the other methods, this one returns bool, so an invalid control also shows up
            // as false rather than InvalidControl.
            if (!IsValidControl())
            {
                return false;
            }

            bool state = false;
            try
            {
                // With no video control instance the state reads as false, the same as "not
                // externally controlled". Callers cannot tell a missing instance from a pane that
                // is simply not external.
                state = null != this._videoControlInstance ? this._videoControlInstance.GetPaneExternalControlState(paneId) : false;
            }
            catch (Exception ex)
            {
                Common.ADSDKControlsLibTrace.WriteException(ex);
                // Any exception also reads as false. The exception is only traced, never rethrown.
                state = false;
            }
            return state;
        }

        /// <summary>
        /// Set the list of virtual presets configured for the camera in the agg
        /// </summary>
        /// <param name="paneId">Pane ID this call applies to</param>
        /// <param name="virtualPresets"></param>
        /// <returns>Result status</returns>
        /// <remarks>Developer performing this call should supply a SortedDictionary object with the key as presetId and the value as the preset name</remarks>
        public CalraNia.Sdk.ControlsLib.Common.MediaResultCode SetVirtualPresets(int paneId, Array virtualPresets)
        {
            // All external-interaction methods use the same IsValidControl guard as the rest of
            // the class. They also check _videoControlInstance for null, which the other methods
            // do not.
            if (!IsValidControl())
            {
                return CalraNia.Sdk.ControlsLib.Common.MediaResultCode.InvalidControl;
            }

            CalraNia.Sdk.ControlsLib.Common.MediaResultCode resultCode = CalraNia.Sdk.ControlsLib.Common.MediaResultCode.FrameworkError;
            try
            {
                // Same null handling as SetPaneExternalControlState: no instance yields the mapped
                // PtzNoMouseHandling code. The array is passed on as given. Its contents, null
                // included, are not checked here.
                CalraNia.Sdk.ResultCode axResultCode = null != this._videoControlInstance ? this._videoControlInstance.SetVirtualPresets(paneId, virtualPresets) : CalraNia.Sdk.ResultCode.PtzNoMouseHandling;
                resultCode = MediaRendererV2.GetMediaResultCode(axResultCode);
                Trace.WriteLine("SetVirtualPresets, paneId:" + paneId + ", resultCode:" + resultCode);
            }
            catch (Exception ex)
            {
                Common.ADSDKControlsLibTrace.WriteException(ex);
                resultCode = Common.ADSDKControlsLibTrace.GetExceptionResultCode(ex);
            }
            return resultCode;
        }

        #endregion // ExternalInteraction Interface Implementation
    }
}

#pragma warning restore 1591
