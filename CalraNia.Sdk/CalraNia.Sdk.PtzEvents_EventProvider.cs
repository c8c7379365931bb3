/*
 * Connects .NET subscription to the PTZ session event with a COM connection point. Each add
 * creates a PtzEvents_SinkHelper, advises it, and keeps it together with its cookie. Each remove
 * unadvises the first helper holding an equal delegate. The connection point is looked up on the
 * first add, through a weakly held container, and is released when the list empties. Both methods
 * lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
namespace CalraNia.Sdk
{
  internal sealed partial class PtzEvents_EventProvider : PtzEvents_Event, IDisposable
  {
    private System.WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// One helper per add call; null before the first add and after the last remove.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Needs the weakly referenced container to still be alive. A throwing FindConnectionPoint
    /// leaves both fields null, so the next add retries.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint iConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) null;
      Guid guid = new Guid(new byte[16]
      {
        (byte) 132,
        (byte) 230,
        (byte) 109,
        (byte) 81,
        (byte) 10,
        (byte) 101,
        (byte) 88,
        (byte) 77,
        (byte) 140,
        (byte) 87,
        (byte) 106,
        (byte) 216,
        (byte) 100,
        (byte) 7,
        (byte) 240,
        (byte) 147
      });
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out iConnectionPoint);
      this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) iConnectionPoint;
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_PtzSessionEvent(PtzEvents_PtzSessionEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        // Lazy lookup on the first subscription.
        if (this.m_ConnectionPoint == null)
          this.Init();
        PtzEvents_SinkHelper ptzEventsSinkHelper = new PtzEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) ptzEventsSinkHelper, out pdwCookie);
        ptzEventsSinkHelper.m_dwCookie = pdwCookie;
        // The delegate is stored after Advise, so a callback arriving in between finds a null slot
        // and is dropped by the helper's null check.
        ptzEventsSinkHelper.m_PtzSessionEventDelegate = value;
        this.m_aEventSinkHelpers.Add((object) ptzEventsSinkHelper);
      }
      finally
      {
        if (lockTaken)
          System.Threading.Monitor.Exit((object) this);
      }
    }

    public void remove_PtzSessionEvent(PtzEvents_PtzSessionEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_aEventSinkHelpers != null)
        {
          // Captured before RemoveAt; the break right after removal keeps the loop off the shifted
          // indexes.
          int count = this.m_aEventSinkHelpers.Count;
          for (int index = 0; index < count; ++index)
          {
            PtzEvents_SinkHelper ptzEventsSinkHelper = (PtzEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            if (ptzEventsSinkHelper.m_PtzSessionEventDelegate != null && ptzEventsSinkHelper.m_PtzSessionEventDelegate.Equals((object) value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(ptzEventsSinkHelper.m_dwCookie);
              // count is the pre-removal size: 1 means the helper just removed was the last, so
              // the connection point is released and both fields reset for a later Init.
              if (count <= 1)
              {
                Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
                this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) null;
                this.m_aEventSinkHelpers = (System.Collections.ArrayList) null;
                break;
              }
              break;
            }
          }
        }
      }
      finally
      {
        if (lockTaken)
          System.Threading.Monitor.Exit((object) this);
      }
    }

    public PtzEvents_EventProvider(object ConnectionPointContainer)
    {
      // Fails with InvalidCastException if the argument is not a connection point container; the
      // weak reference does not track resurrection.
      this.m_wkConnectionPointContainer = new System.WeakReference((object) (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) ConnectionPointContainer, false);
    }

    public void Dispose()
    {
      this.ReleaseConnectionPoint();
      System.GC.SuppressFinalize((object) this);
    }
  }
}
