using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Interface;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    ///   Provide a wrapper that exposes the VideoControlLib video renderer capability for use with the Various UI and 
    ///   other SDK Controls to provide video rendering capabilities
    ///   attacheded to SDK API capabilties.
    /// </summary>
    public partial class MediaRendererV2 : System.Windows.Controls.UserControl, IMediaManager, IPtz, IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback, IExternalInteraction, IDisposable
    {
        #region Private and Protected Constants
        internal double WidthInDesignMode = 480;
        internal double HeightInDesignMode = 360;
        internal SolidColorBrush BackGroundInDesignMode = Brushes.Black;
        internal SolidColorBrush FontColorInDesignMode = Brushes.White;
        internal string MessageInDesignMode = "Video control in design mode";
        internal readonly int TaskWaitTimeout = 60000;

        #endregion

        #region Private and Protected Fields
        private AxCalraNia.Sdk.AxVideoControl _axControl;
        private CalraNia.Sdk.VideoControlClass _videoControlInstance;
        private bool _instanceSet;
        private bool _isAxControlInitialized;
        private WindowsFormsHost _hwndHost;
        private List<Task> _eventTasks;
        private CancellationTokenSource _eventTokenSource;
        private object _taskListLock;
        private ManualResetEventSlim _shutdownGuard;
        private bool _shuttingDown;
        private int _refCount;

        #endregion

        #region Public Events

        /// <summary>
        ///   Raised when the video pane is right-clicked by the user
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> MediaPaneRightClicked;

        #endregion

        #region Public Methods

        /// <summary>
        ///   Returns the enum value
        /// </summary>
        /// <typeparam name="T">The type of the expected return value. Must be a valid enum type</typeparam>
        /// <param name="enumValue">The enum value returned from the sdk</param>
        /// <param name="enumDefault">A default value of type T if the EnumCode cannot be parsed</param>
        /// <returns>An enum of type T</returns>
        internal static T GetEnumCode<T>(string enumValue, T enumDefault)
        {
            // Returns enumDefault for null or empty input, for text with no underscore or with an
            // underscore as the first character, and for text after the first underscore that
            // names no member of T. Parse failures are traced.
            try
            {
                if (!string.IsNullOrEmpty(enumValue))
                {
                    // Only the text after the first underscore is parsed, e.g. "SDK_FAILED"
                    // becomes "FAILED" and "ABC_DEF_GHI" becomes "DEF_GHI".
                    var idx = enumValue.IndexOf(@"_", StringComparison.Ordinal);
                    if (idx > 0)
                    {
                        // Matching is case sensitive because ignoreCase is false. A numeric string
                        // after the underscore is also accepted by Enum.Parse, even if no member
                        // has that value.
                        return (T)Enum.Parse(typeof(T), enumValue.Substring(idx + 1).Trim(), false);
                    }
                }
            }
            catch (Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
            }
            return enumDefault;
        }

        /// <summary>
        ///   Returns the Media Result code from the sdk call result
        /// </summary>
        private static MediaResultCode GetMediaResultCode(CalraNia.Sdk.ResultCode resultCode)
        {
            // Success is mapped explicitly so it does not depend on name parsing; any other code
            // is matched by the part of its name after the first underscore and becomes SDK_FAILED
            // when that name has no match.
            if (resultCode == CalraNia.Sdk.ResultCode.SDK_SUCCESS) return MediaResultCode.SDK_SUCCESS;

            return GetEnumCode(resultCode.ToString(), MediaResultCode.SDK_FAILED);
        }

        /// <summary>
        ///   Formats the Media Kit date string into a .NET DateTime object
        /// </summary>
        /// <param name="inputDate">Input date is in YYYYMMDDHHmmSSsss format. If shorter than 17 characters, returns DateTime.MinValue</param>
        /// <returns>A .NET DateTime object representation of inputDate</returns>
        internal static DateTime ParseMediaKitDateTime(string inputDate)
        {
            var returnDate = DateTime.MinValue;

            // Any input of 17 or more characters is parsed, and characters past 17 are ignored.
            // Shorter input gives DateTime.MinValue, and null input throws. Example:
            // "20240131235959123" gives 2024-01-31 23:59:59.123.
            if (inputDate.Length > 16)
            {
                // Out of range fields such as month 13 make the DateTime constructor throw, and
                // non-digit text makes int.Parse throw; neither is caught here.
                returnDate = new DateTime(int.Parse(inputDate.Substring(0, 4), CultureInfo.InvariantCulture),
                                          int.Parse(inputDate.Substring(4, 2), CultureInfo.InvariantCulture),
                                          int.Parse(inputDate.Substring(6, 2), CultureInfo.InvariantCulture),
                                          int.Parse(inputDate.Substring(8, 2), CultureInfo.InvariantCulture),
                                          int.Parse(inputDate.Substring(10, 2), CultureInfo.InvariantCulture),
                                          int.Parse(inputDate.Substring(12, 2), CultureInfo.InvariantCulture),
                                          int.Parse(inputDate.Substring(14, 3), CultureInfo.InvariantCulture));
            }
            return returnDate;
        }

        /// <summary>
        ///   Checks if the internal control and control instance are Initialized properly
        /// </summary>
        internal bool IsValidControl()
        {
            // All three must hold before any event is forwarded; _isAxControlInitialized only
            // becomes true at the end of the OnCreated handler, so events arriving before that are
            // dropped.
            return _isAxControlInitialized && _videoControlInstance != null && _axControl != null;
        }

        /// <summary>
        ///   Removes awaited tasks from the local task list
        /// </summary>
        internal void RemoveCompletedTask(Task task)
        {
            // Called as the continuation of a tracked event task. Waits at most TaskWaitTimeout
            // (60000 ms) for that task, logs any failure, then disposes it and sweeps every
            // finished task from _eventTasks.
            try
            {
                // The task passed in is normally already finished, because this method runs as its
                // continuation, so the wait returns at once. The timeout bounds the wait if it is
                // called any other way.
                if (task != null) task.Wait(TaskWaitTimeout);
            }
            catch (AggregateException ae)
            {
                // Flatten unwraps nested AggregateExceptions so each original fault is traced
                // separately.
                foreach (var ex in ae.Flatten().InnerExceptions) SOLRINIXControlsLibTrace.WriteException(ex);
            }
            catch (Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
            }
            finally
            {
                if (task != null)
                {
                    // Dispose throws if the task has not finished; the outer try around the lock
                    // does not cover this call, so a timed-out wait would surface here.
                    task.Dispose();
                    try
                    {
                        lock (_taskListLock)
                        {
                            // Only tasks in a final state are taken; running or waiting tasks stay
                            // listed. FindAll returns a new list, so removing from _eventTasks
                            // while iterating it is allowed.
                            var completed =
                                _eventTasks.FindAll(
                                    x =>
                            ((x.Status == TaskStatus.RanToCompletion) || (x.Status == TaskStatus.Faulted) ||
                             (x.Status == TaskStatus.Canceled)));
                            if (completed != null && completed.Count() > 0)
                            {
                                completed.ForEach(x =>
                                {
                                    x.Dispose();
                                    if (_eventTasks.Contains(x))
                                    {
                                        _eventTasks.Remove(x);
                                    }
                                });
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        SOLRINIXControlsLibTrace.WriteException(ex);
                    }
                }
            }
        }

        #endregion

        #region Private and Protected Methods

        #region Initialization

        /// <summary>
        ///   Initializes the control
        /// </summary>
        public MediaRendererV2()
        {
            InitializeComponent();

            // These must exist before SetVideoControlInstance and the event subscriptions below,
            // because callbacks can use the task list, token and guard as soon as they are wired.
            _eventTasks = new List<Task>();
            _eventTokenSource = new CancellationTokenSource();
            _shutdownGuard = new ManualResetEventSlim();
            _taskListLock = new object();

            // In the designer no native control is created, so only a placeholder is shown and
            // _axControl stays null; IsValidControl then stays false.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                grid1.Width = WidthInDesignMode;
                grid1.Height = HeightInDesignMode;
                grid1.Background = BackGroundInDesignMode;
                var block = new System.Windows.Controls.TextBlock()
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    Text = MessageInDesignMode,
                    Foreground = FontColorInDesignMode
                };
                grid1.Children.Add(block);
            }
            else
            {

                // The ActiveX control is hosted through WindowsFormsHost because it is a Windows
                // Forms control. LeftToRight keeps the video from being mirrored under a
                // right-to-left WPF parent.
                _hwndHost = new WindowsFormsHost { FlowDirection = FlowDirection.LeftToRight };
                _axControl = new AxCalraNia.Sdk.AxVideoControl();
                _hwndHost.Child = _axControl;
                grid1.Children.Add(_hwndHost);

                _axControl.LeftMouseClick += axControl_LeftMouseClick;
                _axControl.RightMouseClick += axControl_RightMouseClick;
                _axControl.DoubleMouseClick += axControl_DoubleMouseClick;
                _axControl.OnCreated += axControl_OnCreated;
                _axControl.AudioNotificationEvent += _axControl_AudioNotificationEvent;
                _axControl.MediaStateChange += _axControl_MediaStateChange;
                _axControl.MediaPipelineError += _axControl_MediaPipelineError;
                _axControl.MediaConnectError += _axControl_MediaConnectError;
                _axControl.MediaConnectSuccess += _axControl_MediaConnectSuccess;
                _axControl.MediaConnectionLost += _axControl_MediaConnectionLost;
                _axControl.MouseWheelMove += _axControl_MouseWheelMove;
                _axControl.SetFocus += _axControl_SetFocus;

                // _instanceSet is never true in the constructor, so the video control instance is
                // always created here.
                if (!_instanceSet) SetVideoControlInstance();
            }
        }

        #endregion

        #region Event Invokers

        /// <summary>
        ///   Raises the MediaPaneRightClicked event.
        /// </summary>
        /// <param name="e">A MediaManagerEventArgs that contains the event data.</param>
        protected virtual void OnMediaPaneRightClicked(MediaManagerEventArgs e)
        {
            //Check if the MediaPaneRightClicked event is wired up and invoke if it is
            var handler = MediaPaneRightClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Handles the media renderer left mouse click event
        /// </summary>
        private void axControl_LeftMouseClick(object sender, AxCalraNia.Sdk.VideoControlEvents_LeftMouseClickEvent e)
        {
            // Negative pane ids are ignored, so the host only ever receives valid pane indexes.
            if (e.lPaneId < 0) return;
            OnMediaPaneClicked(new MediaManagerEventArgs(e.lPaneId, MediaResultCode.SDK_SUCCESS));
        }

        /// <summary>
        /// Handles the media renderer right mouse click event
        /// </summary>
        private void axControl_RightMouseClick(object sender, AxCalraNia.Sdk.VideoControlEvents_RightMouseClickEvent e)
        {
            if (e.paneId < 0) return;
            OnMediaPaneRightClicked(new MediaManagerEventArgs(e.paneId, MediaResultCode.SDK_SUCCESS));
        }

        /// <summary>
        /// Handles the double mouse click event
        /// </summary>
        private void axControl_DoubleMouseClick(object sender, AxCalraNia.Sdk.VideoControlEvents_DoubleMouseClickEvent e)
        {
            if (e.paneId < 0) return;
            OnMediaPaneDoubleClicked(new MediaManagerEventArgs(e.paneId, MediaResultCode.SDK_SUCCESS));
        }

        /// <summary>
        /// Handles the media renderer OnCreated event
        /// </summary>
        private void axControl_OnCreated(object sender, AxCalraNia.Sdk.VideoControlEvents_OnCreatedEvent e)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            // Registration runs inside the shutdown guard, so a control already shutting down
            // skips it and never sets _isAxControlInitialized.
            ShutdownGuard(() =>
                              {
                                  if (_videoControlInstance == null || _axControl == null) return;

                                  var hr = _videoControlInstance.RegisterHWND(e.hWnd);
                                  if (hr != CalraNia.Sdk.ResultCode.SDK_SUCCESS)
                                  {
                                      // A failed window registration only turns rendering off; the
                                      // callback registrations below still run and the control is
                                      // still marked initialized.
                                      Rendering = false;
                                  }

                                  hr = _videoControlInstance.RegisterPtzCallback(_videoControlInstance_ExternalCameraControlAction);
                                  if (hr != CalraNia.Sdk.ResultCode.SDK_SUCCESS)
                                  {
                                      SOLRINIXControlsLibTrace.Write(TraceLevel.Error, "RegisterPtzCallback Error: " + hr);
                                  }

                                  hr = _videoControlInstance.RegisterPtzBeginCallback(_videoControlInstance_ExternalCameraPtzBeginRequest);
                                  if (hr != CalraNia.Sdk.ResultCode.SDK_SUCCESS)
                                  {
                                      SOLRINIXControlsLibTrace.Write(TraceLevel.Error, "RegisterPtzBeginCallback Error: " + hr);
                                  }
                                  hr = _videoControlInstance.RegisterVirtualPresetCallbacks(_videoControlInstance_AddVirtualPreset, _videoControlInstance_ModifyVirtualPreset, _videoControlInstance_RemoveVirtualPreset);
                                  if (hr != CalraNia.Sdk.ResultCode.SDK_SUCCESS)
                                  {
                                      SOLRINIXControlsLibTrace.Write(TraceLevel.Error, "RegisterVirtualPresetCallbacks Error: " + hr);
                                  }

                                  // Set only after every callback registration has been tried, so
                                  // events gated by IsValidControl start flowing from this point
                                  // on. A failed registration is logged but does not stop
                                  // initialization.
                                  _isAxControlInitialized = true;
                                  InitializeInternal();
                              });
#else
            ShutdownGuard(new CreatedClosure { owner = this, e = e }.Run);
#endif
        }

        /// <summary>
        /// Handles the _axControl_AudioNotificationEvent
        /// </summary>
        private void _axControl_AudioNotificationEvent(object sender, AxCalraNia.Sdk.VideoControlEvents_AudioNotificationEventEvent e)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            // These fire-and-forget handlers are not added to _eventTasks and do not use the
            // shutdown guard, so shutdown does not wait for them; IsValidControl is the only
            // check.
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (AudioNotification != null)
                                                  AudioNotification(this, new AudioNotificationEventArgs(e.bSuccess, (e.bIsMuted == 1), (MediaPipelineErrorTypes)e.lErrorType, e.sErrorText));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new AudioNotificationClosure { owner = this, e = e }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }
        /// <summary>
        /// Handles the media renderer MediaStateChange event
        /// </summary>
        private void _axControl_MediaStateChange(object sender, AxCalraNia.Sdk.VideoControlEvents_MediaStateChangeEvent e)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (MediaStateChange != null)
                                                  MediaStateChange(this, new MediaStateChangeEventArgs(String.IsNullOrEmpty(e.sCameraId) ? UniqueDeviceId : e.sCameraId, e.paneId, GetEnumCode(e.type.ToString(), MediaStateChangeTypes.Unknown)));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new MediaStateChangeClosure { owner = this, e = e }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }

        /// <summary>
        /// Handles the media renderer _axControl_MediaConnectionLost event
        /// </summary>
        private void _axControl_MediaConnectionLost(object sender, AxCalraNia.Sdk.VideoControlEvents_MediaConnectionLostEvent e)
        {
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (MediaConnectionLost != null)
                                                  MediaConnectionLost(this, new MediaManagerEventArgs(e.paneId, MediaResultCode.SDK_SUCCESS));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
        }

        /// <summary>
        /// Handles the media renderer _axControl_MediaConnectSuccess event
        /// </summary>
        private void _axControl_MediaConnectSuccess(object sender, AxCalraNia.Sdk.VideoControlEvents_MediaConnectSuccessEvent e)
        {
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (MediaConnectSuccess != null)
                                                  MediaConnectSuccess(this, new MediaManagerEventArgs(e.paneId, MediaResultCode.SDK_SUCCESS));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
        }

        /// <summary>
        /// Handles the media renderer _axControl_MediaConnectError event
        /// </summary>
        private void _axControl_MediaConnectError(object sender, AxCalraNia.Sdk.VideoControlEvents_MediaConnectErrorEvent e)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (MediaConnectError != null)
                                                  MediaConnectError(this, new MediaManagerEventArgs(e.paneId, MediaResultCode.SDK_FAILED, e.errorMessage));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new MediaConnectErrorClosure { owner = this, e = e }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }

        /// <summary>
        /// Handles the media renderer _axControl_MediaPipelineError event
        /// </summary>
        private void _axControl_MediaPipelineError(object sender, AxCalraNia.Sdk.VideoControlEvents_MediaPipelineErrorEvent e)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (MediaPipelineError != null)
                                                  MediaPipelineError(this, new MediaManagerEventArgs(e.paneId, MediaResultCode.SDK_SUCCESS));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new MediaPipelineErrorClosure { owner = this, e = e }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }

        /// <summary>
        /// Handles the vide control MediaPaneFeatureInfo event
        /// </summary>
        private void videoControl_MediaPaneFeatureInfo(CalraNia.Sdk.IVideoPaneFeature args, CalraNia.Sdk.ResultCode result)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                          {
                                              if (MediaPaneFeatureInfo != null)
                                              {
                                                  MediaPaneFeatureInfo(this, new MediaPaneFeatureInfoEventArgs(new IVideoPaneFeature(args)));
                                              }
                                          }
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new MediaPaneFeatureInfoClosure { owner = this, args = args }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }

        /// <summary>
        /// Handles the video control StreamingStarted event
        /// </summary>
        private void videoControl_StreamingStarted(CalraNia.Sdk.ResultCode result)
        {
            // A new delegate is built on each call, since action is a local that always starts out
            // null.
            Action action = null;
            try
            {
                if (action == null)
                    action = () =>
                                {
                                    if (StreamingStarted != null && IsValidControl()) StreamingStarted(this, null);
                                };

                // Runs synchronously on the caller's thread, not on a task, so the host's handler
                // blocks the native callback until it returns.
                ShutdownGuard(action);
            }
            catch (Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Handles the video control StreamingStopped event
        /// </summary>
        private void videoControl_StreamingStopped(CalraNia.Sdk.ResultCode result)
        {
            // The handler itself returns at once; the host's StreamingStopped handlers run on a
            // thread pool task so a slow subscriber cannot stall the native control's callback
            // thread.
            var eventTask =
                Task.Factory.StartNew(() =>
                                          {
                                              // If the shared token is already cancelled the task
                                              // ends as Canceled before entering the shutdown
                                              // guard, and the NotOnCanceled continuation does not
                                              // run. The continuation task is what gets stored, so
                                              // that stored task is then cancelled too.
                                              _eventTokenSource.Token.ThrowIfCancellationRequested();
                                              ShutdownGuard(() =>
                                                                {
                                                                    if (StreamingStopped != null && IsValidControl()) StreamingStopped(this, null);
                                                                });
                                          }, _eventTokenSource.Token).ContinueWith(RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);

            // Monitor.Enter with ref lockTaken guarantees the lock is released only if it was
            // really acquired, even if an exception interrupts Enter itself.
            var lockTaken = false;
            try
            {
                Monitor.Enter(_taskListLock, ref lockTaken);
                // The continuation may already have run and pruned the list before this Add, so a
                // finished task can remain listed until the next RemoveCompletedTask pass sweeps
                // it.
                _eventTasks.Add(eventTask);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_taskListLock);
            }
        }

        /// <summary>
        /// Handles the video control StreamingStatus event
        /// </summary>
        private void videoControl_StreamingStatus(int speed, bool isPaused, CalraNia.Sdk.ResultCode result)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            // Unlike StreamingStopped, the cancellation check here is inside the shutdown guard; a
            // cancellation exception is caught and traced by ShutdownGuard, so this task completes
            // normally rather than as Canceled.
            var eventTask = Task.Factory.StartNew(() => ShutdownGuard(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (StreamingStatus != null && IsValidControl())
                {
                    StreamingStatus(this, new StreamingEventArgs(speed, isPaused,
                                                                 MediaResultCode.SDK_SUCCESS));
                }
            }), _eventTokenSource.Token).ContinueWith(RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);
