namespace CalraNia.Sdk
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal sealed partial class StreamingEvents_EventProvider : StreamingEvents_Event, System.IDisposable
    {
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink per added handler, across all events of this provider. Null until the first add
        /// and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        public void add_StreamingStarted(StreamingEvents_StreamingStartedEventHandler a_EventHandler)
        {
            StreamingEvents_SinkHelper t_EventSinkHelper;
            int t_iCookie = 0;

            try
            {
                // Locking this instance serialises add, remove and the lazy Init, so two first
                // subscriptions cannot both call Init.
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null)
                {
                    // The connection point is looked up lazily, on the first add and again on the
                    // first add after the last handler was removed.
                    Init();
                }

                t_EventSinkHelper = new StreamingEvents_SinkHelper();

                // Register event
                m_ConnectionPoint.Advise(t_EventSinkHelper, out t_iCookie);
                // The cookie is kept on the sink because Unadvise needs it to detach exactly this
                // registration.
                t_EventSinkHelper.m_dwCookie = t_iCookie;
                t_EventSinkHelper.m_StreamingStartedDelegate = a_EventHandler;
                // Each added handler gets its own sink and its own Advise cookie. Adding the same
                // delegate twice yields two sinks, and the handler runs twice per event.
                m_aEventSinkHelpers.Add(t_EventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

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
                    iCount = m_aEventSinkHelpers.Count;
                    for (iCookie = 0; iCookie < iCount; ++iCookie)
                    {
                        t_EventSinkHelper = (StreamingEvents_SinkHelper) m_aEventSinkHelpers[iCookie];
                        // Delegate equality compares target and method, so a newly built delegate
                        // for the same method and instance matches. Sinks added for other events
                        // of this provider have a null field here and are skipped.
                        if ((t_EventSinkHelper.m_StreamingStartedDelegate != null) &&
                           (t_EventSinkHelper.m_StreamingStartedDelegate.Equals(a_EventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(iCookie);
                            // When there are no more delegates, release the event.
                            m_ConnectionPoint.Unadvise(t_EventSinkHelper.m_dwCookie);
                            // iCount was read before RemoveAt, so a value of 1 here means the
                            // helper just removed was the last one. The list is shared by every
                            // event this provider exposes, so the connection point stays advised
                            // while any handler of any of these events remains.
                            if (iCount <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both fields go back to null together, so the next add calls Init
                                // again, and a remove before that finds a null list and does
                                // nothing.
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed per call, so a delegate
                            // added twice needs two removes. Stopping here also keeps the loop
                            // from reading past the end after RemoveAt has shortened the list.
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
                            // As in remove_StreamingStarted: a count of 1 before RemoveAt means no
                            // sink for any event of this provider is left, so the connection point
                            // is released.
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
                            // As above, the count covers sinks of all events of this provider, not
                            // only StreamingStatus.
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
                            // As above, the count covers sinks of all events of this provider, not
                            // only StreamingSelectionChange.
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
        
        public StreamingEvents_EventProvider(object a_NativeObject)
        {
            // Holding the source object weakly keeps this provider from keeping it alive. Init
            // reads Target, so a first add must happen while the source object still exists; once
            // it is collected, Target is null and the FindConnectionPoint call throws.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) a_NativeObject);
        }
        
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint t_ConnectionPoint = null;
            // Identifies the outgoing interface to look up on the source object. The Guid(byte[])
            // constructor reads the first three fields little-endian, so these bytes are not in
            // the order of the GUID's text form.
            System.Guid t_CorrectGUID = new System.Guid(new byte[]
            {
                238, 234, 108, 65, 18, 18, 44, 67, 
                153, 123, 68, 141, 107, 15, 93, 165
            });
            
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref t_CorrectGUID, out t_ConnectionPoint);
            // The list is created in the same step as the connection point is stored, so both are
            // either null or set; add and remove rely on that pairing.
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)t_ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }

    /// <summary>
    /// FHidden keeps the helper out of type-library browsing. ClassInterfaceType.None exposes only
    /// the event interface to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class PlaybackEvents_SinkHelper : PlaybackEvents
    {
        public PlaybackEvents_PlaybackStatusEventHandler m_PlaybackStatusDelegate = null;
        public PlaybackEvents_PlaybackOffsetChangeEventHandler m_PlaybackOffsetChangeDelegate = null;
        /// <summary>
        /// Set by the provider right after Advise; remove passes it to Unadvise.
        /// </summary>
        public int m_dwCookie = 0;
        
        public void PlaybackStatus(int PlaybackSpeed, int Offset, int FrameRate, bool DroppingFrames, ResultCode Result)
        {
            // The source calls every method of the event interface on every advised sink, but each
            // sink carries a delegate for one event only. The other delegate fields stay null and
            // those calls are ignored.
            if (m_PlaybackStatusDelegate != null)
                m_PlaybackStatusDelegate(PlaybackSpeed, Offset, FrameRate, DroppingFrames, Result);
            else
                return;
        }
                
        public void PlaybackOffsetChange(int Offset, ResultCode Result)
        {
            if (m_PlaybackOffsetChangeDelegate != null)
                m_PlaybackOffsetChangeDelegate(Offset, Result);
            else
                return;
        }

        /// <summary>
        /// The internal constructor leaves sink creation to the event providers in this assembly.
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
                            // A count of 1 before RemoveAt means no PlaybackStatus or
                            // PlaybackOffsetChange sink is left, so the connection point is
                            // released.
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
                            // Same shared count as in remove_PlaybackStatus; the connection point
                            // stays while a PlaybackStatus sink remains.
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
        
        public PlaybackEvents_EventProvider(object a_NativeObject)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) a_NativeObject);
        }
        
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint t_ConnectionPoint = null;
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

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class VideoPtzEvents_SinkHelper : VideoPtzEvents
    {
        public VideoPtzEvents_CameraControlSessionEventHandler m_CameraControlSessionDelegate = null;
        public int m_dwCookie = 0;
        
        public void CameraControlSession(int AppID, ResultCode Result)
        {
            if (m_CameraControlSessionDelegate != null)
                m_CameraControlSessionDelegate(AppID, Result);
            else
                return;
        }

        internal VideoPtzEvents_SinkHelper()
        {
        }
    }

    internal sealed partial class VideoPtzEvents_EventProvider : VideoPtzEvents_Event, System.IDisposable
    {
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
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
                            // CameraControlSession is the only event here, so this releases the
                            // connection point once its last handler is removed.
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
        
        public VideoPtzEvents_EventProvider(object a_NativeObject)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) a_NativeObject);
        }
        
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint t_ConnectionPoint = null;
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

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IFrameProviderEvents_SinkHelper : _IFrameProviderEvents
    {
        public int m_dwCookie = 0;

        internal _IFrameProviderEvents_SinkHelper()
        {
        }
    }

    internal sealed partial class _IFrameProviderEvents_EventProvider : _IFrameProviderEvents_Event, System.IDisposable
    {
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        public _IFrameProviderEvents_EventProvider(object a_NativeObject)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) a_NativeObject);
        }
        
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint t_ConnectionPoint = null;
            System.Guid t_CorrectGUID = new System.Guid(new byte[]
            {
                54, 216, 123, 165, 83, 114, 150, 69, 
                156, 27, 107, 175, 160, 219, 116, 5
            });
            
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref t_CorrectGUID, out t_ConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)t_ConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
    }

    /// <summary>
    /// ComImport with FCanCreate lets new create the COM object through the CLSID in the Guid
    /// attribute. The extern InternalCall members have no managed bodies; the runtime routes each
    /// call through COM.
    /// </summary>
    [ComImport()]
    [Guid("7DFCDEEA-D483-4D88-BD08-3BFEA47E7F9E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ADDateTimeClass : IADDateTime, ADDateTime
    {
        /// <summary>
        /// COM has no overloading, so each overload below is a separate member told apart by its
        /// DispId. The numbers must stay in step with the component's type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool GetTimeZoneNameFromIndex([In] int tzIndex, [MarshalAs(UnmanagedType.BStr)] out string timeZoneName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool GetTimeZoneIndexFromName([In, MarshalAs(UnmanagedType.BStr)] string timeZoneName, out int tzIndex);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool ConvertUTCToLocal([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] System.DateTime utcTime, out System.DateTime localTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool ConvertUTCToLocal([In] int tzIndex, [In] System.DateTime utcTime, out System.DateTime localTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] System.DateTime localTime, out System.DateTime utcTime);
        
        /// <summary>
        /// Same as the overload above with one more argument, a flag for applying daylight saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] System.DateTime localTime, out System.DateTime utcTime, [In] bool applyDaylightSavings);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool ConvertLocalToUTC([In] int tzIndex, [In] System.DateTime localTime, out System.DateTime utcTime);
        
        /// <summary>
        /// Same as the overload above, with the zone given by index instead of name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool ConvertLocalToUTC([In] int tzIndex, [In] System.DateTime localTime, out System.DateTime utcTime, [In] bool applyDaylightSavings);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetShortTimeZoneName([In] int tzIndex, [In] System.DateTime utcTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool GetTimeZoneIndexFromNtlxName([In, MarshalAs(UnmanagedType.BStr)] string ntlxName, out int tzIndex);
        
        /// <summary>
        /// At the end of daylight saving a span of local clock times occurs twice, so one local
        /// time can stand for two UTC instants.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern DateTimeAmbiguityResult IsDateTimeAmbiguous([In] System.DateTime localTime, [In, MarshalAs(UnmanagedType.BStr)] string timeZone);
    }

    [ComImport()]
    [Guid("5FDAECDA-004B-4E14-9057-B16E0E4BC410")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BandwidthManagerClass : IBandwidthManager, BandwidthManager
    {
        /// <summary>
        /// DispIds must stay in step with the component's type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int SetBandwidth([In] int BandwidthLimit);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int GetBandwidth();
    }

    /// <summary>
    /// The Guid and member values of these enums must match the type library. Values cross COM as
    /// plain integers, so renumbering a member changes what the component receives.
    /// </summary>
    [Guid("926C596C-114D-4A20-AA0D-7A8B0CD9E8C4")]
    public enum AlarmType
    {
        AlarmType_None = 0,
        AlarmType_AlarmIn = 1,
        AlarmType_VideoLoss = 2,
        AlarmType_Motion = 3,
        AlarmType_Custom = 4,
        AlarmType_Generic = 5,
    }

    [Guid("29B8DFB9-CC49-4C32-B08F-809424F53B51")]
    public enum AnalyticDirection
    {
        /// <summary>
        /// 0 means no direction has been set; the four compass values start at 1.
        /// </summary>
        AnalyticDirection_NotSet = 0,
        AnalyticDirection_North = 1,
        AnalyticDirection_East = 2,
        AnalyticDirection_South = 3,
        AnalyticDirection_West = 4,
    }

    [Guid("D85F414A-5906-4BB6-85F4-204DC371269A")]
    public enum AudioDeviceStatus
    {
        AudioDeviceStatus_AudioHardwareAvailable = 0,
        AudioDeviceStatus_AudioHardwareUnavailable = 1,
        AudioDeviceStatus_AudioChannelAvailable = 2,
        AudioDeviceStatus_AudioChannelUnavailable = 3,
    }

    [Guid("0F85024D-F39E-4325-800C-DD1079350057")]
    public enum CameraAlertStatus
    {
        /// <summary>
        /// Every value other than Normal is a single bit, so statuses combine: Motion with
        /// VideoLoss is 0x0002 | 0x0008 = 0x000A. Normal is 0, meaning no bit is set, and 0x0001 is
        /// not used. The enum has no Flags attribute, so ToString on a combined value prints the
        /// number, not the names.
        /// </summary>
        CameraAlertStatus_Normal = 0,
        CameraAlertStatus_Motion = 0x0002,
        CameraAlertStatus_Filter = 0x0004,
        CameraAlertStatus_VideoLoss = 0x0008,
        CameraAlertStatus_Analytics = 0x0010,
        CameraAlertStatus_DryContact = 0x0020,
        CameraAlertStatus_UserAlarm = 0x0040,
        CameraAlertStatus_PerimeterProtection = 0x0080,
        CameraAlertStatus_LightChange = 0x0100,
        CameraAlertStatus_MotionException = 0x0200,
        CameraAlertStatus_TextException = 0x0400,
        CameraAlertStatus_ExternalAlarm = 0x0800,
        CameraAlertStatus_Museum = 0x1000,
        /// <summary>
        /// The last six members continue the single-bit pattern, from 0x2000 up to 0x40000, even
        /// though their names lack the CameraAlertStatus_ prefix.
        /// </summary>
        CameraForeground_UserAlarm = 0x2000,
        CameraDirection_UserAlarm = 0x4000,
        CameraLinger_UserAlarm = 0x8000,
        CameraEnter_UserAlarm = 0x10000,
        CameraExit_UserAlarm = 0x20000,
        CameraBackground_UserAlarm = 0x40000,
    }

    [Guid("1790FB93-27B7-42AD-93E7-FB9E99A6617C")]
    public enum CameraRecordMode
    {
        /// <summary>
        /// 0 turns recording off; the three recording modes follow from 1.
        /// </summary>
        CAMERARECORDMODE_OFF = 0,
        CAMERARECORDMODE_NORMAL_ALWAYS = 1,
        CAMERARECORDMODE_NORMAL_OFF_ALARM_ON = 2,
        CAMERARECORDMODE_ALARM_ALWAYS = 3,
    }
}
