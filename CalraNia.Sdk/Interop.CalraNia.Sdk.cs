namespace CalraNia.Sdk
{
    #region Imports directives

    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
using CalraNia.Sdk;
using CalraNia.Sdk.Recorders;

    #endregion
    
    
    // Object class for the ExternalVideoPtzEvents_EventProvider event provider class.
    
    
    // This is the Event Provider class that provides all of the source and supporting methods for a class to raise events.
    internal sealed partial class ExternalVideoPtzEvents_EventProvider : CalraNia.Sdk.ExternalVideoPtzEvents_Event, IDisposable {
        
        // WeakReference to the IConnectionPointContainer interface, because its our source object.
        private System.WeakReference m_wkConnectionPointContainer;
        
        // Array list used to store sink helpers.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        // IConnectionPoint interface for our connection point.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        // Provides the connection point and the WeakReference to the source interface
        // and the array list of sink helpers.
        private void Init() {
            // Runs only while the source object is still alive, since Target is null once it has
            // been collected. It sets both the connection point and the helper list, so callers
            // can treat them as non-null together afterwards.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // Get the IID of the source interface that has events.
            System.Guid SrcItf = new System.Guid(new byte[] {
                        148,
                        8,
                        170,
                        144,
                        16,
                        93,
                        114,
                        71,
                        166,
                        98,
                        188,
                        70,
                        27,
                        145,
                        92,
                        17});
            
            // Get the connection point based on the predefined IID.
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref SrcItf, out ConnectionPoint);
            
            // Save off the IConnectionPoint interface.
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ConnectionPoint));
            // Initialize the array list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // Generated Add method for the event provider class.
        public void add_ExternalCameraPtzBeginRequest(CalraNia.Sdk.ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler handler) {
            // lockTaken lets the finally block call Exit only if Enter really took the monitor,
            // even when Enter is interrupted by an exception.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            // The connection point is null before the first subscription and again after the last
            // one is removed, so Init runs in both cases and also recreates the helper list that
            // remove set to null.
            if ((m_ConnectionPoint == null)) {
                Init();
            }
            // Each subscription gets its own sink helper and Advise cookie, so adding the same
            // handler twice makes two helpers and needs two removes. If Advise throws, the helper
            // is never added to the list, so nothing is left behind to remove.
            CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = new CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper();
            // Constants for advise
            int Cookie = 0;
            
            // Give the connection point the sink helper object.  The sink helper will forward the events
            // to the delegates.
            m_ConnectionPoint.Advise(SinkHelper, out Cookie);
            
            // Save off the connection on the sink helper.
            SinkHelper.m_dwCookie = Cookie;
            
            // Save off the user delegate, so we can remove it later.
            SinkHelper.m_ExternalCameraPtzBeginRequestDelegate = handler;
            
            // Save off the sink helper, so we can release it later.
            m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                // Every add and remove method locks this same object, so the helper list and
                // connection point never change under a concurrent subscribe or unsubscribe.
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Remove method for the event provider class.
        public void remove_ExternalCameraPtzBeginRequest(CalraNia.Sdk.ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler handler) {
            // Takes the same lock as the add methods so a removal cannot interleave with an Init
            // or Advise.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            // A null list means nothing has been subscribed yet, or the last subscription was
            // removed; removing then, or removing a handler that was never added, does nothing.
            if ((m_aEventSinkHelpers != null)) {
                // Now we will loop through the array list, try to find a sink helper that
                // matches the delegate the user is asking to be removed.
                int helperCount = m_aEventSinkHelpers.Count;
                // helperCount is read before RemoveAt, but the loop breaks right after the
                // removal, so the stale count never indexes past the end.
                for (
                int i = 0; (i < helperCount); i = (i + 1)) {
                    // The list holds helpers for all six events of this provider, not only this
                    // one.
                    CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = ((CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Only this event's delegate field is compared; helpers made for other events
                    // leave it null and are skipped. Equals compares target and method, so a newly
                    // built delegate for the same method and object still matches.
                    if (((SinkHelper.m_ExternalCameraPtzBeginRequestDelegate != null) 
                                && SinkHelper.m_ExternalCameraPtzBeginRequestDelegate.Equals(handler))) {
                        // To get here, we must have found a sink helper that matches the users
                        // delegate, so we should call unadvise using the connection point, and
                        // release the sink helper.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Remove the helper from the connection point.
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // If this is the last helper, we should release the connection point,
                        // so that it doesnt get bumped everytime a user unsubscribes
                        if ((helperCount <= 1)) {
                            // helperCount counts helpers of every event, so 1 here means the list
                            // is now empty, and the connection point is released only when the
                            // last subscription of any event goes.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Nulling the connection point is what makes the next add call Init
                            // again.
                            m_ConnectionPoint = null;
                            // A null list also makes later removes return at once instead of
                            // searching.
                            m_aEventSinkHelpers = null;
                        }
                        // Only the first matching helper is unadvised per call; a handler added
                        // twice stays subscribed once.
                        break;
                    }
                }
            }
            }
            finally {
                // Runs on every path out of the try, including an exception from Unadvise or
                // ReleaseComObject.
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Add method for the event provider class.
        public void add_ExternalCameraControlAction(CalraNia.Sdk.ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler handler) {
            // Same locking, lazy Init and one-helper-per-subscription rules as
            // add_ExternalCameraPtzBeginRequest; only the delegate field that is filled differs.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_ConnectionPoint == null)) {
                Init();
            }
            CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = new CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper();
            // Constants for advise
            int Cookie = 0;
            
            // Give the connection point the sink helper object.  The sink helper will forward the events
            // to the delegates.
            m_ConnectionPoint.Advise(SinkHelper, out Cookie);
            
            // Save off the connection on the sink helper.
            SinkHelper.m_dwCookie = Cookie;
            
            // Save off the user delegate, so we can remove it later.
            SinkHelper.m_ExternalCameraControlActionDelegate = handler;
            
            // Save off the sink helper, so we can release it later.
            m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Remove method for the event provider class.
        public void remove_ExternalCameraControlAction(CalraNia.Sdk.ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler handler) {
            // Same search and release rules as remove_ExternalCameraPtzBeginRequest.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_aEventSinkHelpers != null)) {
                // Now we will loop through the array list, try to find a sink helper that
                // matches the delegate the user is asking to be removed.
                int helperCount = m_aEventSinkHelpers.Count;
                for (
                int i = 0; (i < helperCount); i = (i + 1)) {
                    CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = ((CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Matches only m_ExternalCameraControlActionDelegate, so the same handler
                    // object subscribed to another event is not touched.
                    if (((SinkHelper.m_ExternalCameraControlActionDelegate != null) 
                                && SinkHelper.m_ExternalCameraControlActionDelegate.Equals(handler))) {
                        // To get here, we must have found a sink helper that matches the users
                        // delegate, so we should call unadvise using the connection point, and
                        // release the sink helper.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Remove the helper from the connection point.
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // If this is the last helper, we should release the connection point,
                        // so that it doesnt get bumped everytime a user unsubscribes
                        if ((helperCount <= 1)) {
                            // Shares the helper list with the other five events, so this release
                            // happens only when no subscription of any event remains.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Add method for the event provider class.
        public void add_AddVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_AddVirtualPresetEventHandler handler) {
            // Same rules as the other add methods; the handler is stored in
            // m_AddVirtualPresetDelegate.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_ConnectionPoint == null)) {
                Init();
            }
            CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = new CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper();
            // Constants for advise
            int Cookie = 0;
            
            // Give the connection point the sink helper object.  The sink helper will forward the events
            // to the delegates.
            m_ConnectionPoint.Advise(SinkHelper, out Cookie);
            
            // Save off the connection on the sink helper.
            SinkHelper.m_dwCookie = Cookie;
            
            // Save off the user delegate, so we can remove it later.
            SinkHelper.m_AddVirtualPresetDelegate = handler;
            
            // Save off the sink helper, so we can release it later.
            m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Remove method for the event provider class.
        public void remove_AddVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_AddVirtualPresetEventHandler handler) {
            // Same search and release rules as the other remove methods.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_aEventSinkHelpers != null)) {
                // Now we will loop through the array list, try to find a sink helper that
                // matches the delegate the user is asking to be removed.
                int helperCount = m_aEventSinkHelpers.Count;
                for (
                int i = 0; (i < helperCount); i = (i + 1)) {
                    CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = ((CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Matches only m_AddVirtualPresetDelegate; helpers for other events have it
                    // null.
                    if (((SinkHelper.m_AddVirtualPresetDelegate != null) 
                                && SinkHelper.m_AddVirtualPresetDelegate.Equals(handler))) {
                        // To get here, we must have found a sink helper that matches the users
                        // delegate, so we should call unadvise using the connection point, and
                        // release the sink helper.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Remove the helper from the connection point.
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // If this is the last helper, we should release the connection point,
                        // so that it doesnt get bumped everytime a user unsubscribes
                        if ((helperCount <= 1)) {
                            // Reached only when this was the last helper of any event on the
                            // provider.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Add method for the event provider class.
        public void add_RemoveVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler handler) {
            // Same rules as the other add methods; the handler is stored in
            // m_RemoveVirtualPresetDelegate.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_ConnectionPoint == null)) {
                Init();
            }
            CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = new CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper();
            // Constants for advise
            int Cookie = 0;
            
            // Give the connection point the sink helper object.  The sink helper will forward the events
            // to the delegates.
            m_ConnectionPoint.Advise(SinkHelper, out Cookie);
            
            // Save off the connection on the sink helper.
            SinkHelper.m_dwCookie = Cookie;
            
            // Save off the user delegate, so we can remove it later.
            SinkHelper.m_RemoveVirtualPresetDelegate = handler;
            
            // Save off the sink helper, so we can release it later.
            m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Remove method for the event provider class.
        public void remove_RemoveVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler handler) {
            // Same search and release rules as the other remove methods.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_aEventSinkHelpers != null)) {
                // Now we will loop through the array list, try to find a sink helper that
                // matches the delegate the user is asking to be removed.
                int helperCount = m_aEventSinkHelpers.Count;
                for (
                int i = 0; (i < helperCount); i = (i + 1)) {
                    CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = ((CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Matches only m_RemoveVirtualPresetDelegate; helpers for other events have it
                    // null.
                    if (((SinkHelper.m_RemoveVirtualPresetDelegate != null) 
                                && SinkHelper.m_RemoveVirtualPresetDelegate.Equals(handler))) {
                        // To get here, we must have found a sink helper that matches the users
                        // delegate, so we should call unadvise using the connection point, and
                        // release the sink helper.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Remove the helper from the connection point.
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // If this is the last helper, we should release the connection point,
                        // so that it doesnt get bumped everytime a user unsubscribes
                        if ((helperCount <= 1)) {
                            // Reached only when this was the last helper of any event on the
                            // provider.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Add method for the event provider class.
        public void add_UpdateVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler handler) {
            // Same rules as the other add methods; the handler is stored in
            // m_UpdateVirtualPresetDelegate.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_ConnectionPoint == null)) {
                Init();
            }
            CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = new CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper();
            // Constants for advise
            int Cookie = 0;
            
            // Give the connection point the sink helper object.  The sink helper will forward the events
            // to the delegates.
            m_ConnectionPoint.Advise(SinkHelper, out Cookie);
            
            // Save off the connection on the sink helper.
            SinkHelper.m_dwCookie = Cookie;
            
            // Save off the user delegate, so we can remove it later.
            SinkHelper.m_UpdateVirtualPresetDelegate = handler;
            
            // Save off the sink helper, so we can release it later.
            m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Remove method for the event provider class.
        public void remove_UpdateVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler handler) {
            // Same search and release rules as the other remove methods.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_aEventSinkHelpers != null)) {
                // Now we will loop through the array list, try to find a sink helper that
                // matches the delegate the user is asking to be removed.
                int helperCount = m_aEventSinkHelpers.Count;
                for (
                int i = 0; (i < helperCount); i = (i + 1)) {
                    CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = ((CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Matches only m_UpdateVirtualPresetDelegate; helpers for other events have it
                    // null.
                    if (((SinkHelper.m_UpdateVirtualPresetDelegate != null) 
                                && SinkHelper.m_UpdateVirtualPresetDelegate.Equals(handler))) {
                        // To get here, we must have found a sink helper that matches the users
                        // delegate, so we should call unadvise using the connection point, and
                        // release the sink helper.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Remove the helper from the connection point.
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // If this is the last helper, we should release the connection point,
                        // so that it doesnt get bumped everytime a user unsubscribes
                        if ((helperCount <= 1)) {
                            // Reached only when this was the last helper of any event on the
                            // provider.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Add method for the event provider class.
        public void add_SetVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_SetVirtualPresetEventHandler handler) {
            // Same rules as the other add methods; the handler is stored in
            // m_SetVirtualPresetDelegate.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_ConnectionPoint == null)) {
                Init();
            }
            CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = new CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper();
            // Constants for advise
            int Cookie = 0;
            
            // Give the connection point the sink helper object.  The sink helper will forward the events
            // to the delegates.
            m_ConnectionPoint.Advise(SinkHelper, out Cookie);
            
            // Save off the connection on the sink helper.
            SinkHelper.m_dwCookie = Cookie;
            
            // Save off the user delegate, so we can remove it later.
            SinkHelper.m_SetVirtualPresetDelegate = handler;
            
            // Save off the sink helper, so we can release it later.
            m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Generated Remove method for the event provider class.
        public void remove_SetVirtualPreset(CalraNia.Sdk.ExternalVideoPtzEvents_SetVirtualPresetEventHandler handler) {
            // Same search and release rules as the other remove methods.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
            if ((m_aEventSinkHelpers != null)) {
                // Now we will loop through the array list, try to find a sink helper that
                // matches the delegate the user is asking to be removed.
                int helperCount = m_aEventSinkHelpers.Count;
                for (
                int i = 0; (i < helperCount); i = (i + 1)) {
                    CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper SinkHelper = ((CalraNia.Sdk.ExternalVideoPtzEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Matches only m_SetVirtualPresetDelegate; helpers for other events have it
                    // null.
                    if (((SinkHelper.m_SetVirtualPresetDelegate != null) 
                                && SinkHelper.m_SetVirtualPresetDelegate.Equals(handler))) {
                        // To get here, we must have found a sink helper that matches the users
                        // delegate, so we should call unadvise using the connection point, and
                        // release the sink helper.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Remove the helper from the connection point.
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        // If this is the last helper, we should release the connection point,
                        // so that it doesnt get bumped everytime a user unsubscribes
                        if ((helperCount <= 1)) {
                            // Reached only when this was the last helper of any event on the
                            // provider.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            }
            finally {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        
        // Constructor for the event provider class.
        public ExternalVideoPtzEvents_EventProvider(object ContainerRef) {
            // Save off our source objects IConnectionPointContainer interface as a WeakReference,
            // so that we dont hang on to the interface, preventing the object from being destroyed.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ContainerRef)), false);
        }
        
        // IDisposable::Dispose.
        public void Dispose() {
            // The cleanup runs here directly instead of waiting for the garbage collector.
            ReleaseConnectionPoint();
            // Suppressing finalization after the explicit call keeps the collector from running
            // the same cleanup a second time.
            System.GC.SuppressFinalize(this);
        }
    }
    
    // Object class for the _IFrameProviderEvents_SinkHelper sink helper class.
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFrameProviderEvents_SinkHelper : _IFrameProviderEvents {
        
        // Storage for the connection cookie.
        public int m_dwCookie;
        
        // Default constructor.
        internal _IFrameProviderEvents_SinkHelper() {
            // The cookie stays zero until an Advise call hands back the real one.
            m_dwCookie = 0;
        }
    }
    
    // Object class for the _IFrameProviderEvents_EventProvider event provider class.
    
    
    // This is the Event Provider class that provides all of the source and supporting methods for a class to raise events.
    internal sealed partial class _IFrameProviderEvents_EventProvider : CalraNia.Sdk._IFrameProviderEvents_Event, IDisposable {
        
        // WeakReference to the IConnectionPointContainer interface, because its our source object.
        private System.WeakReference m_wkConnectionPointContainer;
        
        // Array list used to store sink helpers.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        // IConnectionPoint interface for our connection point.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        // Provides the connection point and the WeakReference to the source interface
        // and the array list of sink helpers.
        private void Init() {
            // Same preconditions as the other Init: the source object must still be alive, and
            // SrcItf must be the IID of an event interface the source exposes, or
            // FindConnectionPoint fails.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // Get the IID of the source interface that has events.
            System.Guid SrcItf = new System.Guid(new byte[] {
                        54,
                        216,
                        123,
                        165,
                        83,
                        114,
                        150,
                        69,
                        156,
                        27,
                        107,
                        175,
                        160,
                        219,
                        116,
                        5});
            
            // Get the connection point based on the predefined IID.
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref SrcItf, out ConnectionPoint);
            
            // Save off the IConnectionPoint interface.
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ConnectionPoint));
            // Initialize the array list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        // Constructor for the event provider class.
        public _IFrameProviderEvents_EventProvider(object ContainerRef) {
            // Save off our source objects IConnectionPointContainer interface as a WeakReference,
            // so that we dont hang on to the interface, preventing the object from being destroyed.
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(ContainerRef)), false);
        }
        
        // IDisposable::Dispose.
        public void Dispose() {
            // The cleanup runs here directly instead of waiting for the garbage collector.
            ReleaseConnectionPoint();
            // Suppressing finalization after the explicit call keeps the collector from running
            // the same cleanup a second time.
            System.GC.SuppressFinalize(this);
        }
    }
    
    // Object class for the ADDateTimeClass class.
    [ComImport()]
    [Guid("7DFCDEEA-D483-4D88-BD08-3BFEA47E7F9E")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(2)))]
    public class ADDateTimeClass : IADDateTime, ADDateTime {
        
        // Interface: IADDateTime 
        // function overload GetTimeZoneNameFromIndex of interface IADDateTime
        // Name of the property: GetTimeZoneNameFromIndex
        // Method: GetTimeZoneNameFromIndex
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool GetTimeZoneNameFromIndex([In()] int tzIndex, [MarshalAs(UnmanagedType.BStr)] out string timeZoneName);
        
        // Interface: IADDateTime 
        // function overload GetTimeZoneIndexFromName of interface IADDateTime
        // Name of the property: GetTimeZoneIndexFromName
        // Method: GetTimeZoneIndexFromName
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool GetTimeZoneIndexFromName([In()] [MarshalAs(UnmanagedType.BStr)] string timeZoneName, out int tzIndex);
        
        // Interface: IADDateTime 
        // function overload ConvertUTCToLocal of interface IADDateTime
        // Name of the property: ConvertUTCToLocal
        // Method: ConvertUTCToLocal
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool ConvertUTCToLocal([In()] [MarshalAs(UnmanagedType.BStr)] string timeZone, [In()] System.DateTime utcTime, out System.DateTime localTime);
        
        // Interface: IADDateTime 
        // function overload ConvertUTCToLocal of interface IADDateTime
        // Name of the property: ConvertUTCToLocal
        // Method: ConvertUTCToLocal
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool ConvertUTCToLocal([In()] int tzIndex, [In()] System.DateTime utcTime, out System.DateTime localTime);
        
        // Interface: IADDateTime 
        // function overload ConvertLocalToUTC of interface IADDateTime
        // Name of the property: ConvertLocalToUTC
        // Method: ConvertLocalToUTC
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool ConvertLocalToUTC([In()] [MarshalAs(UnmanagedType.BStr)] string timeZone, [In()] System.DateTime localTime, out System.DateTime utcTime);
        
        // Interface: IADDateTime 
        // function overload ConvertLocalToUTC of interface IADDateTime
        // Name of the property: ConvertLocalToUTC
        // Method: ConvertLocalToUTC
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool ConvertLocalToUTC([In()] [MarshalAs(UnmanagedType.BStr)] string timeZone, [In()] System.DateTime localTime, out System.DateTime utcTime, [In()] bool applyDaylightSavings);
        
        // Interface: IADDateTime 
        // function overload ConvertLocalToUTC of interface IADDateTime
        // Name of the property: ConvertLocalToUTC
        // Method: ConvertLocalToUTC
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool ConvertLocalToUTC([In()] int tzIndex, [In()] System.DateTime localTime, out System.DateTime utcTime);
        
        // Interface: IADDateTime 
        // function overload ConvertLocalToUTC of interface IADDateTime
        // Name of the property: ConvertLocalToUTC
        // Method: ConvertLocalToUTC
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool ConvertLocalToUTC([In()] int tzIndex, [In()] System.DateTime localTime, out System.DateTime utcTime, [In()] bool applyDaylightSavings);
        
        // Interface: IADDateTime 
        // function overload GetShortTimeZoneName of interface IADDateTime
        // Name of the property: GetShortTimeZoneName
        // Method: GetShortTimeZoneName
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetShortTimeZoneName([In()] int tzIndex, [In()] System.DateTime utcTime);
        
        // Interface: IADDateTime 
        // function overload GetTimeZoneIndexFromNtlxName of interface IADDateTime
        // Name of the property: GetTimeZoneIndexFromNtlxName
        // Method: GetTimeZoneIndexFromNtlxName
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool GetTimeZoneIndexFromNtlxName([In()] [MarshalAs(UnmanagedType.BStr)] string ntlxName, out int tzIndex);
        
        // Interface: IADDateTime 
        // function overload IsDateTimeAmbiguous of interface IADDateTime
        // Name of the property: IsDateTimeAmbiguous
        // Method: IsDateTimeAmbiguous
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern DateTimeAmbiguityResult IsDateTimeAmbiguous([In()] System.DateTime localTime, [In()] [MarshalAs(UnmanagedType.BStr)] string timeZone);
        
        // Interface: IADDateTime 
        // function overload IsStandardTime of interface IADDateTime
        // Name of the property: IsStandardTime
        // Method: IsStandardTime
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool IsStandardTime([In()] System.DateTime localTime, [In()] [MarshalAs(UnmanagedType.BStr)] string timeZone);
    }
    
    /// <summary>
    /// The types of emergencies that can occur for a camera.
    /// Note, These types are not mutually exclusive, each camera can have multiple emergencies simultaneously.
    /// </summary>
    [Guid("926C596C-114D-4A20-AA0D-7A8B0CD9E8C4")]
    public enum AlarmType {
        
        /// <summary>
        /// Values run 0 to 5 in declaration order; they are sequential, not single bits, so one
        /// value cannot hold two alarm types at once.
        /// </summary>
        AlarmType_None,
        
        AlarmType_AlarmIn,
        
        AlarmType_VideoLoss,
        
        AlarmType_Motion,
        
        AlarmType_Custom,
        
        AlarmType_Generic,
    }
    
    /// <summary>
    /// NotSet is 0, so a direction that was never assigned reads as NotSet; North through West are
    /// 1 to 4.
    /// </summary>
    [Guid("29B8DFB9-CC49-4C32-B08F-809424F53B51")]
    public enum AnalyticDirection {
        
        AnalyticDirection_NotSet,
        
        AnalyticDirection_North,
        
        AnalyticDirection_East,
        
        AnalyticDirection_South,
        
        AnalyticDirection_West,
    }
    
    /// <summary>
    /// The types of audio resources status that can occur in the site.
    /// </summary>
    [Guid("D85F414A-5906-4BB6-85F4-204DC371269A")]
    public enum AudioDeviceStatus {
        
        /// <summary>
        /// Values are 0 to 3, hardware then channel, each as an available and unavailable pair.
        /// </summary>
        AudioDeviceStatus_AudioHardwareAvailable,
        
        AudioDeviceStatus_AudioHardwareUnavailable,
        
        AudioDeviceStatus_AudioChannelAvailable,
        
        AudioDeviceStatus_AudioChannelUnavailable,
    }
    
    // Object class for the BandwidthManagerClass class.
    [ComImport()]
    [Guid("5FDAECDA-004B-4E14-9057-B16E0E4BC410")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(2)))]
    public class BandwidthManagerClass : IBandwidthManager, BandwidthManager {
        
        // Interface: IBandwidthManager 
        // function overload SetBandwidth of interface IBandwidthManager
        // Name of the property: SetBandwidth
        // Method: SetBandwidth
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int SetBandwidth([In()] int BandwidthLimit);
        
        // Interface: IBandwidthManager 
        // function overload GetBandwidth of interface IBandwidthManager
        // Name of the property: GetBandwidth
        // Method: GetBandwidth
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int GetBandwidth();
    }
    
    /// <summary>
    /// Each member after Normal is a distinct power of two, so several alerts can be OR'd into one
    /// value; Motion | VideoLoss is 2 + 8 = 10. No member has the value 1.
    /// </summary>
    [Guid("0F85024D-F39E-4325-800C-DD1079350057")]
    public enum CameraAlertStatus {
        
        /// <summary>
        /// Normal is 0, meaning no alert bits set. Test for it with ==, since HasFlag with a zero
        /// value is always true.
        /// </summary>
        CameraAlertStatus_Normal,
        
        CameraAlertStatus_Motion = 2,
        
        CameraAlertStatus_Filter = 4,
        
        CameraAlertStatus_VideoLoss = 8,
        
        CameraAlertStatus_Analytics = 16,
        
        CameraAlertStatus_DryContact = 32,
        
        CameraAlertStatus_UserAlarm = 64,
        
        CameraAlertStatus_PerimeterProtection = 128,
        
        CameraAlertStatus_LightChange = 256,
        
        CameraAlertStatus_MotionException = 512,
        
        CameraAlertStatus_TextException = 1024,
        
        CameraAlertStatus_ExternalAlarm = 2048,
        
        CameraAlertStatus_Museum = 4096,
        
        /// <summary>
        /// The prefix changes here, but the bit sequence continues: 8192 is the bit after Museum at
        /// 4096.
        /// </summary>
        CameraForeground_UserAlarm = 8192,
        
        /// <summary>
        /// 0x4000 is 16384, the next bit after 8192.
        /// </summary>
        CameraDirection_UserAlarm = 0x4000,
        
        /// <summary>
        /// 0x8000 is 32768.
        /// </summary>
        CameraLinger_UserAlarm = 0x8000,
        
        /// <summary>
        /// 0x10000 is 65536.
        /// </summary>
        CameraEnter_UserAlarm = 0x10000,
        
        /// <summary>
        /// 0x20000 is 131072.
        /// </summary>
        CameraExit_UserAlarm = 0x20000,
        
        /// <summary>
        /// 0x40000 is 262144, the highest bit used; all alerts OR'd together come to 524286.
        /// </summary>
        CameraBackground_UserAlarm = 0x40000,
    }
    
    [Guid("1790FB93-27B7-42AD-93E7-FB9E99A6617C")]
    public enum CameraRecordMode {
        
        /// <summary>
        /// Values run 0 to 3 in declaration order, OFF being 0.
        /// </summary>
        CAMERARECORDMODE_OFF,
        
        CAMERARECORDMODE_NORMAL_ALWAYS,
        
        CAMERARECORDMODE_NORMAL_OFF_ALARM_ON,
        
        CAMERARECORDMODE_ALARM_ALWAYS,
    }
    
    /// <summary>
    /// Enumeration that contains the values for the status of a camera inside a site.
    /// </summary>
    [Guid("6A4C19D9-3BDB-4DA9-8E2D-AD72E6329DE8")]
    public enum CameraStatus {
        
        /// <summary>
        /// Values are sequential from ACTIVE at 0 to REMOVE at 9, so each status is a single value
        /// and cannot be combined with another.
        /// </summary>
        CAMERASTATUS_ACTIVE,
        
        CAMERASTATUS_ALARM,
        
        CAMERASTATUS_DISABLED,
        
        CAMERASTATUS_SELARCHIVE,
        
        CAMERASTATUS_UNKNOWN,
        
        CAMERASTATUS_STOPPED,
        
        CAMERASTATUS_NORMAL,
        
        CAMERASTATUS_VIDEOLOSS,
        
        CAMERASTATUS_ADD,
        
        CAMERASTATUS_REMOVE,
    }
    
    /// <summary>
    /// InvalidStorePath is 0 and the next three follow as 1 to 3.
    /// </summary>
    [Guid("337487B9-8D66-42CF-9579-7E093E166808")]
    public enum ClipRetrievalError {
        
        ClipRetrievalError_InvalidStorePath,
        
        ClipRetrievalError_SocketConnectFail,
        
        ClipRetrievalError_ExportCreateFail,
        
        ClipRetrievalError_OpenSessionFail,
        
        /// <summary>
        /// Explicitly 5, so no member has the value 4; the members after it continue from here.
        /// </summary>
        ClipRetrievalError_InvalidMediaUrl = 5,
        
        /// <summary>
        /// 6, counting on from InvalidMediaUrl.
        /// </summary>
        ClipRetrievalError_TransferNoMedia,
        
        ClipRetrievalError_TransferError,
        
        ClipRetrievalError_TransferBusy,
        
        ClipRetrievalError_TransferDisconnect,
        
        ClipRetrievalError_TransferCanceled,
        
        ClipRetrievalError_TransferFileFull,
        
        /// <summary>
        /// 12, the highest error value.
        /// </summary>
        ClipRetrievalError_TransferDriveFull,
    }
    
    /// <summary>
    /// Calls arrive through IDispatch by DispId, so DispIds 1 to 3 must keep matching what the
    /// source fires, whatever the method order. Every event passes the sending recorder first and
    /// its own args interface second.
    /// </summary>
    [ComImport()]
    [Guid("777D8C59-604C-409D-B4A6-C31A89CDC3F3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ClipRetrieveEvents {
        
        // Interface: ClipRetrieveEvents 
        // Name of the property: ClipRetrieveProgressEvent
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ClipRetrieveProgressEvent([In()] [MarshalAs(UnmanagedType.Interface)] Recorder recorder, [In()] [MarshalAs(UnmanagedType.Interface)] IClipRetrieveProgressEventArgs args);
        
        // Interface: ClipRetrieveEvents 
        // Name of the property: ClipRetrieveErrorEvent
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void ClipRetrieveErrorEvent([In()] [MarshalAs(UnmanagedType.Interface)] Recorder recorder, [In()] [MarshalAs(UnmanagedType.Interface)] IClipRetrieveErrorEventArgs args);
        
        // Interface: ClipRetrieveEvents 
        // Name of the property: ClipRetrieveCompleteEvent
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ClipRetrieveCompleteEvent([In()] [MarshalAs(UnmanagedType.Interface)] Recorder recorder, [In()] [MarshalAs(UnmanagedType.Interface)] IClipRetrieveCompleteEventArgs args);
    }
    
    /// <summary>
    /// Not exposed to COM; the parameters mirror ClipRetrieveCompleteEvent so a handler receives
    /// the same recorder and args the source sent.
    /// </summary>
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Recorder recorder, [In()] [MarshalAs(UnmanagedType.Interface)] IClipRetrieveCompleteEventArgs args);
    
    /// <summary>
    /// Parameters mirror ClipRetrieveErrorEvent.
    /// </summary>
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Recorder recorder, [In()] [MarshalAs(UnmanagedType.Interface)] IClipRetrieveErrorEventArgs args);
    
    /// <summary>
    /// Parameters mirror ClipRetrieveProgressEvent, which may fire many times for one clip before
    /// the complete or error event.
    /// </summary>
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Recorder recorder, [In()] [MarshalAs(UnmanagedType.Interface)] IClipRetrieveProgressEventArgs args);
    
    [Guid("396AF0F9-3A8A-4BEB-ABEA-3F182B315CB1")]
    public enum Datalifetime {
        
        /// <summary>
        /// Values run 0 to 2; DISABLED is 0, so an unset value reads as disabled.
        /// </summary>
        DATALIFETIME_DISABLED,
        
        DATALIFETIME_ENABLED_ALL_CAMERAS,
        
        DATALIFETIME_ENABLED_SELECTED_CAMERAS,
    }
}