#else
            var eventTask = Task.Factory.StartNew(new StreamingStatusClosure { owner = this, speed = speed, isPaused = isPaused }.Run, _eventTokenSource.Token).ContinueWith(RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);
#endif

            var lockTaken = false;
            try
            {
                Monitor.Enter(_taskListLock, ref lockTaken);
                _eventTasks.Add(eventTask);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_taskListLock);
            }
        }

        /// <summary>
        /// Handles the StreamingSelectionChange event
        /// </summary>
        private void _videoControl_StreamingSelectionChange(bool isValidSelection, CalraNia.Sdk.ResultCode result)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            // Same pattern as StreamingStatus: the token check runs inside ShutdownGuard, so
            // cancellation is traced, not propagated.
            var eventTask = Task.Factory.StartNew(() => ShutdownGuard(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (IsValidControl() && StreamingSelectionChange != null)
                    StreamingSelectionChange(this, new StreamingSelectionChangeEventArgs(isValidSelection));
            }), _eventTokenSource.Token).ContinueWith(RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);
#else
            var eventTask = Task.Factory.StartNew(new StreamingSelectionChangeClosure { owner = this, isValidSelection = isValidSelection, result = result }.Run, _eventTokenSource.Token).ContinueWith(RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);
#endif
            var lockTaken = false;
            try
            {
                Monitor.Enter(_taskListLock, ref lockTaken);
                _eventTasks.Add(eventTask);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_taskListLock);
            }
        }


        /// <summary>
        /// videoControl_CameraControlSession event handler
        /// </summary>
        private void videoControl_CameraControlSession(int paneId, CalraNia.Sdk.ResultCode result)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (CameraControlSession != null)
                                                  CameraControlSession(this, new CameraControlSessionEventArgs(paneId,
                                                                                                               GetMediaResultCode(result)));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new CameraControlSessionClosure { owner = this, paneId = paneId, result = result }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }

        /// <summary>
        /// _videoControl_PlaybackStatus event handler
        /// </summary>
        private void _videoControl_PlaybackStatus(int currentOffset, int maxoffset, int speed, bool isPaused, CalraNia.Sdk.ResultCode result)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            // Playback progress fires often; each report becomes its own tracked task, so the task
            // list grows until completed entries are pruned by RemoveCompletedTask.
            var eventTask = Task.Factory.StartNew(() => ShutdownGuard(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();
                if (IsValidControl() && PlaybackStatus != null)
                    PlaybackStatus(this, new PlaybackEventArgs(currentOffset, maxoffset, speed, isPaused,
                                                               MediaResultCode.SDK_SUCCESS));
            }), _eventTokenSource.Token).ContinueWith(RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);
