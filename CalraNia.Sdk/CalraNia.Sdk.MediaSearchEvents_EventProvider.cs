/*
 * Connects .NET event subscription for the media search events to a COM connection point. Each
 * add_ call creates a sink helper, registers it with IConnectionPoint.Advise, and keeps it in a
 * list together with its cookie. Each remove_ call finds the helper holding an equal delegate,
 * unregisters it with Unadvise and drops it from the list. The connection point is looked up on
 * the first add, through a container held only by a weak reference. It is released and forgotten
 * when the last helper is removed, so a later add looks it up again. All four add/remove pairs
 * share the one list and connection point, and they serialize on a monitor lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
namespace CalraNia.Sdk
{
  internal sealed partial class MediaSearchEvents_EventProvider : MediaSearchEvents_Event, IDisposable
  {
    /// <summary>
    /// Weak reference, so this provider does not keep the COM container alive; Init needs its
    /// target to still exist when the first handler is added.
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds one sink helper per add call, across all four events; it is null before the first add
    /// and again after the last matching remove.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null means not yet looked up or already released; the add methods test this field, not the
    /// list, to decide whether Init must run.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Asks the container for the connection point of the event interface identified by the GUID
    /// below, then starts an empty helper list. If FindConnectionPoint throws, neither field is
    /// set, so the next add calls Init again.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint iConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) null;
      Guid guid = new Guid(new byte[16]
      {
        (byte) 223,
        (byte) 11,
        (byte) 152,
        (byte) 217,
        (byte) 72,
        (byte) 152,
        (byte) 13,
        (byte) 72,
        (byte) 169,
        (byte) 37,
        (byte) 156,
        (byte) 57,
        (byte) 207,
        (byte) 203,
        (byte) 230,
        (byte) 93
      });
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out iConnectionPoint);
      this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) iConnectionPoint;
      // Init runs only while m_ConnectionPoint is null, and remove nulls the list at that same
      // moment, so recreating the list here drops no live helpers.
      this.m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    public void add_MediaSearchClipFoundEvent(MediaSearchEvents_MediaSearchClipFoundEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        // Passing lockTaken lets the finally block exit the monitor only if it was actually
        // entered.
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        // The first subscriber to any of the four events triggers the lookup.
        if (this.m_ConnectionPoint == null)
          this.Init();
        MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = new MediaSearchEvents_SinkHelper();
        int pdwCookie = 0;
        // Advise hands the helper to the COM source and returns the cookie that remove later
        // passes to Unadvise; if Advise throws, the helper never enters the list.
        this.m_ConnectionPoint.Advise((object) mediaSearchEventsSinkHelper, out pdwCookie);
        mediaSearchEventsSinkHelper.m_dwCookie = pdwCookie;
        // Only this event's slot is filled, so each helper serves one event; adding the same
        // delegate twice creates two helpers, and the handler then runs twice per event.
        mediaSearchEventsSinkHelper.m_MediaSearchClipFoundEventDelegate = value;
        this.m_aEventSinkHelpers.Add((object) mediaSearchEventsSinkHelper);
      }
      finally
      {
        if (lockTaken)
          System.Threading.Monitor.Exit((object) this);
      }
    }

    public void remove_MediaSearchClipFoundEvent(MediaSearchEvents_MediaSearchClipFoundEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_aEventSinkHelpers != null)
        {
          // Count is read before removal; the loop breaks right after RemoveAt, so it never visits
          // the shifted indexes.
          int count = this.m_aEventSinkHelpers.Count;
          for (int index = 0; index < count; ++index)
          {
            MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = (MediaSearchEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers made for other events have this slot null and are skipped; only the first
            // helper holding an equal delegate is removed.
            if (mediaSearchEventsSinkHelper.m_MediaSearchClipFoundEventDelegate != null && mediaSearchEventsSinkHelper.m_MediaSearchClipFoundEventDelegate.Equals((object) value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(mediaSearchEventsSinkHelper.m_dwCookie);
              // count is the size before removal, so count <= 1 means the list is now empty.
              // Example: with helpers for ClipFound and Complete, removing ClipFound sees count 2
              // and keeps the connection point, and removing Complete next sees count 1 and
              // releases it.
              if (count <= 1)
              {
                Marshal.ReleaseComObject((object) this.m_ConnectionPoint);
                // Nulling both fields returns the provider to its starting state, so the next add
                // calls Init again.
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

    /// <summary>
    /// Same steps as the ClipFound add, but the delegate goes into the Complete slot of a new
    /// helper.
    /// </summary>
    public void add_MediaSearchCompleteEvent(MediaSearchEvents_MediaSearchCompleteEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_ConnectionPoint == null)
          this.Init();
        MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = new MediaSearchEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) mediaSearchEventsSinkHelper, out pdwCookie);
        mediaSearchEventsSinkHelper.m_dwCookie = pdwCookie;
        mediaSearchEventsSinkHelper.m_MediaSearchCompleteEventDelegate = value;
        this.m_aEventSinkHelpers.Add((object) mediaSearchEventsSinkHelper);
      }
      finally
      {
        if (lockTaken)
          System.Threading.Monitor.Exit((object) this);
      }
    }

    /// <summary>
    /// A delegate that is not found, or a list that is already null, leaves everything unchanged
    /// and raises no error.
    /// </summary>
    public void remove_MediaSearchCompleteEvent(MediaSearchEvents_MediaSearchCompleteEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          for (int index = 0; index < count; ++index)
          {
            MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = (MediaSearchEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            if (mediaSearchEventsSinkHelper.m_MediaSearchCompleteEventDelegate != null && mediaSearchEventsSinkHelper.m_MediaSearchCompleteEventDelegate.Equals((object) value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(mediaSearchEventsSinkHelper.m_dwCookie);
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

    /// <summary>
    /// Same steps as the other adds, filling the Error slot.
    /// </summary>
    public void add_MediaSearchErrorEvent(MediaSearchEvents_MediaSearchErrorEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_ConnectionPoint == null)
          this.Init();
        MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = new MediaSearchEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) mediaSearchEventsSinkHelper, out pdwCookie);
        mediaSearchEventsSinkHelper.m_dwCookie = pdwCookie;
        mediaSearchEventsSinkHelper.m_MediaSearchErrorEventDelegate = value;
        this.m_aEventSinkHelpers.Add((object) mediaSearchEventsSinkHelper);
      }
      finally
      {
        if (lockTaken)
          System.Threading.Monitor.Exit((object) this);
      }
    }

    /// <summary>
    /// Matches only on the Error slot, so an equal delegate registered for another event is left in
    /// place.
    /// </summary>
    public void remove_MediaSearchErrorEvent(MediaSearchEvents_MediaSearchErrorEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          for (int index = 0; index < count; ++index)
          {
            MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = (MediaSearchEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            if (mediaSearchEventsSinkHelper.m_MediaSearchErrorEventDelegate != null && mediaSearchEventsSinkHelper.m_MediaSearchErrorEventDelegate.Equals((object) value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(mediaSearchEventsSinkHelper.m_dwCookie);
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

    /// <summary>
    /// Same steps as the other adds, filling the Progress slot.
    /// </summary>
    public void add_MediaSearchProgressEvent(MediaSearchEvents_MediaSearchProgressEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_ConnectionPoint == null)
          this.Init();
        MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = new MediaSearchEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise((object) mediaSearchEventsSinkHelper, out pdwCookie);
        mediaSearchEventsSinkHelper.m_dwCookie = pdwCookie;
        mediaSearchEventsSinkHelper.m_MediaSearchProgressEventDelegate = value;
        this.m_aEventSinkHelpers.Add((object) mediaSearchEventsSinkHelper);
      }
      finally
      {
        if (lockTaken)
          System.Threading.Monitor.Exit((object) this);
      }
    }

    /// <summary>
    /// Same removal and last-helper release as the other remove methods, matching on the Progress
    /// slot.
    /// </summary>
    public void remove_MediaSearchProgressEvent(MediaSearchEvents_MediaSearchProgressEventEventHandler value)
    {
      bool lockTaken = false;
      try
      {
        System.Threading.Monitor.Enter((object) this, ref lockTaken);
        if (this.m_aEventSinkHelpers != null)
        {
          int count = this.m_aEventSinkHelpers.Count;
          for (int index = 0; index < count; ++index)
          {
            MediaSearchEvents_SinkHelper mediaSearchEventsSinkHelper = (MediaSearchEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            if (mediaSearchEventsSinkHelper.m_MediaSearchProgressEventDelegate != null && mediaSearchEventsSinkHelper.m_MediaSearchProgressEventDelegate.Equals((object) value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(mediaSearchEventsSinkHelper.m_dwCookie);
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

    public MediaSearchEvents_EventProvider(object ConnectionPointContainer)
    {
      // The cast makes an argument that is not a connection point container fail here with
      // InvalidCastException; false means the weak reference does not track resurrection.
      this.m_wkConnectionPointContainer = new System.WeakReference((object) (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) ConnectionPointContainer, false);
    }

    public void Dispose()
    {
      // Releases the connection point now, then suppresses finalization so the cleanup does not
      // run again on collection.
      this.ReleaseConnectionPoint();
      System.GC.SuppressFinalize((object) this);
    }
  }
}
