/*
 * A COM event sink that forwards PtzSessionEvent to its one delegate slot, keeping the cookie its
 * provider needs to unadvise it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CalraNia.Sdk
{
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class PtzEvents_SinkHelper : PtzEvents
  {
    public PtzEvents_PtzSessionEventEventHandler m_PtzSessionEventDelegate;
    public int m_dwCookie;

    /// <summary>
    /// With no delegate set, the callback is silently ignored.
    /// </summary>
    public void PtzSessionEvent([In] CalraNia.Sdk.Recorders.Recorder obj0, [In] IPtzSessionEventArgs eventArgs)
    {
      if (this.m_PtzSessionEventDelegate == null)
        return;
      this.m_PtzSessionEventDelegate(obj0, eventArgs);
    }

    internal PtzEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_PtzSessionEventDelegate = (PtzEvents_PtzSessionEventEventHandler) null;
    }
  }
}