#else
            var eventTask = Task.Factory.StartNew(new PlaybackStatusClosure { owner = this, currentOffset = currentOffset, maxoffset = maxoffset, speed = speed, isPaused = isPaused }.Run, _eventTokenSource.Token).ContinueWith(RemoveCompletedTask, TaskContinuationOptions.NotOnCanceled);
#endif

            var lockTaken = false;
            try
            {
                Monitor.Enter(_taskListLock, ref lockTaken);
                _eventTasks.Add(eventTask);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_taskListLock);
            }
        }

        /// <summary>
        /// Handles the _axControl_MouseWheelMove event
        /// </summary>
        private void _axControl_MouseWheelMove(object sender, AxCalraNia.Sdk.VideoControlEvents_MouseWheelMoveEvent e)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            Task.Factory.StartNew(() =>
                                      {
                                          if (MouseWheelMove != null && IsValidControl())
                                              MouseWheelMove(this, new MouseWheelMoveEventArgs(e.nFlags, e.zDelta, e.ptx, e.pty));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new MouseWheelMoveClosure { owner = this, e = e }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }

        private void _axControl_SetFocus(object sender, EventArgs e)
        {
            // Guarded but not tracked in _eventTasks; no token is passed to StartNew, so the token
            // check inside only causes a traced exception.
            Task.Factory.StartNew(() => ShutdownGuard(() =>
            {
                _eventTokenSource.Token.ThrowIfCancellationRequested();

                if (IsValidControl())
                    OnSetFocusEvent(new MediaManagerEventArgs());
            })).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
        }

        /// <summary>
        ///   Called by the SDK when a new ptz action should be forwarded to a camera.
        /// </summary>
        /// <param name="action">VideoPtzControlAction that contains the information about the action.</param>
        private void _videoControlInstance_ExternalCameraControlAction(CalraNia.Sdk.VideoPtzControlAction action)
        {
#if false // Written against another version of the SDK's events; the closure in MediaRendererV2.EventsAndDisposal is built instead.
            Task.Factory.StartNew(() =>
                                      {
                                          // Exceptions from host handlers are traced here so they
                                          // do not leave the task faulted.
                                          try
                                          {
                                              if (IsValidControl())
                                                  if (ExternalCameraControlActionEvent != null)
                                                      ExternalCameraControlActionEvent(this, new ExternalCameraControlActionEventArgs(action));
                                          }
                                          catch (Exception ex)
                                          {
                                              SOLRINIXControlsLibTrace.WriteException(ex);
                                          }
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#else
            Task.Factory.StartNew(new CameraControlActionClosure { owner = this, action = action }.Run).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
#endif
        }

        /// <summary>
        ///   Called by the Media Portal when when a Pan, Tilt or Zoom operation is requested when a camera is selected. 
        /// </summary>
        private void _videoControlInstance_ExternalCameraPtzBeginRequest(CalraNia.Sdk.VideoPtzBeginControlRequest request)
        {
            // Runs synchronously so the host's handler has finished before the native control
            // continues with the PTZ operation.
            try
            {
                if (IsValidControl())
                    OnExternalCameraPtzBeginRequestEvent(new ExternalCameraPtzBeginRequestEventArgs(request));
            }
            catch (Exception ex)
            {
                SOLRINIXControlsLibTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Called by the SDK when a new virtual preset  is to be added to a camera.
        /// </summary>
        /// <param name="paneId">Specific pane the virtual preset operation occurs on</param>
        /// <param name="virtualPreset">The virtual preset position</param>
        private void _videoControlInstance_AddVirtualPreset(int paneId, CalraNia.Sdk.VirtualPresetItem virtualPreset)
        {
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (AddVirtualPresetEvent != null)
                                                  AddVirtualPresetEvent(this, new VirtualPresetEventArgs(paneId, virtualPreset));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
        }

        /// <summary>
        /// Called by the SDK when a new virtual preset is to be remove from a camera.
        /// </summary>
        /// <param name="paneId">Specific pane the virtual preset operation occurs on</param>
        /// <param name="virtualPreset">The virtual preset position</param>
        private void _videoControlInstance_RemoveVirtualPreset(int paneId, CalraNia.Sdk.VirtualPresetItem virtualPreset)
        {
            Task.Factory.StartNew(() =>
                                      {
                                          if (IsValidControl())
                                              if (RemoveVirtualPresetEvent != null)
                                                  RemoveVirtualPresetEvent(this, new VirtualPresetEventArgs(paneId, virtualPreset));
                                      }).ContinueWith(SOLRINIXControlsLibTrace.TaskComplete);
        }

        #endregion

        #region Event Taskings

        /// <summary>
        /// The shutdown counter is shared by every background event task and the UI thread;
        /// Synchronized locks on this instance so the check of _shuttingDown, the increment and the
        /// Reset happen as one step. Once SignalShutdown has run, no new work can register, so the
        /// guard can only drain toward zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected bool CanForestallShutdown()
        {
            var result = false;

            if (!_shuttingDown)
            {
                _refCount++;
                // Reset marks that at least one guarded action is in flight; a waiter on
                // _shutdownGuard blocks until the count returns to zero. Resetting an already
                // reset event is harmless, so nested or overlapping callers need no extra check.
                _shutdownGuard.Reset();
                result = true;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void PermitShutdown()
        {
            // The count is never allowed below zero, so an unmatched call cannot make the guard
            // look idle while a later caller still holds it.
            if (_refCount > 0) _refCount--;

            // Set only when the last holder leaves, e.g. two tasks enter (count 2), one leaves
            // (count 1, still blocked), the second leaves (count 0, waiters released).
            if (_refCount == 0) _shutdownGuard.Set();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void SignalShutdown()
        {
            // After this flag is set, CanForestallShutdown returns false, so every ShutdownGuard
            // call silently skips its action and the ShutdownGuardResult calls return their
            // default or error value instead of touching the native control.
            _shuttingDown = true;
        }

        /// <summary>
        /// Runs the action only while shutdown has not been signalled, and keeps the control from
        /// finishing shutdown until it returns. Exceptions from the action are traced and swallowed
        /// so that PermitShutdown in the finally always balances the count taken by
        /// CanForestallShutdown.
        /// </summary>
        protected void ShutdownGuard(Action action)
        {
            // When this returns false the action is skipped entirely and nothing is traced;
            // callers get no indication that their work was dropped.
            if (CanForestallShutdown())
            {
                try
                {
                    try
                    {
                        if (action != null)
                            action();
                    }
                    catch (Exception e)
                    {
                        SOLRINIXControlsLibTrace.WriteException( e );
                    }
                }
                finally
                {
                    // Must run even if the action throws, otherwise the reference count stays
                    // above zero and anything waiting on _shutdownGuard would block indefinitely.
                    PermitShutdown();
                }
            }
        }

        /// <summary>
        /// Same rule as ShutdownGuard, but returns SDK_CONTROLLIB_ERROR_UNKNOWN when shutdown is
        /// under way, when func is null, or when func throws, so a caller cannot tell these cases
        /// apart from the result alone.
        /// </summary>
        protected MediaResultCode ShutdownGuardResult(Func<MediaResultCode> func)
        {
            var result = MediaResultCode.SDK_CONTROLLIB_ERROR_UNKNOWN;

            if (CanForestallShutdown())
            {
                try
                {
                    try
                    {
                        if (func != null)
                            result = func();
                    }
                    catch (Exception e)
                    {
                        SOLRINIXControlsLibTrace.WriteException( e );
                    }
                }
                finally
                {
                    PermitShutdown();
                }
            }

            return result;
        }

        /// <summary>
        /// Generic form of ShutdownGuardResult; on shutdown, a null func or an exception it returns
        /// default(T), which is null for reference types and zero or false for value types.
        /// </summary>
        protected T ShutdownGuardResult<T>(Func<T> func)
        {
            T result = default(T);

            if (CanForestallShutdown())
            {
                try
                {
                    try
                    {
                        if (func != null)
                            result = func();
                    }
                    catch (Exception e)
                    {
                        SOLRINIXControlsLibTrace.WriteException(e);
                    }
                }
                finally
                {
                    PermitShutdown();
                }
            }

            return result;
        }

        #endregion

        #endregion

        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Grid grid1;
        private bool _contentLoaded;
    }
}
