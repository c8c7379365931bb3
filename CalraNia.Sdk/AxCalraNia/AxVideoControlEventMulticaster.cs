/*
 * Turns each callback from the video control's native event interface into a .NET event object
 * that carries the callback's arguments, and passes it on to the owning AxVideoControl. For each
 * callback there is a plain argument class and a matching delegate type.
 * AxVideoControlEventMulticaster implements the VideoControlEvents interface, so its methods are
 * the entry points that receive the callbacks. Each method builds a fresh argument object from its
 * parameters and calls the matching RaiseOn method on the parent. No state is shared between
 * callbacks, and there is no required order of calls apart from building the multicaster with its
 * parent first.
 */
using System;
using CalraNia.Sdk;
using System.Runtime.InteropServices;


namespace AxCalraNia.Sdk
{
    #region Video Control Event Handler Definitions

    /// <summary>
    /// Holds the arguments of a left click exactly as they arrived, with no conversion. Its fields
    /// use the names lPaneId, lx and ly, while the right-click and double-click classes use paneId,
    /// x and y, so handler code must use the field names of the specific class.
    /// </summary>
    public class VideoControlEvents_LeftMouseClickEvent
    {
         public System.Int32 lPaneId;

         public System.Int32 lx;

         public System.Int32 ly;

         /// <summary>
         /// Copies the three integers into the public fields. The fields stay writable afterwards,
         /// so a handler that changes them changes what any later handler of the same event sees.
         /// </summary>
         public VideoControlEvents_LeftMouseClickEvent(System.Int32 lPaneId, System.Int32 lx, System.Int32 ly)
        {
                this.lPaneId = lPaneId;
                this.lx = lx;
                this.ly = ly;
         }

    }
    /// <summary>
    /// Each delegate follows the (object sender, args) pattern. The multicaster always supplies the
    /// parent control as the sender.
    /// </summary>
    public delegate void VideoControlEvents_LeftMouseClickEventHandler(object sender,VideoControlEvents_LeftMouseClickEvent e);

    /// <summary>
    /// Has the same shape as the left-click class, three Int32 values, but with different field
    /// names.
    /// </summary>
    public class VideoControlEvents_RightMouseClickEvent
    {
         public System.Int32 paneId;

         public System.Int32 x;

         public System.Int32 y;

         public VideoControlEvents_RightMouseClickEvent(System.Int32 paneId, System.Int32 x, System.Int32 y)
        {
                this.paneId = paneId;
                this.x = x;
                this.y = y;
         }

    }
    public delegate void VideoControlEvents_RightMouseClickEventHandler(object sender,VideoControlEvents_RightMouseClickEvent e);

    /// <summary>
    /// Has the same three-integer shape as the click classes above. It is a separate type, so one
    /// handler cannot be subscribed to more than one click event.
    /// </summary>
    public class VideoControlEvents_DoubleMouseClickEvent
    {
         public System.Int32 paneId;

         public System.Int32 x;

         public System.Int32 y;

         public VideoControlEvents_DoubleMouseClickEvent(System.Int32 paneId, System.Int32 x, System.Int32 y)
        {
                this.paneId = paneId;
                this.x = x;
                this.y = y;
         }

    }
    public delegate void VideoControlEvents_DoubleMouseClickEventHandler(object sender,VideoControlEvents_DoubleMouseClickEvent e);

    /// <summary>
    /// Carries only the ResultCode from the control's creation callback. It has no pane id because
    /// this callback is not tied to a pane.
    /// </summary>
    public class VideoControlEvents_OnCreatedEvent
    {
         public CalraNia.Sdk.ResultCode result;

         public VideoControlEvents_OnCreatedEvent(CalraNia.Sdk.ResultCode result)
        {
                this.result = result;
         }

    }
    public delegate void VideoControlEvents_OnCreatedEventHandler(object sender,VideoControlEvents_OnCreatedEvent e);

    /// <summary>
    /// The doubled "Event" in the name comes from the callback itself being called
    /// AudioNotificationEvent. The class wraps the AudioDeviceStatus value without changing it.
    /// </summary>
    public class VideoControlEvents_AudioNotificationEventEvent
    {
         public CalraNia.Sdk.AudioDeviceStatus audioStatus;

         public VideoControlEvents_AudioNotificationEventEvent(CalraNia.Sdk.AudioDeviceStatus audioStatus)
        {
                this.audioStatus = audioStatus;
         }
    }
    public delegate void VideoControlEvents_AudioNotificationEventEventHandler(object sender,VideoControlEvents_AudioNotificationEventEvent e);

    /// <summary>
    /// This is the only pane event that carries a MediaPaneState as well as the pane id and
    /// ResultCode, so handlers can read the new state and the result together.
    /// </summary>
    public class VideoControlEvents_MediaStateChangeEvent
    {
         public System.Int32 paneId;

         public CalraNia.Sdk.ResultCode result;

         public CalraNia.Sdk.MediaPaneState paneState;

