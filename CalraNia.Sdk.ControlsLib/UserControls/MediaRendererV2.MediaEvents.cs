using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Linq;

using CalraNia.Sdk.ControlsLib.Interface;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Controls;
using System.Windows.Media.TextFormatting;
using CalraNia.Sdk.ControlsLib.Helpers;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    /// Interaction logic for MediaRendererV2.xaml
    /// </summary>
    public partial class MediaRendererV2 : IMediaManager, IPtz, IStreaming, IInvestigator, IVideoSuspension, IBandwidthLimiter, IStillImageCapture, IOverlay, IPlayback, IExternalInteraction
    {
        #region IExternalInteraction

        /// <summary>
        /// Get Pane Coordinates from Pane Id
        /// </summary>
        /// <param name="paneId"></param>
        /// <param name="topLeft"></param>
        /// <param name="bottomRight"></param>
        /// <returns></returns>
        public MediaResultCode GetPaneCoordinatesFromPaneId(int paneId, out Point topLeft, out Point bottomRight)
        {
            // Out parameters are zeroed first so callers get a defined value on every path; a
            // caller that reads them must check the returned code, because (0,0)-(0,0) does not
            // mark a real pane.
            topLeft = new Point(0, 0);
            bottomRight = new Point(0, 0);
            // This method is not wrapped in the shutdown guard, so it can be called during
            // shutdown and still returns Failure.
            return MediaResultCode.Failure;
        }

        /// <summary>
        /// Maps to selection tool add
        /// </summary>
        /// <param name="paneId"></param>
        /// <returns></returns>
        public MediaResultCode AddSelectionTool(int paneId)
        {
            // ShutdownGuardResult runs the lambda and passes its result back; the body only sets a
            // Failure code, so callers always see a non-success code from this method.
            return ShutdownGuardResult(() =>
            {
                return MediaResultCode.Failure;
            });
        }

        /// <summary>
        /// Maps to selection tool remove
        /// </summary>
        /// <param name="paneId"></param>
        /// <returns></returns>
        public MediaResultCode RemoveSelectionTool(int paneId)
        {
            // Same guard as AddSelectionTool, so a remove issued during shutdown gets the guard's
            // result rather than running the body.
            return ShutdownGuardResult(() =>
            {
                return MediaResultCode.Failure;
            });
        }

        /// <summary>
        /// Get's the Selection Tool based on pane id
        /// </summary>
        /// <param name="paneId"></param>
        /// <param name="selectionTool"></param>
        /// <returns></returns>
        public MediaResultCode GetSelectionTool(int paneId, out SelectionTool selectionTool)
        {
            // Out parameters must be assigned on every path, including the DevelopmentalError path
            // below, so selectionTool is set to null before the shutdown check.
            selectionTool = null;
            var result = MediaResultCode.Failure;

            // Work runs only when CanForestallShutdown succeeds; otherwise shutdown is under way
            // and DevelopmentalError is returned instead of Failure, so callers can tell a refused
            // call from a failed one.
            if (CanForestallShutdown())
            {
                // The try/finally pairs every successful CanForestallShutdown with exactly one
                // PermitShutdown, even when the body returns early or throws; dropping it would
                // leave shutdown held back indefinitely.
                try
                {
                    return result;
                }
                finally { PermitShutdown(); }
            }

            return MediaResultCode.DevelopmentalError;
        }
        #endregion

        #region MediaEvents
        #region Created Event

        /// <summary>
        /// Occurs when [created].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> Created;

        /// <summary>
        /// Called when [created].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnCreated(MediaManagerEventArgs e)
        {
            // The delegate is copied to a local before the null check so an unsubscribe on another
            // thread between the check and the call cannot turn the call into a null dereference.
            // The same pattern is used by every On... raiser below.
            var handler = Created;
            if (handler != null) handler(this, e);
        }
        #endregion

        #region MediaStateChange Event

        /// <summary>
        /// Called when [media state change].
        /// </summary>
        /// <param name="e">The <see cref="MediaStateChangeEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaStateChange(MediaStateChangeEventArgs e)
        {
            var handler = MediaStateChangeEvent;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Occurs when [media state change].
        /// </summary>
        public event EventHandler<MediaStateChangeEventArgs> MediaStateChangeEvent;
        /// <summary>
        /// The interface event is implemented explicitly and forwards to the public
        /// MediaStateChangeEvent, so handlers added through IMediaManager and through the class
        /// share one invocation list and both are raised by OnMediaStateChange.
        /// </summary>
        event EventHandler<MediaStateChangeEventArgs> IMediaManager.MediaStateChange
        {
            add { MediaStateChangeEvent += value; }
            remove { MediaStateChangeEvent -= value; }
        }
        #endregion

        #region MediaPipelineError Event

        /// <summary>
        /// Called when [media pipeline error].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaPipelineError(MediaManagerEventArgs e)
        {
            var handler = MediaPipelineErrorEvent;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Occurs when [media pipeline error].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> MediaPipelineErrorEvent;
        /// <summary>
        /// Forwards IMediaManager.MediaPipelineError to MediaPipelineErrorEvent, so subscribers
        /// through either name are raised by OnMediaPipelineError.
        /// </summary>
        event EventHandler<MediaManagerEventArgs> IMediaManager.MediaPipelineError
        {
            add { MediaPipelineErrorEvent += value; }
            remove { MediaPipelineErrorEvent -= value; }
        }
        #endregion

        #region MediaConnectError Event

        /// <summary>
        /// Called when [media connect error].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaConnectError(MediaManagerEventArgs e)
        {
            var handler = MediaConnectError;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Occurs when [media connect error].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> MediaConnectError;
        /// <summary>
        /// The public event and the explicit interface event share the name MediaConnectError; the
        /// explicit accessor forwards to the class field, so there is a single handler list.
        /// </summary>
        event EventHandler<MediaManagerEventArgs> IMediaManager.MediaConnectError
        {
            add { MediaConnectError += value; }
            remove { MediaConnectError -= value; }
        }
        #endregion

        #region MediaConnectSuccess Event

        /// <summary>
        /// Called when [media connect success].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaConnectSuccess(MediaManagerEventArgs e)
        {
            var handler = MediaConnectSuccess;
            if (handler != null) handler(this, e);
        }
        /// <summary>
        /// Occurs when [media connect success].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> MediaConnectSuccess;
        /// <summary>
        /// Same explicit forwarding as MediaConnectError, keeping interface and class subscribers
        /// on one list.
        /// </summary>
        event EventHandler<MediaManagerEventArgs> IMediaManager.MediaConnectSuccess
        {
            add { MediaConnectSuccess += value; }
            remove { MediaConnectSuccess -= value; }
        }
        #endregion

        #region MediaConnectionLost Event

        /// <summary>
        /// Called when [media connection lost].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaConnectionLost(MediaManagerEventArgs e)
        {
            var handler = MediaConnectionLost;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Occurs when [media connection lost].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> MediaConnectionLost;
        /// <summary>
        /// Same explicit forwarding; removing through the interface also removes a handler that was
        /// added through the class.
        /// </summary>
        event EventHandler<MediaManagerEventArgs> IMediaManager.MediaConnectionLost
        {
            add { MediaConnectionLost += value; }
            remove { MediaConnectionLost -= value; }
        }

        #endregion

        #region AudioNotificationEvent Event

        /// <summary>
        /// Occurs when [audio notification event].
        /// </summary>
        public event EventHandler<AudioNotificationEventArgs> AudioNotificationEvent;

        /// <summary>
        /// Called when [audio notification event].
        /// </summary>
        /// <param name="e">The <see cref="AudioNotificationEventArgs"/> instance containing the event data.</param>
        protected virtual void OnAudioNotificationEvent(AudioNotificationEventArgs e)
        {
            var handler = AudioNotificationEvent;
            if (handler != null) handler(this, e);
        }

        #endregion

        #region MediaPaneClicked Event

        /// <summary>
        /// Occurs when [media pane clicked].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> MediaPaneClicked;
        /// <summary>
        /// Called when [media pane clicked].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaPaneClicked(MediaManagerEventArgs e)
        {
            var handler = MediaPaneClicked;
            // Handlers run synchronously on the raising thread; an exception thrown by a handler
            // propagates to the caller of OnMediaPaneClicked.
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// The mouse-down handler has an empty body, so a pane mouse-down does not raise
        /// MediaPaneClicked from here.
        /// </summary>
        private void OnMediaManagerMouseDown(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion

        #region MediaPaneDoubleClicked Event

        /// <summary>
        /// Occurs when [media pane double clicked].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> MediaPaneDoubleClicked;
        /// <summary>
        /// Called when [media pane double clicked].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaPaneDoubleClicked(MediaManagerEventArgs e)
        {
            var handler = MediaPaneDoubleClicked;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// The double-click handler has an empty body, so MediaPaneDoubleClicked is not raised from
        /// here.
        /// </summary>
        private void OnMediaManagerMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion

        #region MediaPaneFeatureInfoEvent Event

        /// <summary>
        /// Occurs when [media pane feature info event].
        /// </summary>
        public event EventHandler<MediaPaneFeatureInfoEventArgs> MediaPaneFeatureInfoEvent;
        /// <summary>
        /// Called when [media pane feature info event].
        /// </summary>
        /// <param name="e">The <see cref="MediaPaneFeatureInfoEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMediaPaneFeatureInfoEvent(MediaPaneFeatureInfoEventArgs e)
        {
            var handler = MediaPaneFeatureInfoEvent;
            if (handler != null) handler(this, e);
        }
        #endregion

        #region MediaWheelMoveEvent Event
        /// <summary>
        /// Occurs when [mouse wheel move event].
        /// </summary>
        public event EventHandler<MouseWheelMoveEventArgs> MouseWheelMoveEvent;
        /// <summary>
        /// Called when [mouse wheel move event].
        /// </summary>
        /// <param name="e">The <see cref="MouseWheelMoveEventArgs"/> instance containing the event data.</param>
        protected virtual void OnMouseWheelMoveEvent(MouseWheelMoveEventArgs e)
        {
            var handler = MouseWheelMoveEvent;
            if (handler != null) handler(this, e);
        }
        #endregion

        #region SetFocus Event
        /// <summary>
        /// Occurs when [set focus event].
        /// </summary>
        public event EventHandler<MediaManagerEventArgs> SetFocusEvent;
        /// <summary>
        /// Called when [set focus event].
        /// </summary>
        /// <param name="e">The <see cref="MediaManagerEventArgs"/> instance containing the event data.</param>
        protected virtual void OnSetFocusEvent(MediaManagerEventArgs e)
        {
            var handler = SetFocusEvent;
            if (handler != null) handler(this, e);
        }
        #endregion
        #endregion
    }//eof:class
}//eof:ns
