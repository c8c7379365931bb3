/*
 * Hosts the video ActiveX control on a Windows Forms surface through AxHost. AttachInterfaces
 * stores the control object as IVideoControl in ocx. CreateSink connects an
 * AxVideoControlEventMulticaster to the control's VideoControlEvents connection point, and
 * DetachSink disconnects it. The public methods pass calls straight to ocx, some through its
 * IOverlay or IExternalInteraction interface, and the two write-only properties set the control's
 * own properties by name. Events from the control go to the multicaster, which calls the internal
 * RaiseOn methods, and these raise the matching public events. Every member that reads ocx depends
 * on AttachInterfaces having run first.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    /// <summary>
    /// Windows Forms host of the video ActiveX control (CLSID of VideoControlClass). The control's
    /// events reach it through AxVideoControlEventMulticaster, which calls the RaiseOn methods; the
    /// methods forward to the control's interfaces.
    /// </summary>
    [AxHost.Clsid("{37bea57f-131b-49c1-b6fb-6d9e78f41b19}")]
    public class AxVideoControl : AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces. Every forwarding method dereferences it, so a call made
        /// before the control exists throws NullReferenceException instead of returning a
        /// ResultCode.
        /// </summary>
        private IVideoControl ocx;
        /// <summary>
        /// The sink object that CreateSink registers with the control. It is held in a field for as
        /// long as the connection stays open.
        /// </summary>
        private AxVideoControlEventMulticaster eventMulticaster;
        /// <summary>
        /// The handle of that connection. DetachSink uses it to disconnect, so it must come from
        /// the same CreateSink that advised the multicaster.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// The string passed to the base constructor is the same CLSID the attribute names. AxHost
        /// creates the ActiveX object from it.
        /// </summary>
        public AxVideoControl() : base("37bea57f-131b-49c1-b6fb-6d9e78f41b19")
        {
        }

        /// <summary>
        /// Each of these events is raised only by the RaiseOn method of the same name, and only
        /// when the multicaster calls that method.
        /// </summary>
        public event VideoControlEvents_LeftMouseClickEventHandler LeftMouseClick;
        public event VideoControlEvents_RightMouseClickEventHandler RightMouseClick;
        public event VideoControlEvents_DoubleMouseClickEventHandler DoubleMouseClick;
        public event VideoControlEvents_OnCreatedEventHandler OnCreated;
        public event VideoControlEvents_AudioNotificationEventEventHandler AudioNotificationEvent;
        public event VideoControlEvents_MediaStateChangeEventHandler MediaStateChange;
        public event VideoControlEvents_MediaPipelineErrorEventHandler MediaPipelineError;
        public event VideoControlEvents_MediaConnectErrorEventHandler MediaConnectError;
        public event VideoControlEvents_MediaConnectSuccessEventHandler MediaConnectSuccess;
        public event VideoControlEvents_MediaConnectionLostEventHandler MediaConnectionLost;
        public event VideoControlEvents_MediaPaneFeatureInfoEventHandler MediaPaneFeatureInfo;
        public event VideoControlEvents_MouseWheelMoveEventHandler MouseWheelMove;

        /// <summary>Raised when the control's window takes the keyboard focus.</summary>
        public event EventHandler SetFocus;

        /// <summary>Shows or hides the panes' video (the control's own property, set late-bound).</summary>
        public bool VideoSuspension
        {
            // There is no getter, so the value is only ever written. It goes to the control by
            // name through SetOcxProperty.
            set
            {
                SetOcxProperty("VideoSuspension", value);
            }
        }

        /// <summary>Turns the control's investigator mode on or off (set late-bound).</summary>
        public bool InvestigatorMode
        {
            set
            {
                SetOcxProperty("InvestigatorMode", value);
            }
        }

        /// <summary>
        /// Passes the call through with its arguments unchanged and returns the control's
        /// ResultCode as it is. Callers can compare that code with any of the success spellings,
        /// because all of them equal 0.
        /// </summary>
        public virtual ResultCode SetPaneLayout(string paneLayout)
        {
            return ocx.SetPaneLayout(paneLayout);
        }

        public virtual ResultCode MediaStreamRender(int paneId, string mediaURI)
        {
            return ocx.MediaStreamRender(paneId, mediaURI);
        }

        public virtual ResultCode MediaStreamStop(int paneId)
        {
            return ocx.MediaStreamStop(paneId);
        }

        /// <summary>
        /// xPos and yPos go through as they are. The pane id comes back in the out parameter, and
        /// the result code is the return value.
        /// </summary>
        public virtual ResultCode GetPaneIdFromPoint(int xPos, int yPos, out int paneId)
        {
            return ocx.GetPaneIdFromPoint(xPos, yPos, out paneId);
        }

        public virtual ResultCode SetPanePermissions(int paneId, PanePermissions panePermissions)
        {
            return ocx.SetPanePermissions(paneId, panePermissions);
        }

        public virtual ResultCode SuspendVideo()
        {
            return ocx.SuspendVideo();
        }

        public virtual ResultCode ResumeVideo()
        {
            return ocx.ResumeVideo();
        }

        public virtual ResultCode SetBandwidthLimit(int limit)
        {
            return ocx.SetBandwidthLimit(limit);
        }

        /// <summary>The bandwidth limit under its short name; the same call as SetBandwidthLimit.</summary>
        public virtual ResultCode BwLimit(int limit)
        {
            return ocx.SetBandwidthLimit(limit);
        }

        public virtual ResultCode AudioStreamStart(int paneId)
        {
            return ocx.AudioStreamStart(paneId);
        }

        public virtual ResultCode AudioStreamStop()
        {
            return ocx.AudioStreamStop();
        }

        public virtual ResultCode AudioStreamPause()
        {
            return ocx.AudioStreamPause();
        }

        public virtual ResultCode AudioStreamPlay()
        {
            return ocx.AudioStreamPlay();
        }

        public virtual ResultCode AudioStreamVolume(int volume)
        {
            return ocx.AudioStreamVolume(volume);
        }

        /// <summary>
        /// ocx is typed as IVideoControl, so the overlay calls cast it first. For a COM object this
        /// cast queries the object at run time, and it throws InvalidCastException if the object
        /// lacks the interface.
        /// </summary>
        public virtual ResultCode ShowAnalyticHitBox(int paneId, float x1, float y1, float x2, float y2, int color)
        {
            return ((IOverlay)ocx).ShowAnalyticHitBox(paneId, x1, y1, x2, y2, color);
        }

        public virtual ResultCode HideAnalyticHitBox(int paneId)
        {
            return ((IOverlay)ocx).HideAnalyticHitBox(paneId);
        }

        /// <summary>
        /// The three external interaction members work the same way, through a cast to
        /// IExternalInteraction.
        /// </summary>
        public virtual ResultCode SetPaneExternalControlState(int paneId, bool externallyControlled)
        {
            return ((IExternalInteraction)ocx).SetPaneExternalControlState(paneId, externallyControlled);
        }

        public virtual bool GetPaneExternalControlState(int paneId)
        {
            return ((IExternalInteraction)ocx).GetPaneExternalControlState(paneId);
        }

        public virtual ResultCode SetVirtualPresets(int paneId, ref Array virtualPresets)
        {
            return ((IExternalInteraction)ocx).SetVirtualPresets(paneId, virtualPresets);
        }

        /// <summary>
        /// The multicaster is given this host so it can call back into the RaiseOn methods.
        /// ConnectionPointCookie then advises the multicaster on the connection point of ocx for
        /// VideoControlEvents, so ocx must already be set.
        /// </summary>
        protected override void CreateSink()
        {
            eventMulticaster = new AxVideoControlEventMulticaster(this);
            cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(VideoControlEvents));
        }

        /// <summary>
        /// Closes the connection opened by CreateSink. After this the multicaster gets no more
        /// calls, and none of the public events are raised.
        /// </summary>
        protected override void DetachSink()
        {
            cookie.Disconnect();
        }

        /// <summary>
        /// GetOcx returns the underlying ActiveX object. The cast to IVideoControl makes ocx ready
        /// for every forwarding method and for CreateSink.
        /// </summary>
        protected override void AttachInterfaces()
        {
            ocx = (IVideoControl)GetOcx();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // The base call runs first, so the standard GotFocus event is raised before SetFocus.
            base.OnGotFocus(e);
            if (SetFocus != null) SetFocus(this, e);
        }

        /// <summary>
        /// Type.InvokeMember with SetProperty on the runtime callable wrapper reaches the property
        /// by name through the control's IDispatch. The value is wrapped in a one-element array
        /// because it is the setter's single argument.
        /// </summary>
        private void SetOcxProperty(string name, object value)
        {
            ocx.GetType().InvokeMember(name, BindingFlags.SetProperty, null, ocx, new[] { value });
        }

        /// <summary>
        /// These methods are internal, so only code in this assembly, such as the multicaster, can
        /// call them. Each one forwards sender and e unchanged, and does nothing when the event has
        /// no subscribers.
        /// </summary>
        internal void RaiseOnLeftMouseClick(object sender, VideoControlEvents_LeftMouseClickEvent e)
        {
            if (LeftMouseClick != null) LeftMouseClick(sender, e);
        }

        internal void RaiseOnRightMouseClick(object sender, VideoControlEvents_RightMouseClickEvent e)
        {
            if (RightMouseClick != null) RightMouseClick(sender, e);
        }

        internal void RaiseOnDoubleMouseClick(object sender, VideoControlEvents_DoubleMouseClickEvent e)
        {
            if (DoubleMouseClick != null) DoubleMouseClick(sender, e);
        }

        internal void RaiseOnOnCreated(object sender, VideoControlEvents_OnCreatedEvent e)
        {
            if (OnCreated != null) OnCreated(sender, e);
        }

        internal void RaiseOnAudioNotificationEvent(object sender, VideoControlEvents_AudioNotificationEventEvent e)
        {
            if (AudioNotificationEvent != null) AudioNotificationEvent(sender, e);
        }

        internal void RaiseOnMediaStateChange(object sender, VideoControlEvents_MediaStateChangeEvent e)
        {
            if (MediaStateChange != null) MediaStateChange(sender, e);
        }

        internal void RaiseOnMediaPipelineError(object sender, VideoControlEvents_MediaPipelineErrorEvent e)
        {
            if (MediaPipelineError != null) MediaPipelineError(sender, e);
        }

        internal void RaiseOnMediaConnectError(object sender, VideoControlEvents_MediaConnectErrorEvent e)
        {
            if (MediaConnectError != null) MediaConnectError(sender, e);
        }

        internal void RaiseOnMediaConnectSuccess(object sender, VideoControlEvents_MediaConnectSuccessEvent e)
        {
            if (MediaConnectSuccess != null) MediaConnectSuccess(sender, e);
        }

        internal void RaiseOnMediaConnectionLost(object sender, VideoControlEvents_MediaConnectionLostEvent e)
        {
            if (MediaConnectionLost != null) MediaConnectionLost(sender, e);
        }

        internal void RaiseOnMediaPaneFeatureInfo(object sender, VideoControlEvents_MediaPaneFeatureInfoEvent e)
        {
            if (MediaPaneFeatureInfo != null) MediaPaneFeatureInfo(sender, e);
        }

        internal void RaiseOnMouseWheelMove(object sender, VideoControlEvents_MouseWheelMoveEvent e)
        {
            if (MouseWheelMove != null) MouseWheelMove(sender, e);
        }
    }
}