         public VideoControlEvents_MediaStateChangeEvent(System.Int32 paneId, CalraNia.Sdk.ResultCode result, CalraNia.Sdk.MediaPaneState paneState)
        {
                this.paneId = paneId;
                this.result = result;
                this.paneState = paneState;
         }

    }
    public delegate void VideoControlEvents_MediaStateChangeEventHandler(object sender,VideoControlEvents_MediaStateChangeEvent e);

    /// <summary>
    /// The pipeline-error, connect-error, connect-success and connection-lost classes all have the
    /// same two fields, pane id and ResultCode. They differ only in type, so handlers tell the
    /// cases apart by which event fired, not by any field.
    /// </summary>
    public class VideoControlEvents_MediaPipelineErrorEvent
    {
         public System.Int32 paneId;

         public CalraNia.Sdk.ResultCode result;

         public VideoControlEvents_MediaPipelineErrorEvent(System.Int32 paneId, CalraNia.Sdk.ResultCode result)
        {
                this.paneId = paneId;
                this.result = result;
         }

    }
    public delegate void VideoControlEvents_MediaPipelineErrorEventHandler(object sender,VideoControlEvents_MediaPipelineErrorEvent e);

    public class VideoControlEvents_MediaConnectErrorEvent
    {
         public System.Int32 paneId;

         public CalraNia.Sdk.ResultCode result;

         public VideoControlEvents_MediaConnectErrorEvent(System.Int32 paneId, CalraNia.Sdk.ResultCode result)
        {
                this.paneId = paneId;
                this.result = result;
         }

    }
    public delegate void VideoControlEvents_MediaConnectErrorEventHandler(object sender,VideoControlEvents_MediaConnectErrorEvent e);

    public class VideoControlEvents_MediaConnectSuccessEvent
    {
         public System.Int32 paneId;

         public CalraNia.Sdk.ResultCode result;

         public VideoControlEvents_MediaConnectSuccessEvent(System.Int32 paneId, CalraNia.Sdk.ResultCode result)
        {
                this.paneId = paneId;
                this.result = result;
         }

    }
    public delegate void VideoControlEvents_MediaConnectSuccessEventHandler(object sender, VideoControlEvents_MediaConnectSuccessEvent e);

    public class VideoControlEvents_MediaConnectionLostEvent
    {
         public System.Int32 paneId;

         public CalraNia.Sdk.ResultCode result;

         public VideoControlEvents_MediaConnectionLostEvent(System.Int32 paneId, CalraNia.Sdk.ResultCode result)
        {
                this.paneId = paneId;
                this.result = result;
         }

    }
    public delegate void VideoControlEvents_MediaConnectionLostEventHandler(object sender,VideoControlEvents_MediaConnectionLostEvent e);

    /// <summary>
    /// Stores the IVideoPaneFeature reference that the callback received, so the handler gets the
    /// same object rather than a copy. The class has no pane id field, so any pane information must
    /// come from that object.
    /// </summary>
    public class VideoControlEvents_MediaPaneFeatureInfoEvent
    {
         public CalraNia.Sdk.IVideoPaneFeature args;

         public CalraNia.Sdk.ResultCode result;

         public VideoControlEvents_MediaPaneFeatureInfoEvent(CalraNia.Sdk.IVideoPaneFeature args, CalraNia.Sdk.ResultCode result)
        {
                this.args = args;
                this.result = result;
         }
    }
    public delegate void VideoControlEvents_MediaPaneFeatureInfoEventHandler(object sender,VideoControlEvents_MediaPaneFeatureInfoEvent e);

    public class VideoControlEvents_MouseWheelMoveEvent
    {
         /// <summary>
         /// Declared as Int16 to match the short parameter of the MouseWheelMove callback. It and
         /// the three Int32 fields are stored unchanged.
         /// </summary>
         public System.Int16 fwKeys;

         public System.Int32 zDelta;

         public System.Int32 x;

         public System.Int32 y;

         public VideoControlEvents_MouseWheelMoveEvent(System.Int16 fwKeys, System.Int32 zDelta, System.Int32 x, System.Int32 y)
        {
                this.fwKeys = fwKeys;
                this.zDelta = zDelta;
                this.x = x;
                this.y = y;
         }

    }
    public delegate void VideoControlEvents_MouseWheelMoveEventHandler(object sender,VideoControlEvents_MouseWheelMoveEvent e);
    #endregion

