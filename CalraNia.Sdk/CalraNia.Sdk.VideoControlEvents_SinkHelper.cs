/*
 * Receives video control callbacks from COM and passes each one, with its arguments unchanged and
 * in the same order, to the matching delegate field. It does nothing when that field is null. The
 * twelve delegate fields start null in the internal constructor and are public, so the code that
 * creates the sink fills in the ones it needs. m_dwCookie holds the value returned when this sink
 * is advised, kept so the same sink can later be unadvised.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CalraNia.Sdk
{
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class VideoControlEvents_SinkHelper : VideoControlEvents
  {
    /// <summary>
    /// There is one slot per callback method. A single helper can carry several filled slots at
    /// once, and any slot left null turns its callback into a no-op.
    /// </summary>
    public VideoControlEvents_LeftMouseClickEventHandler m_LeftMouseClickDelegate;
    public VideoControlEvents_RightMouseClickEventHandler m_RightMouseClickDelegate;
    public VideoControlEvents_DoubleMouseClickEventHandler m_DoubleMouseClickDelegate;
    public VideoControlEvents_OnCreatedEventHandler m_OnCreatedDelegate;
    public VideoControlEvents_AudioNotificationEventEventHandler m_AudioNotificationEventDelegate;
    public VideoControlEvents_MediaStateChangeEventHandler m_MediaStateChangeDelegate;
    public VideoControlEvents_MediaPipelineErrorEventHandler m_MediaPipelineErrorDelegate;
    public VideoControlEvents_MediaConnectErrorEventHandler m_MediaConnectErrorDelegate;
    public VideoControlEvents_MediaConnectSuccessEventHandler m_MediaConnectSuccessDelegate;
    public VideoControlEvents_MediaConnectionLostEventHandler m_MediaConnectionLostDelegate;
    public VideoControlEvents_MediaPaneFeatureInfoEventHandler m_MediaPaneFeatureInfoDelegate;
    public VideoControlEvents_MouseWheelMoveEventHandler m_MouseWheelMoveDelegate;
    /// <summary>
    /// Zero until set after advising; it is only meaningful to the connection point that issued it.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// x, y and Button reach the handler untouched; no coordinate conversion happens here.
    /// </summary>
    public void LeftMouseClick([In] int x, [In] int y, [In] int Button)
    {
      if (this.m_LeftMouseClickDelegate == null)
        return;
      this.m_LeftMouseClickDelegate(x, y, Button);
    }

    public void RightMouseClick([In] int x, [In] int y, [In] int Button)
    {
      if (this.m_RightMouseClickDelegate == null)
        return;
      this.m_RightMouseClickDelegate(x, y, Button);
    }

    public void DoubleMouseClick([In] int x, [In] int y, [In] int Button)
    {
      if (this.m_DoubleMouseClickDelegate == null)
        return;
      this.m_DoubleMouseClickDelegate(x, y, Button);
    }

    /// <summary>
    /// The ResultCode is forwarded as received; this helper does not inspect failure codes or act
    /// on them.
    /// </summary>
    public void OnCreated([In] ResultCode Result)
    {
      if (this.m_OnCreatedDelegate == null)
        return;
      this.m_OnCreatedDelegate(Result);
    }

    public void AudioNotificationEvent([In] AudioDeviceStatus status)
    {
      if (this.m_AudioNotificationEventDelegate == null)
        return;
      this.m_AudioNotificationEventDelegate(status);
    }

    /// <summary>
    /// pane goes to the handler without any range check, so handlers must cope with whatever index
    /// the source sends.
    /// </summary>
    public void MediaStateChange([In] int pane, [In] ResultCode Result, [In] MediaPaneState state)
    {
      if (this.m_MediaStateChangeDelegate == null)
        return;
      this.m_MediaStateChangeDelegate(pane, Result, state);
    }

    public void MediaPipelineError([In] int pane, [In] ResultCode Result)
    {
      if (this.m_MediaPipelineErrorDelegate == null)
        return;
      this.m_MediaPipelineErrorDelegate(pane, Result);
    }

    public void MediaConnectError([In] int pane, [In] ResultCode Result)
    {
      if (this.m_MediaConnectErrorDelegate == null)
        return;
      this.m_MediaConnectErrorDelegate(pane, Result);
    }

    public void MediaConnectSuccess([In] int pane, [In] ResultCode Result)
    {
      if (this.m_MediaConnectSuccessDelegate == null)
        return;
      this.m_MediaConnectSuccessDelegate(pane, Result);
    }

    public void MediaConnectionLost([In] int pane, [In] ResultCode Result)
    {
      if (this.m_MediaConnectionLostDelegate == null)
        return;
      this.m_MediaConnectionLostDelegate(pane, Result);
    }

    /// <summary>
    /// Only the delegate is null-checked; videoPaneFeature is passed on as received, even if it is
    /// null.
    /// </summary>
    public void MediaPaneFeatureInfo([In] IVideoPaneFeature videoPaneFeature, [In] ResultCode result)
    {
      if (this.m_MediaPaneFeatureInfoDelegate == null)
        return;
      this.m_MediaPaneFeatureInfoDelegate(videoPaneFeature, result);
    }

    /// <summary>
    /// fwKeys, deltaPos, xPos and yPos reach the handler unchanged and in the same order.
    /// </summary>
    public void MouseWheelMove([In] short fwKeys, [In] int deltaPos, [In] int xPos, [In] int yPos)
    {
      if (this.m_MouseWheelMoveDelegate == null)
        return;
      this.m_MouseWheelMoveDelegate(fwKeys, deltaPos, xPos, yPos);
    }

    /// <summary>
    /// Internal, so only code in this assembly creates sinks. The explicit null and zero
    /// assignments match the defaults the fields would get anyway.
    /// </summary>
    internal VideoControlEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_LeftMouseClickDelegate = (VideoControlEvents_LeftMouseClickEventHandler) null;
      this.m_RightMouseClickDelegate = (VideoControlEvents_RightMouseClickEventHandler) null;
      this.m_DoubleMouseClickDelegate = (VideoControlEvents_DoubleMouseClickEventHandler) null;
      this.m_OnCreatedDelegate = (VideoControlEvents_OnCreatedEventHandler) null;
      this.m_AudioNotificationEventDelegate = (VideoControlEvents_AudioNotificationEventEventHandler) null;
      this.m_MediaStateChangeDelegate = (VideoControlEvents_MediaStateChangeEventHandler) null;
      this.m_MediaPipelineErrorDelegate = (VideoControlEvents_MediaPipelineErrorEventHandler) null;
      this.m_MediaConnectErrorDelegate = (VideoControlEvents_MediaConnectErrorEventHandler) null;
      this.m_MediaConnectSuccessDelegate = (VideoControlEvents_MediaConnectSuccessEventHandler) null;
      this.m_MediaConnectionLostDelegate = (VideoControlEvents_MediaConnectionLostEventHandler) null;
      this.m_MediaPaneFeatureInfoDelegate = (VideoControlEvents_MediaPaneFeatureInfoEventHandler) null;
      this.m_MouseWheelMoveDelegate = (VideoControlEvents_MouseWheelMoveEventHandler) null;
    }
  }
}
