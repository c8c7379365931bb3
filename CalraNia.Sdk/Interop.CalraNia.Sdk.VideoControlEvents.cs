/*
 * Connects .NET delegates to a COM video control's connection-point events, and defines a sink
 * that forwards streaming callbacks to delegates. For each handler added, the provider finds the
 * connection point on a weakly held container if it has none yet, advises a new sink helper, and
 * records the returned cookie and the delegate in a shared list. Removing a handler scans that
 * list for the first helper whose slot for that event equals the delegate and unadvises its
 * cookie. When the last helper goes, it releases the connection point and drops the list, so the
 * next add starts over. Every add and remove serializes on a lock taken on the provider itself.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace CalraNia.Sdk
{
	internal sealed partial class VideoControlEvents_EventProvider : VideoControlEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the COM container alive; Init reads its Target,
		/// which must still be live when a connection is first made.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Null means no connection is held; Init sets it on the first add, and removing the last
		/// handler clears it again.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// One sink helper per added handler, in add order, shared by all event kinds; null before
		/// the first add and after the last removal.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Looks up the connection point for the event interface and starts an empty helper list;
		/// callers hold the lock and call it only while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint result = null;
			// The sixteen bytes go through Guid's byte-array constructor to form the ID of the
			// source interface whose connection point is requested.
			byte[] guidBytes = new byte[16];
			guidBytes[0] = 52;
			guidBytes[1] = 32;
			guidBytes[2] = 28;
			guidBytes[3] = 26;
			guidBytes[4] = 175;
			guidBytes[5] = 205;
			guidBytes[6] = 44;
			guidBytes[7] = 76;
			guidBytes[8] = 169;
			guidBytes[9] = 131;
			guidBytes[10] = 220;
			guidBytes[11] = 110;
			guidBytes[12] = 24;
			guidBytes[13] = 114;
			guidBytes[14] = 173;
			guidBytes[15] = 42;
			Guid guid = new Guid(guidBytes);
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out result);
			m_ConnectionPoint = (IConnectionPoint)result;
			// The list is created together with the connection point, so the two are always set or
			// cleared as a pair.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each add, for any event, advises a separate COM sink; adding the same delegate twice
		/// makes two helpers with two cookies, and the delegate is called twice per event.
		/// </summary>
		public void add_LeftMouseClick(VideoControlEvents_LeftMouseClickEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				// lockTaken turns true only once the lock is held, so the finally block never
				// exits a lock it does not own.
				Monitor.Enter(this, ref lockTaken);
				// Also true after the last handler was removed, which reconnects through a fresh
				// lookup.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise runs before anything is stored, so if it throws, the list is unchanged
				// and the lock is still released.
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				// The cookie is the only handle Unadvise accepts, so it must stay with the helper
				// until removal.
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				// Only this slot is set; the helper's other event slots stay null, and that is how
				// removal tells the event kinds apart.
				videoControlEvents_SinkHelper.m_LeftMouseClickDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Undoes one earlier add of this delegate for this event; removing a delegate that was
		/// never added does nothing.
		/// </summary>
		public void remove_LeftMouseClick(VideoControlEvents_LeftMouseClickEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// A null list means nothing is attached, so removal is a no-op and does not
				// reconnect.
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before RemoveAt and is used only to spot the last helper:
					// a value of 1 means the list becomes empty.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// The null test skips helpers added for other events. Delegate equality
						// compares target and method, so a fresh delegate built from the same
						// method still matches. Example: list [A click, B right-click, C click],
						// removing C: index 0 fails the Equals test, index 1 has no click
						// delegate, index 2 matches.
						if (videoControlEvents_SinkHelper.m_LeftMouseClickDelegate != null && ((object)videoControlEvents_SinkHelper.m_LeftMouseClickDelegate).Equals((object)value))
						{
							// The helper leaves the list before Unadvise; if Unadvise throws, it
							// is already gone and the exception passes through the finally.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							// Example: with one helper, count is 1, so the connection point is
							// released; with three, count is 3 and the other two stay advised.
							if (count <= 1)
							{
								// Drops the runtime wrapper's reference to the COM connection
								// point before the field is cleared.
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Clearing the list as well keeps later removals as no-ops until
								// an add calls Init again.
								m_aEventSinkHelpers = null;
								break;
							}
							// Only the first match is removed, so a delegate added twice needs two
							// removals.
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as the left-click add, storing the handler in the helper's right-click slot.
		/// </summary>
		public void add_RightMouseClick(VideoControlEvents_RightMouseClickEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_RightMouseClickDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Matches only helpers whose right-click slot is set, so a left-click helper holding the
		/// same delegate object is left alone.
		/// </summary>
		public void remove_RightMouseClick(VideoControlEvents_RightMouseClickEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_RightMouseClickDelegate != null && ((object)videoControlEvents_SinkHelper.m_RightMouseClickDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a double-click handler; it shares the connection point and helper list with every
		/// other event kind.
		/// </summary>
		public void add_DoubleMouseClick(VideoControlEvents_DoubleMouseClickEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_DoubleMouseClickDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removing the last double-click helper releases the connection only if no other event's
		/// helpers remain, because count covers the whole list.
		/// </summary>
		public void remove_DoubleMouseClick(VideoControlEvents_DoubleMouseClickEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_DoubleMouseClickDelegate != null && ((object)videoControlEvents_SinkHelper.m_DoubleMouseClickDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Subscribes to the created notification using the same lazy connection as every other
		/// event.
		/// </summary>
		public void add_OnCreated(VideoControlEvents_OnCreatedEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_OnCreatedDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Example: with one created handler and one click handler, count is 2, so this removal
		/// keeps the connection point for the click handler.
		/// </summary>
		public void remove_OnCreated(VideoControlEvents_OnCreatedEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_OnCreatedDelegate != null && ((object)videoControlEvents_SinkHelper.m_OnCreatedDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Gives the audio notification handler its own helper and cookie, like the other events.
		/// </summary>
		public void add_AudioNotificationEvent(VideoControlEvents_AudioNotificationEventEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_AudioNotificationEventDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Unadvises the first helper whose audio notification slot equals the given delegate.
		/// </summary>
		public void remove_AudioNotificationEvent(VideoControlEvents_AudioNotificationEventEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_AudioNotificationEventDelegate != null && ((object)videoControlEvents_SinkHelper.m_AudioNotificationEventDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Adds a media state handler; the helper gets its cookie before the delegate is stored.
		/// </summary>
		public void add_MediaStateChange(VideoControlEvents_MediaStateChangeEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_MediaStateChangeDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// When the list holds only this helper, removal also releases the connection point and
		/// clears the list.
		/// </summary>
		public void remove_MediaStateChange(VideoControlEvents_MediaStateChangeEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_MediaStateChangeDelegate != null && ((object)videoControlEvents_SinkHelper.m_MediaStateChangeDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a pipeline error handler through the shared connection point.
		/// </summary>
		public void add_MediaPipelineError(VideoControlEvents_MediaPipelineErrorEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_MediaPipelineErrorDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Scans in add order, so the earliest matching pipeline error helper is removed first.
		/// </summary>
		public void remove_MediaPipelineError(VideoControlEvents_MediaPipelineErrorEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_MediaPipelineErrorDelegate != null && ((object)videoControlEvents_SinkHelper.m_MediaPipelineErrorDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a connect error handler with a separate advise on the connection point.
		/// </summary>
		public void add_MediaConnectError(VideoControlEvents_MediaConnectErrorEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_MediaConnectErrorDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// If no helper holds this connect error delegate, the loop ends without changing anything.
		/// </summary>
		public void remove_MediaConnectError(VideoControlEvents_MediaConnectErrorEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_MediaConnectErrorDelegate != null && ((object)videoControlEvents_SinkHelper.m_MediaConnectErrorDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a connect success handler, creating the connection point if none is held.
		/// </summary>
		public void add_MediaConnectSuccess(VideoControlEvents_MediaConnectSuccessEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_MediaConnectSuccessDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Unadvises one connect success helper; other helpers keep their cookies.
		/// </summary>
		public void remove_MediaConnectSuccess(VideoControlEvents_MediaConnectSuccessEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_MediaConnectSuccessDelegate != null && ((object)videoControlEvents_SinkHelper.m_MediaConnectSuccessDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a connection lost handler the same way as the other events.
		/// </summary>
		public void add_MediaConnectionLost(VideoControlEvents_MediaConnectionLostEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_MediaConnectionLostDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Finding the match ends the scan, so the removal of one item never shifts indexes still
		/// being read.
		/// </summary>
		public void remove_MediaConnectionLost(VideoControlEvents_MediaConnectionLostEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_MediaConnectionLostDelegate != null && ((object)videoControlEvents_SinkHelper.m_MediaConnectionLostDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a pane feature info handler with its own cookie.
		/// </summary>
		public void add_MediaPaneFeatureInfo(VideoControlEvents_MediaPaneFeatureInfoEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_MediaPaneFeatureInfoDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one pane feature info helper, or does nothing when the list is null or holds no
		/// match.
		/// </summary>
		public void remove_MediaPaneFeatureInfo(VideoControlEvents_MediaPaneFeatureInfoEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_MediaPaneFeatureInfoDelegate != null && ((object)videoControlEvents_SinkHelper.m_MediaPaneFeatureInfoDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a mouse wheel handler through the shared connection point.
		/// </summary>
		public void add_MouseWheelMove(VideoControlEvents_MouseWheelMoveEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = new VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise((object)videoControlEvents_SinkHelper, out pdwCookie);
				videoControlEvents_SinkHelper.m_dwCookie = pdwCookie;
				videoControlEvents_SinkHelper.m_MouseWheelMoveDelegate = value;
				m_aEventSinkHelpers.Add((object)videoControlEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Releases the connection only when this mouse wheel helper is the sole entry left in the
		/// list.
		/// </summary>
		public void remove_MouseWheelMove(VideoControlEvents_MouseWheelMoveEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						VideoControlEvents_SinkHelper videoControlEvents_SinkHelper = (VideoControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (videoControlEvents_SinkHelper.m_MouseWheelMoveDelegate != null && ((object)videoControlEvents_SinkHelper.m_MouseWheelMoveDelegate).Equals((object)value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(videoControlEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Stores only a weak reference; no connection is made until the first handler is added.
		/// </summary>
		public VideoControlEvents_EventProvider(object ConnectionPointContainer_In)
		{
			// The cast runs here, so an argument that is not a connection-point container throws
			// at construction.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)ConnectionPointContainer_In);
		}

		public void Dispose()
		{
			// Teardown goes through ReleaseConnectionPoint under whatever rules that method
			// applies.
			ReleaseConnectionPoint();
			// Skips finalization once Dispose has run.
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// FHidden hides the type from type library browsers, and ClassInterfaceType.None generates no
	/// class interface, so COM reaches it only through StreamingEvents.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class StreamingEvents_SinkHelper : StreamingEvents
	{
		/// <summary>
		/// Only the slots that are set receive calls; a null slot makes its callback do nothing.
		/// </summary>
		public StreamingEvents_StreamingStartedEventHandler m_StreamingStartedDelegate;

		public StreamingEvents_StreamingStoppedEventHandler m_StreamingStoppedDelegate;

		public StreamingEvents_StreamingStatusEventHandler m_StreamingStatusDelegate;

		public StreamingEvents_StreamingSelectionChangeEventHandler m_StreamingSelectionChangeDelegate;

		/// <summary>
		/// Holds the advise cookie for whoever connected this sink, so that party can later
		/// unadvise it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Called from the COM side; the result code is passed through unchanged.
		/// </summary>
		public void StreamingStarted(ResultCode resRC)
		{
			if (m_StreamingStartedDelegate != null)
			{
				m_StreamingStartedDelegate(resRC);
			}
		}

		public void StreamingStopped(ResultCode resRC)
		{
			if (m_StreamingStoppedDelegate != null)
			{
				m_StreamingStoppedDelegate(resRC);
			}
		}

		/// <summary>
		/// Forwards the stream number, streaming flag and result code in the same order they
		/// arrived.
		/// </summary>
		public void StreamingStatus(int iStreamID, bool bStreaming, ResultCode resRC)
		{
			if (m_StreamingStatusDelegate != null)
			{
				m_StreamingStatusDelegate(iStreamID, bStreaming, resRC);
			}
		}

		/// <summary>
		/// Forwards the selection flag and result code only when a handler is set.
		/// </summary>
		public void StreamingSelectionChange(bool bCurrentSelection, ResultCode resRC)
		{
			if (m_StreamingSelectionChangeDelegate != null)
			{
				m_StreamingSelectionChangeDelegate(bCurrentSelection, resRC);
			}
		}

		/// <summary>
		/// Internal, so only this assembly creates sinks; every slot starts empty and the cookie at
		/// zero until an advise fills it in.
		/// </summary>
		internal StreamingEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_StreamingStartedDelegate = null;
			m_StreamingStoppedDelegate = null;
			m_StreamingStatusDelegate = null;
			m_StreamingSelectionChangeDelegate = null;
		}
	}
}