    /// <summary>
    /// ClassInterfaceType.None tells COM interop not to generate a class interface, so COM callers
    /// reach this object only through the VideoControlEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxVideoControlEventMulticaster : VideoControlEvents
    {

        /**
         * The classes that uses this event multicaster. This class is a small
         *  adapter converting event's parameter type from COM type to .NET type.
         *  Little to none logic should be done in here, delegate the events back
         *  to the control immediatly.
         */
        private AxVideoControl parent;

        /// <summary>
        /// The parent must not be null. Every callback dereferences it, so a null parent would make
        /// each callback throw a NullReferenceException.
        /// </summary>
        public AxVideoControlEventMulticaster(AxVideoControl parent)
        {
            this.parent = parent;
        }


        #region VideoControlEvents_Event Members

        /// <summary>
        /// Every callback here follows the same two steps: build a new argument object, then
        /// forward it to the parent. Because the methods are virtual, a subclass can override one
        /// to inspect or replace the arguments before, or instead of, forwarding.
        /// </summary>
        public virtual void LeftMouseClick(int lPaneId, int lx, int ly)
        {
         VideoControlEvents_LeftMouseClickEvent e = new VideoControlEvents_LeftMouseClickEvent(lPaneId, lx, ly);
            // The parent is passed as the sender rather than this multicaster, so subscribers see
            // the control they attached to as the source of the event.
            this.parent.RaiseOnLeftMouseClick(parent,e);
        }

        public virtual void RightMouseClick(int paneId, int x, int y)
        {
         VideoControlEvents_RightMouseClickEvent e = new VideoControlEvents_RightMouseClickEvent(paneId, x, y);
            this.parent.RaiseOnRightMouseClick(parent,e);
        }

        public virtual void DoubleMouseClick(int paneId, int x, int y)
        {
         VideoControlEvents_DoubleMouseClickEvent e = new VideoControlEvents_DoubleMouseClickEvent(paneId, x, y);
            this.parent.RaiseOnDoubleMouseClick(parent,e);
        }

        /// <summary>
        /// The parent method is named RaiseOnOnCreated, with "On" twice, because "On" is put in
        /// front of the callback name OnCreated.
        /// </summary>
        public virtual void OnCreated(CalraNia.Sdk.ResultCode result)
        {
         VideoControlEvents_OnCreatedEvent e = new VideoControlEvents_OnCreatedEvent(result);
            this.parent.RaiseOnOnCreated(parent,e);
        }

        public virtual void AudioNotificationEvent(CalraNia.Sdk.AudioDeviceStatus audioStatus)
        {
            VideoControlEvents_AudioNotificationEventEvent e = new VideoControlEvents_AudioNotificationEventEvent(audioStatus);
            this.parent.RaiseOnAudioNotificationEvent(parent,e);
        }

        public virtual void MediaStateChange(int paneId, CalraNia.Sdk.ResultCode result, CalraNia.Sdk.MediaPaneState paneState)
        {
         VideoControlEvents_MediaStateChangeEvent e = new VideoControlEvents_MediaStateChangeEvent(paneId, result, paneState);
            this.parent.RaiseOnMediaStateChange(parent,e);
        }

        public virtual void MediaPipelineError(int paneId, CalraNia.Sdk.ResultCode result)
        {
         VideoControlEvents_MediaPipelineErrorEvent e = new VideoControlEvents_MediaPipelineErrorEvent(paneId, result);
            this.parent.RaiseOnMediaPipelineError(parent,e);
        }

        public virtual void MediaConnectError(int paneId, CalraNia.Sdk.ResultCode result)
        {
         VideoControlEvents_MediaConnectErrorEvent e = new VideoControlEvents_MediaConnectErrorEvent(paneId, result);
            this.parent.RaiseOnMediaConnectError(parent,e);
        }

        public virtual void MediaConnectSuccess(int paneId, CalraNia.Sdk.ResultCode result)
        {
         VideoControlEvents_MediaConnectSuccessEvent e = new VideoControlEvents_MediaConnectSuccessEvent(paneId, result);
            this.parent.RaiseOnMediaConnectSuccess(parent,e);
        }

        public virtual void MediaConnectionLost(int paneId, CalraNia.Sdk.ResultCode result)
        {
         VideoControlEvents_MediaConnectionLostEvent e = new VideoControlEvents_MediaConnectionLostEvent(paneId, result);
            this.parent.RaiseOnMediaConnectionLost(parent,e);
        }

        /// <summary>
        /// Passes the feature object through unchanged together with the result code, with no null
        /// check on the object.
        /// </summary>
        public virtual void MediaPaneFeatureInfo(IVideoPaneFeature args, CalraNia.Sdk.ResultCode result)
        {
         VideoControlEvents_MediaPaneFeatureInfoEvent e = new VideoControlEvents_MediaPaneFeatureInfoEvent(args, result);
            this.parent.RaiseOnMediaPaneFeatureInfo(parent,e);
        }

        /// <summary>
        /// The parameter order (fwKeys, zDelta, x, y) must match the argument class constructor,
        /// because the three Int32 values would swap without any compile error if reordered.
        /// </summary>
        public virtual void MouseWheelMove(short fwKeys, int zDelta, int x, int y)
        {
         VideoControlEvents_MouseWheelMoveEvent e = new VideoControlEvents_MouseWheelMoveEvent(fwKeys, zDelta, x, y);
            this.parent.RaiseOnMouseWheelMove(parent,e);
        }

        #endregion
    }
}
