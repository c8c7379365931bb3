/*
 * Turns COM connection-point events from a native object into .NET add and remove handler methods,
 * with one provider each for streaming, playback and video PTZ events. Each provider keeps only a
 * weak reference to the native object. On the first add, it finds the connection point for a fixed
 * interface ID and creates a list of sink helpers. Every add makes a new sink helper, advises it
 * on the connection point, stores the returned cookie and one delegate, and appends it to the
 * list. A remove unadvises the first helper holding an equal delegate for that event, and after
 * the last one it releases the connection point so the next add runs Init again. All changes to
 * the list and the connection point happen under a monitor lock on the provider instance.
 */
namespace CalraNia.Sdk
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal sealed partial class StreamingEvents_EventProvider : StreamingEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The native object, cast to IConnectionPointContainer and held weakly so the provider
        /// does not keep it alive. Init reads Target each time it runs, so the object must still be
        /// reachable whenever a first handler is added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One entry per successful add call across all four streaming events, each a sink helper
        /// with exactly one delegate set. It is null before the first add and again after the last
        /// remove, which is how the remove methods tell that nothing is registered.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point found by Init. Null means not set up, and the add methods use that
        /// to decide whether to call Init. It is set back to null once the last helper is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Registers by advising a fresh sink helper, so adding the same delegate twice gives two
        /// helpers with two cookies, and COM then calls the handler twice per event.
        /// </summary>
        public void add_StreamingStarted(StreamingEvents_StreamingStartedEventHandler a_EventHandler)
        {
            StreamingEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                // Serialises every add and remove on this provider. The finally block releases the
                // lock even when Init or Advise throws.
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // Lazy setup runs on the very first add, and again on the first add after a
                    // full release.
                    Init();
                }

                // The new helper starts with every delegate field null. Only the field for this
                // event is set below, so the helper ignores callbacks for the other streaming
                // events.
                t_EventSinkHelper = new StreamingEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                // Saved so the remove method can pass this exact cookie to Unadvise for this
                // helper and no other.
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_StreamingStartedDelegate = a_EventHandler;
                // The helper is added only after Advise succeeds. If Advise throws, the list is
                // left unchanged.
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one registration: the first helper, in the order added, whose
        /// StreamingStarted delegate equals the argument. Delegate equality compares target and
        /// method, so a newly built delegate for the same method on the same object matches.
        /// </summary>
        public void remove_StreamingStarted(StreamingEvents_StreamingStartedEventHandler a_EventHandler)
        {
            // Since an event can be removed even if it does not exist, we first check to see
            // if the event has been registered.
            if (m_aEventSinkHelpers != null)
            {
                int iCookie, iCount;
                StreamingEvents_SinkHelper t_EventSinkHelper;

                try
                {
                    System.Threading.Monitor.Enter(this);
                    // Taken before RemoveAt, and it counts helpers for all four streaming events,
                    // not only StreamingStarted.
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (StreamingEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        // Helpers registered for the other streaming events have this field null
                        // and are skipped. A handler for StreamingStopped built from the same
                        // method is never removed here.
                        if ((t_EventSinkHelper.m_StreamingStartedDelegate != null) &&
                           (t_EventSinkHelper.m_StreamingStartedDelegate.Equals(a_EventHandler)))
                        {
                            // Removing inside the loop is workable only because of the break
                            // below, since later entries shift down by one index.
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            // iCount is the count before removal, so iCount <= 1 means the list is
                            // now empty. Example: one StreamingStarted and one StreamingStatus
                            // helper give iCount 2, so removing the started handler keeps the
                            // connection point for the status handler.
                            if (iCount <= 1)
                            {
                                // The connection point is released and both fields are cleared, so
                                // the next add calls Init again and starts a new list.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match. A handler added twice needs two removes,
                            // and each one unadvises its own cookie.
                            break;
                        }
                    } // for
                } // try
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            } // if (m_aEventSinkHelpers != null)
        } // remove_StreamingStarted()
        
        /// <summary>
        /// Same steps as add_StreamingStarted, but fills the StreamingStopped field. The helper
        /// shares the list and connection point with the other streaming events.
        /// </summary>
        public void add_StreamingStopped(StreamingEvents_StreamingStoppedEventHandler a_EventHandler)
        {
            StreamingEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                t_EventSinkHelper = new StreamingEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_StreamingStoppedDelegate = a_EventHandler;
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose StreamingStopped delegate matches. Whether the connection
        /// point is released still depends on the total count of helpers of all kinds.
        /// </summary>
        public void remove_StreamingStopped(StreamingEvents_StreamingStoppedEventHandler a_EventHandler)
        {
            // Since an event can be removed even if it does not exist, we first check to see
            // if the event has been registered.
            if (m_aEventSinkHelpers != null)
            {
                int iCookie, iCount;
                StreamingEvents_SinkHelper t_EventSinkHelper;

                try
                {
                    System.Threading.Monitor.Enter(this);
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (StreamingEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        if ((t_EventSinkHelper.m_StreamingStoppedDelegate != null) &&
                           (t_EventSinkHelper.m_StreamingStoppedDelegate.Equals(a_EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            if (iCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    } // for
                } // try
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            } // if (m_aEventSinkHelpers != null)
        } // remove_StreamingStopped()
        
        /// <summary>
        /// Registers a StreamingStatus handler with its own sink helper and cookie, under the same
        /// lock and lazy Init as the other add methods.
        /// </summary>
        public void add_StreamingStatus(StreamingEvents_StreamingStatusEventHandler a_EventHandler)
        {
            StreamingEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                t_EventSinkHelper = new StreamingEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_StreamingStatusDelegate = a_EventHandler;
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A call with a delegate that was never added finds no match and leaves the list and the
        /// connection point untouched.
        /// </summary>
        public void remove_StreamingStatus(StreamingEvents_StreamingStatusEventHandler a_EventHandler)
        {
            // Since an event can be removed even if it does not exist, we first check to see
            // if the event has been registered.
            if (m_aEventSinkHelpers != null)
            {
                int iCookie, iCount;
                StreamingEvents_SinkHelper t_EventSinkHelper;

                try
                {
                    System.Threading.Monitor.Enter(this);
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (StreamingEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        if ((t_EventSinkHelper.m_StreamingStatusDelegate != null) &&
                           (t_EventSinkHelper.m_StreamingStatusDelegate.Equals(a_EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            // Example: a single StreamingStatus helper gives iCount 1, so removing
                            // it releases the connection point and nulls the list.
                            if (iCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    } // for
                } // try
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            } // if (m_aEventSinkHelpers != null)
        } // remove_StreamingStatus()
        
        /// <summary>
        /// Registers a StreamingSelectionChange handler. Each call advises a separate sink object
        /// with the connection point.
        /// </summary>
        public void add_StreamingSelectionChange(StreamingEvents_StreamingSelectionChangeEventHandler a_EventHandler)
        {
            StreamingEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                t_EventSinkHelper = new StreamingEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_StreamingSelectionChangeDelegate = a_EventHandler;
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the StreamingSelectionChange field, so handlers for the other three
        /// streaming events stay registered.
        /// </summary>
        public void remove_StreamingSelectionChange(StreamingEvents_StreamingSelectionChangeEventHandler a_EventHandler)
        {
            // Since an event can be removed even if it does not exist, we first check to see
            // if the event has been registered.
            if (m_aEventSinkHelpers != null)
            {
                int iCookie, iCount;
                StreamingEvents_SinkHelper t_EventSinkHelper;

                try
                {
                    System.Threading.Monitor.Enter(this);
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (StreamingEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        if ((t_EventSinkHelper.m_StreamingSelectionChangeDelegate != null) &&
                           (t_EventSinkHelper.m_StreamingSelectionChangeDelegate.Equals(a_EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            if (iCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    } // for
                } // try
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            } // if (m_aEventSinkHelpers != null)
        } // remove_StreamingSelectionChange()
        
        /// <summary>
        /// Stores only a weak reference, and no connection-point call is made until the first add.
        /// On a COM object, the cast queries for IConnectionPointContainer and throws
        /// InvalidCastException if it is not supported.
        /// </summary>
        public StreamingEvents_EventProvider(object a_NativeObject)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) a_NativeObject);
        }
        
        /// <summary>
        /// Hands release to ReleaseConnectionPoint, then tells the GC not to run a finalizer for
        /// this instance.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseConnectionPoint();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Called only from the add methods, while the lock is held and m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint t_ConnectionPoint = null;
            // The interface ID of the outgoing streaming event interface, built from 16 bytes. If
            // the container has no connection point for it, FindConnectionPoint throws, and
            // neither field below is assigned.
            System.Guid t_CorrectGUID = new System.Guid(new byte[]
            {
                238, 234, 108, 65, 18, 18, 44, 67, 
                153, 123, 68, 141, 107, 15, 93, 165
            });
            
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref t_CorrectGUID, out t_ConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)t_ConnectionPoint;
            // The list is created here rather than in the constructor, so it exists exactly while
            // a connection point is held.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }

    /// <summary>
    /// The object COM calls when a playback event fires. FHidden marks it hidden in type libraries,
    /// and ClassInterfaceType.None means COM sees only the PlaybackEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class PlaybackEvents_SinkHelper : PlaybackEvents
    {
        /// <summary>
        /// The provider's add method sets exactly one of these two fields per instance, and the
        /// other stays null.
        /// </summary>
        public PlaybackEvents_PlaybackStatusEventHandler m_PlaybackStatusDelegate = null;
        public PlaybackEvents_PlaybackOffsetChangeEventHandler m_PlaybackOffsetChangeDelegate = null;
        /// <summary>
        /// The cookie returned by Advise, which the provider passes to Unadvise when this helper's
        /// handler is removed.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// COM calls this for each playback status event. It forwards the arguments unchanged to
        /// the delegate, or does nothing when this helper was registered for the offset event
        /// instead.
        /// </summary>
        public void PlaybackStatus(int PlaybackSpeed, int Offset, int FrameRate, bool DroppingFrames, ResultCode Result)
        {
            if (m_PlaybackStatusDelegate != null)
                m_PlaybackStatusDelegate(PlaybackSpeed, Offset, FrameRate, DroppingFrames, Result);
            else
                return;
        }
                
        /// <summary>
        /// Forwards offset-change callbacks only if this helper was created by
        /// add_PlaybackOffsetChange. Otherwise the callback is dropped.
        /// </summary>
        public void PlaybackOffsetChange(int Offset, ResultCode Result)
        {
            if (m_PlaybackOffsetChangeDelegate != null)
                m_PlaybackOffsetChangeDelegate(Offset, Result);
            else
                return;
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the event provider, creates helpers.
        /// </summary>
        internal PlaybackEvents_SinkHelper()
        {
        }
    }

    internal sealed partial class PlaybackEvents_EventProvider : PlaybackEvents_Event, System.IDisposable
    {
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Lazily finds the playback connection point, then advises a new helper carrying the
        /// PlaybackStatus delegate and records its cookie.
        /// </summary>
        public void add_PlaybackStatus(PlaybackEvents_PlaybackStatusEventHandler a_EventHandler)
        {
            PlaybackEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                t_EventSinkHelper = new PlaybackEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_PlaybackStatusDelegate = a_EventHandler;
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose PlaybackStatus delegate equals the argument. Helpers for
        /// PlaybackOffsetChange are skipped.
        /// </summary>
        public void remove_PlaybackStatus(PlaybackEvents_PlaybackStatusEventHandler a_EventHandler)
        {
            // Since an event can be removed even if it does not exist, we first check to see
            // if the event has been registered.
            if (m_aEventSinkHelpers != null)
            {
                int iCookie, iCount;
                PlaybackEvents_SinkHelper t_EventSinkHelper;

                try
                {
                    System.Threading.Monitor.Enter(this);
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (PlaybackEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        if ((t_EventSinkHelper.m_PlaybackStatusDelegate != null) &&
                           (t_EventSinkHelper.m_PlaybackStatusDelegate.Equals(a_EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            // Example: one status helper and one offset helper give iCount 2
                            // before removal, so removing the status handler keeps the connection
                            // point alive for the offset handler.
                            if (iCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    } // for
                } // try
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            } // if (m_aEventSinkHelpers != null)
        } // remove_PlaybackStatus()
        
        /// <summary>
        /// Registers a PlaybackOffsetChange handler. Adding it twice advises two helpers, so the
        /// handler runs twice per event until removed twice.
        /// </summary>
        public void add_PlaybackOffsetChange(PlaybackEvents_PlaybackOffsetChangeEventHandler a_EventHandler)
        {
            PlaybackEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                t_EventSinkHelper = new PlaybackEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_PlaybackOffsetChangeDelegate = a_EventHandler;
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If no handler was ever added, or all were removed, the null list makes this return
        /// without taking the lock.
        /// </summary>
        public void remove_PlaybackOffsetChange(PlaybackEvents_PlaybackOffsetChangeEventHandler a_EventHandler)
        {
            // Since an event can be removed even if it does not exist, we first check to see
            // if the event has been registered.
            if (m_aEventSinkHelpers != null)
            {
                int iCookie, iCount;
                PlaybackEvents_SinkHelper t_EventSinkHelper;

                try
                {
                    System.Threading.Monitor.Enter(this);
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (PlaybackEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        if ((t_EventSinkHelper.m_PlaybackOffsetChangeDelegate != null) &&
                           (t_EventSinkHelper.m_PlaybackOffsetChangeDelegate.Equals(a_EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            // The last playback helper is gone, so the connection point is
                            // released and both fields cleared. The next add runs Init again.
                            if (iCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    } // for
                } // try
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            } // if (m_aEventSinkHelpers != null)
        } // remove_PlaybackOffsetChange()
        
        /// <summary>
        /// Same setup as the streaming provider. Only a weak reference is kept, and nothing is
        /// looked up until the first add.
        /// </summary>
        public PlaybackEvents_EventProvider(object a_NativeObject)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) a_NativeObject);
        }
        
        /// <summary>
        /// Releases through ReleaseConnectionPoint, then suppresses finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseConnectionPoint();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Runs under the lock from an add method. It reads the native object through the weak
        /// reference, so that object must still be alive.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint t_ConnectionPoint = null;
            // The interface ID of the playback event interface. The connection point returned for
            // it is the one every playback helper is advised on.
            System.Guid t_CorrectGUID = new System.Guid(new byte[]
            {
                5, 189, 89, 233, 121, 138, 243, 71, 
                188, 225, 77, 38, 52, 244, 37, 87
            });
            
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref t_CorrectGUID, out t_ConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)t_ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }

    /// <summary>
    /// The callback object for VideoPtzEvents. COM calls its single method, and it relays the call
    /// to the stored delegate.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class VideoPtzEvents_SinkHelper : VideoPtzEvents
    {
        /// <summary>
        /// Set by add_CameraControlSession. It is the only delegate this helper type holds.
        /// </summary>
        public VideoPtzEvents_CameraControlSessionEventHandler m_CameraControlSessionDelegate = null;
        /// <summary>
        /// The Advise cookie that identifies this helper's connection with the connection point.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Invoked by COM on a camera control session event. The AppID and result are passed
        /// straight to the delegate when one is set.
        /// </summary>
        public void CameraControlSession(int AppID, ResultCode Result)
        {
            if (m_CameraControlSessionDelegate != null)
                m_CameraControlSessionDelegate(AppID, Result);
            else
                return;
        }

        /// <summary>
        /// Kept internal so helpers are made only by the provider, which sets the delegate and
        /// cookie itself.
        /// </summary>
        internal VideoPtzEvents_SinkHelper()
        {
        }
    }

    internal sealed partial class VideoPtzEvents_EventProvider : VideoPtzEvents_Event, System.IDisposable
    {
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Lazily initialises, then advises a new helper for this handler. Every call adds one more
        /// entry to the list.
        /// </summary>
        public void add_CameraControlSession(VideoPtzEvents_CameraControlSessionEventHandler a_EventHandler)
        {
            VideoPtzEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                t_EventSinkHelper = new VideoPtzEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_CameraControlSessionDelegate = a_EventHandler;
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// With only one event kind here, every helper has this delegate set, so the first helper
        /// whose delegate equals the argument is removed.
        /// </summary>
        public void remove_CameraControlSession(VideoPtzEvents_CameraControlSessionEventHandler a_EventHandler)
        {
            // Since an event can be removed even if it does not exist, we first check to see
            // if the event has been registered.
            if (m_aEventSinkHelpers != null)
            {
                int iCookie, iCount;
                VideoPtzEvents_SinkHelper t_EventSinkHelper;

                try
                {
                    System.Threading.Monitor.Enter(this);
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (VideoPtzEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        if ((t_EventSinkHelper.m_CameraControlSessionDelegate != null) &&
                           (t_EventSinkHelper.m_CameraControlSessionDelegate.Equals(a_EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            // Example: with two registered handlers, the first removal sees iCount
                            // 2 and keeps the connection point. The second sees iCount 1 and
                            // releases it.
                            if (iCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    } // for
                } // try
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            } // if (m_aEventSinkHelpers != null)
        } // remove_CameraControlSession()
        
        /// <summary>
        /// Keeps a weak reference to the native object's connection-point container. No COM call is
        /// made here beyond the cast.
        /// </summary>
        public VideoPtzEvents_EventProvider(object a_NativeObject)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) a_NativeObject);
        }
        
        public void Dispose()
        {
            this.ReleaseConnectionPoint();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Finds the PTZ connection point and creates an empty helper list. It is reached only from
        /// add_CameraControlSession while the lock is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint t_ConnectionPoint = null;
            // The interface ID of the video PTZ event interface, passed by reference to
            // FindConnectionPoint as the interop signature requires.
            System.Guid t_CorrectGUID = new System.Guid(new byte[]
            {
                174, 17, 163, 105, 133, 183, 75, 74, 
                183, 201, 203, 38, 218, 71, 64, 5
            });
            
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref t_CorrectGUID, out t_ConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)t_ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }

}
